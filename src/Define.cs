/// <summary>
/// Three global flags, initially off for editor mode and on for Android and ILRuntime.
/// </summary>
public static class Define
{
    public static bool IsEditorMode = false;
    public static bool IsAndroid = true;
    public static bool IsILRuntime = true;
}

public class DataBaseHelper
{
    public static UnityEngine.Object LoadAssetDataBase(string resurl, System.Type t)
    {
#if UNITY_EDITOR
        return UnityEditor.AssetDatabase.LoadAssetAtPath(resurl, t);
#else
        return null;
#endif
    }

}

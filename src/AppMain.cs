using System.IO;
using UnityEngine;

/// <summary>
/// The program's start: loads the hot-update assembly into an ILRuntime AppDomain, joins the
/// adaptors and generated bindings to it, and runs the hot-update entry.
/// </summary>
public class AppMain : BaseMono
{
    public static AppMain instance { get; private set; }

    public bool EditorMode;
    public ETModel.IStaticMethod start;
    public ILRuntime.Runtime.Enviorment.AppDomain appdomain;

    public override void Awake()
    {
        instance = this;
        Define.IsEditorMode = EditorMode;
    }

    public override void Start()
    {
        appdomain = new ILRuntime.Runtime.Enviorment.AppDomain();
        using (var dll = File.OpenRead(Path.Combine(Application.streamingAssetsPath, "Hotfix.dll")))
        {
            appdomain.LoadAssembly(dll);
        }
        appdomain.RegisterCrossBindingAdaptor(new CustomYieldInstructionAdaptor());
        appdomain.RegisterCrossBindingAdaptor(new IComparerAdapter());
        appdomain.RegisterCrossBindingAdaptor(new IDisposableAdapter());
        ILRuntime.Runtime.Generated.CLRBindings.Initialize(appdomain);

        start = new ETModel.ILStaticMethod(appdomain, "Hotfix.Init", "Start", 0);
        start.Run();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        instance = null;
    }
}

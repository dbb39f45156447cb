/*
 * Tests the hot-update layer: an AppMain component loads the script assembly and runs its entry
 * point, script types work through their adapters as CLR interfaces, and an ILIntepreter calls
 * host methods, properties and fields through bindings. Each test launches its own AppMain through
 * Launch and advances the engine frame by frame with Engine.Frame or Frames.Run, checking results
 * between frames.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using GSDKUnityLib.Account;
using GSDKUnityLib.Account.YouguLogin;
using GSDKUnityLib.Pay;
using ILRuntime.Runtime.Intepreter;
using UnityEngine;
using UnityEngine.Events;
using Xunit;

public class HotUpdateTests
{
    /// <summary>
    /// xUnit builds a new instance of this class for each test, so Engine.Reset runs before every
    /// test and no test sees objects or frames left by another.
    /// </summary>
    public HotUpdateTests()
    {
        Engine.Reset();
    }

    /// <summary>AppMain on a GameObject, its fields set before Awake as a scene sets them, and
    /// one frame for its Start.</summary>
    static AppMain Launch(bool editorMode = false)
    {
        var go = new GameObject("AppMain");
        // Unity holds back Awake on an inactive object until SetActive(true), so EditorMode is
        // already set when Awake reads it.
        go.SetActive(false);
        var app = go.AddComponent<AppMain>();
        app.EditorMode = editorMode;
        go.SetActive(true);
        // Start runs in the first frame after activation, so one frame is enough for the entry
        // point to have run.
        Engine.Frame(Player.FrameLength);
        return app;
    }

    [Fact]
    public void AppMain_loads_the_hot_update_assembly_and_runs_its_entry()
    {
        var console = Console.Out;
        var output = new StringWriter();
        // Script output written to Console is captured here; the finally block puts the old writer
        // back even if Launch throws, so later tests still write to the real console.
        Console.SetOut(output);
        AppMain app;
        try
        {
            app = Launch(true);
        }
        finally
        {
            Console.SetOut(console);
        }

        Assert.Same(app, AppMain.instance);
        Assert.True(Define.IsEditorMode);
        Assert.IsType<ETModel.ILStaticMethod>(app.start);
        // Removing '\r' lets the expected text match on platforms whose line ending is "\r\n".
        Assert.Equal("Hotfix.Init.Start runs\nAppMain.instance.EditorMode: True\n", output.ToString().Replace("\r", ""));
        UnityEngine.Object.Destroy(app.gameObject);
        // Destroy only takes effect at the end of a frame, so AppMain.instance is checked after
        // one more frame.
        Engine.Frame(Player.FrameLength);
        Assert.Null(AppMain.instance);
    }

    [Fact]
    public void A_script_yield_instruction_keeps_its_coroutine_waiting_while_keepWaiting()
    {
        var app = Launch();
        var wait = (CustomYieldInstruction)app.appdomain.Instantiate("Hotfix.WaitThreeChecks").CLRInstance;
        bool resumed = false;
        IEnumerator Routine()
        {
            yield return wait;
            resumed = true;
        }

        app.StartCoroutine(Routine());
        // After three frames the coroutine must still be waiting; the fourth frame below is the
        // one that resumes it.
        Frames.Run(3 * Player.FrameLength);
        Assert.False(resumed);
        Engine.Frame(Player.FrameLength);
        Assert.True(resumed);
        Assert.Equal("Hotfix.WaitThreeChecks", wait.ToString());
    }

    [Fact]
    public void A_script_comparer_sorts_script_instances_by_its_Compare()
    {
        var domain = Launch().appdomain;
        var comparer = (IComparer<ILTypeInstance>)domain.Instantiate("Hotfix.ItemComparer").CLRInstance;
        // Each Hotfix.Item gets one of the values 2, 5, 1, 3 as a constructor argument.
        var items = new[] { 2, 5, 1, 3 }.Select(v => domain.Instantiate("Hotfix.Item", v)).ToList();

        items.Sort(comparer);
        // The result "5 3 2 1" shows the script's Compare orders larger values first; string.Join
        // uses each item's ToString.
        Assert.Equal("5 3 2 1", string.Join(" ", items));
    }

    [Fact]
    public void A_script_disposable_is_disposed_through_its_adapter()
    {
        // The cast works because CLRInstance is the adapter, so Dispose below goes from the CLR
        // interface into the script.
        var resource = (IDisposable)Launch().appdomain.Instantiate("Hotfix.Resource").CLRInstance;

        Assert.Equal("open", resource.ToString());
        resource.Dispose();
        Assert.Equal("disposed", resource.ToString());
    }

    [Fact]
    public void AppMain_bindings_give_instance_and_EditorMode_as_1_or_0_both_ways()
    {
        var app = Launch(true);
        var intp = new ILIntepreter(app.appdomain);
        var editorMode = typeof(AppMain).GetField("EditorMode");

        // A static getter is called with a null instance.
        Assert.Same(app, intp.Call(typeof(AppMain).GetProperty("instance").GetMethod, null));
        // GetField returns the value boxed, so it is compared with Assert.Equal and not
        // Assert.True.
        Assert.Equal(true, intp.GetField(editorMode, app));
        intp.SetField(editorMode, app, false);
        Assert.False(app.EditorMode);
        Assert.Equal(false, intp.GetField(editorMode, app));
        intp.SetField(editorMode, app, true);
        Assert.True(app.EditorMode);
        intp.Call(typeof(AppMain).GetMethod("OnDestroy"), app);
        Assert.Null(AppMain.instance);
    }

    [Fact]
    public void Pay_bindings_construct_and_keep_long_prices_and_enum_status()
    {
        var intp = new ILIntepreter(Launch().appdomain);
        // Constructors are called through the interpreter with a null target, and the result is
        // the new object.
        var pay = (PayInfo)intp.Call(typeof(PayInfo).GetConstructor(Type.EmptyTypes), null);
        var price = typeof(PayInfo).GetField("PriceInCurrency");
        var total = typeof(PayInfo).GetField("TotalPay");
        var status = typeof(PayResultInfo).GetField("Status");
        var result = new PayResultInfo();

        // 5000000123 is larger than int.MaxValue (2147483647) and -7000000000 is smaller than
        // int.MinValue, so a value cut to 32 bits would fail both the direct reads and the binding
        // reads.
        intp.SetField(price, pay, 5000000123L);
        intp.SetField(total, pay, -7000000000L);
        intp.SetField(typeof(PayInfo).GetField("IsVisitor"), pay, true);
        intp.SetField(status, result, EPayResultStatus.Cancel);
        Assert.Equal(5000000123L, pay.PriceInCurrency);
        Assert.Equal(-7000000000L, pay.TotalPay);
        Assert.True(pay.IsVisitor);
        Assert.Equal(EPayResultStatus.Cancel, result.Status);
        Assert.Equal(5000000123L, intp.GetField(price, pay));
        Assert.Equal(-7000000000L, intp.GetField(total, pay));
        Assert.Equal(EPayResultStatus.Cancel, intp.GetField(status, result));
    }

    [Fact]
    public void Account_bindings_keep_enums_and_objects()
    {
        var intp = new ILIntepreter(Launch().appdomain);
        var login = new YouguLoginResultInfo();
        var account = new AccountInfo();
        var wx = new WXAccountInfo { AccountID = "wx-7", ExtraJson = "{}" };

        intp.SetField(typeof(YouguLoginResultInfo).GetField("LoginType"), login, LoginType.Phone);
        intp.SetField(typeof(YouguLoginResultInfo).GetField("AccountInfo"), login, account);
        Assert.Equal(LoginType.Phone, login.LoginType);
        // Assert.Same checks that the binding stores the same object reference.
        Assert.Same(account, login.AccountInfo);
        Assert.Equal("wx-7", intp.Call(typeof(WXAccountInfo).GetProperty("AccountID").GetMethod, wx));
    }

    [Fact]
    public void Stream_and_reader_bindings_write_measure_read_and_read_to_end()
    {
        var intp = new ILIntepreter(Launch().appdomain);
        var bytes = new[] { typeof(byte[]), typeof(int), typeof(int) };
        var stream = new MemoryStream();

        // Offset 1 and count 3 skip the 'x', so "hi!" is written and Length is 3.
        intp.Call(typeof(Stream).GetMethod("Write", bytes), stream, Encoding.UTF8.GetBytes("xhi!"), 1, 3);
        Assert.Equal(3L, intp.Call(typeof(Stream).GetProperty("Length").GetMethod, stream));
        stream.Position = 0;
        var buffer = new byte[8];
        // Reading 2 bytes at buffer offset 4 takes "hi" and leaves the stream at position 2.
        Assert.Equal(2, intp.Call(typeof(Stream).GetMethod("Read", bytes), stream, buffer, 4, 2));
        Assert.Equal("hi", Encoding.UTF8.GetString(buffer, 4, 2));
        var reader = intp.Call(typeof(StreamReader).GetConstructor(new[] { typeof(Stream), typeof(Encoding) }), null, stream, Encoding.UTF8);
        // ReadToEnd is looked up on TextReader but runs on the StreamReader, and it reads only the
        // "!" left after position 2.
        Assert.Equal("!", intp.Call(typeof(TextReader).GetMethod("ReadToEnd", Type.EmptyTypes), reader));
        Assert.IsType<StringWriter>(intp.Call(typeof(StringWriter).GetConstructor(Type.EmptyTypes), null));
    }

    [Fact]
    public void Gui_event_and_UnityAction_bindings()
    {
        var intp = new ILIntepreter(Launch().appdomain);
        var e = new UnityEngine.Event { keyCode = KeyCode.Space };
        // Event.current is set on the host, so the binding for the static getter must return this
        // same object.
        UnityEngine.Event.current = e;
        int invoked = 0;
        UnityAction action = () => invoked++;

        Assert.Same(e, intp.Call(typeof(UnityEngine.Event).GetProperty("current").GetMethod, null));
        Assert.Equal(true, intp.Call(typeof(UnityEngine.Event).GetProperty("isKey").GetMethod, e));
        Assert.Equal(KeyCode.Space, intp.Call(typeof(UnityEngine.Event).GetProperty("keyCode").GetMethod, e));
        intp.Call(typeof(UnityAction).GetMethod("Invoke"), action);
        // A count of exactly 1 shows the delegate ran once through the Invoke binding.
        Assert.Equal(1, invoked);
    }
}

/*
 * Lets interpreted ILRuntime classes implement IDisposable, so CLR code can dispose them.
 * CreateCLRInstance wraps each script instance in an Adapter whose Dispose forwards to the
 * script's Dispose. Unlike a per-instance method field, the method lookup here is one static
 * CrossBindingMethodInfo shared by every Adapter.
 */
using System;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using AppDomain = ILRuntime.Runtime.Enviorment.AppDomain;

public class IDisposableAdapter : CrossBindingAdaptor
{
    public override Type BaseCLRType
    {
        get
        {
            return typeof(IDisposable);
        }
    }

    public override Type AdaptorType
    {
        get
        {
            return typeof(Adapter);
        }
    }

    public override object CreateCLRInstance(AppDomain appdomain, ILTypeInstance instance)
    {
        return new Adapter(appdomain, instance);
    }

    /// <summary>
    /// One descriptor for the method named Dispose, shared by all instances; each call names its
    /// target instance.
    /// </summary>
    static CrossBindingMethodInfo mDispose_0 = new CrossBindingMethodInfo("Dispose");
    public class Adapter : IDisposable, CrossBindingAdaptorType
    {
        ILTypeInstance instance;
        AppDomain appdomain;

        public Adapter()
        {
        }

        public Adapter(AppDomain appdomain, ILTypeInstance instance)
        {
            this.appdomain = appdomain;
            this.instance = instance;
        }

        public ILTypeInstance ILInstance{ get { return instance; } }

        public void Dispose()
        {
            // Runs the script's Dispose on the wrapped instance.
            mDispose_0.Invoke(instance);
        }

        public override string ToString()
        {
            ILRuntime.CLR.Method.IMethod m = appdomain.ObjectType.GetMethod("ToString", 0, false);
            m = instance.Type.GetVirtualMethod(m);
            // A missing or script-side ToString override uses the instance's own ToString; a CLR
            // override gives the full type name.
            if (m == null || m is ILRuntime.CLR.Method.ILMethod)
            {
                return instance.ToString();
            }
            else
                return instance.Type.FullName;
        }
    }
}

/*
 * Lets a class running in the ILRuntime interpreter derive from Unity's CustomYieldInstruction, so
 * coroutines can yield it like a native one. The outer adaptor reports the base CLR type and the
 * wrapper type, and CreateCLRInstance wraps each interpreted instance in an Adaptor. The Adaptor
 * looks up the script's keepWaiting getter once, then calls it through the app domain each time
 * Unity polls keepWaiting.
 */
using System;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using UnityEngine;
using AppDomain = ILRuntime.Runtime.Enviorment.AppDomain;

public class CustomYieldInstructionAdaptor : CrossBindingAdaptor
{
    public override Type BaseCLRType
    {
        get
        {
            return typeof(CustomYieldInstruction);
        }
    }

    public override Type AdaptorType
    {
        get
        {
            return typeof(Adaptor);
        }
    }

    public override object CreateCLRInstance(AppDomain appdomain, ILTypeInstance instance)
    {
        return new Adaptor(appdomain, instance);
    }

    public class Adaptor : CustomYieldInstruction, CrossBindingAdaptorType
    {
        ILTypeInstance instance;
        AppDomain appDomain;
        IMethod mKeepWaiting;


        public Adaptor()
        {

        }

        public Adaptor(AppDomain appDomain, ILTypeInstance instance)
        {
            this.appDomain = appDomain;
            this.instance = instance;
            // Looked up once by the getter's compiled name, so each poll skips the search.
            mKeepWaiting = instance.Type.GetMethod("get_keepWaiting");
        }

        public ILTypeInstance ILInstance{ get { return instance; } }

        /// <summary>
        /// The interpreted result comes back boxed and is unboxed to bool; the coroutine stays
        /// suspended while this returns true.
        /// </summary>
        public override bool keepWaiting { get { return (bool)appDomain.Invoke(this.mKeepWaiting, instance, null);} }

        
        public override string ToString()
        {
            IMethod m = appDomain.ObjectType.GetMethod("ToString", 0, false);
            m = instance.Type.GetVirtualMethod(m);
            // If the script type has no ToString override, or the override is script code, the
            // instance's own ToString is used; a CLR override gives the full type name.
            if (m == null || m is ILMethod)
            {
                return instance.ToString();
            }
            else
                return instance.Type.FullName;
        }
    }
}

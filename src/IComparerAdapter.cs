/*
 * Lets interpreted ILRuntime classes act as IComparer<ILTypeInstance>, so CLR sorting code can
 * order interpreted objects with script-defined logic. CreateCLRInstance wraps each script
 * instance in an Adaptor. The Adaptor finds the script's Compare method once when constructed and
 * forwards every Compare call through the app domain, unboxing the result to int.
 */
using System;
using System.Collections.Generic;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using System.Collections;
using ILRuntime.Runtime.Stack;
using UnityEngine;
using AppDomain = ILRuntime.Runtime.Enviorment.AppDomain;

public class IComparerAdapter : CrossBindingAdaptor
{
    public override Type BaseCLRType
    {
        get
        {
            return typeof(IComparer<ILTypeInstance>);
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

    public class Adaptor : IComparer<ILTypeInstance>, CrossBindingAdaptorType
    {
        ILTypeInstance instance;
        AppDomain appDomain;

        IMethod mCompare;

        public Adaptor()
        {

        }

        public Adaptor(AppDomain appDomain, ILTypeInstance instance)
        {
            this.appDomain = appDomain;
            this.instance = instance;
            // Matched by name and a parameter count of 2, so overloads with another count are
            // skipped.
            mCompare = instance.Type.GetMethod("Compare", 2);
        }

        public ILTypeInstance ILInstance{ get { return instance; } }

        public int Compare(ILTypeInstance x, ILTypeInstance y)
        {
            // Negative, zero or positive as x sorts before, equal to or after y.
            return (int)appDomain.Invoke(mCompare, instance, x, y);
        }

        public override string ToString()
        {
            IMethod m = appDomain.ObjectType.GetMethod("ToString", 0, false);
            m = instance.Type.GetVirtualMethod(m);
            // Without a ToString override in the script type, or with a script override, the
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

/*
 * Lets interpreted code call BaseMono.OnDestroy through a direct handler instead of reflection.
 * Register finds the parameterless method declared on BaseMono and binds OnDestroy_0 to it.
 * Because OnDestroy is virtual, a MonoComponent receiver runs its override, which also raises
 * OnDestroyAct.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using UnityEngine;

namespace ILRuntime.Runtime.Generated
{
    unsafe class BaseMono_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Instance | BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.Static;
            MethodBase method;
            Type[] args;
            Type type = typeof(global::BaseMono);

            args = new Type[]{};
            method = type.GetMethod("OnDestroy", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, OnDestroy_0);


        }


        static StackObject* OnDestroy_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // The receiver is the only argument; returning its slot pops it, since OnDestroy
            // produces no value.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::BaseMono instance_of_this_method = (global::BaseMono)typeof(global::BaseMono).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.OnDestroy();

            return __ret;
        }


    }
}

/*
 * Routes ILRuntime-interpreted code's use of AppMain's static instance getter, its OnDestroy
 * method, and its EditorMode and start fields to direct calls instead of reflection. Register is
 * the only public entry point: it looks each member up by name and hands the AppDomain a static
 * handler for it. Method handlers receive a pointer just past their arguments on the interpreter's
 * evaluation stack. They read those arguments, call the real member and return where the next free
 * slot now is. Field handlers either box the value or move it between one stack slot and the
 * field.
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
    unsafe class AppMain_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits every lookup to members AppMain declares itself, so a member
            // that AppMain only inherits would not be found by this lookup.
            BindingFlags flag = BindingFlags.Instance | BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.Static;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::AppMain);

            // An empty type array selects the parameterless overload.
            args = new Type[]{};
            method = type.GetMethod("get_instance", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_instance_0);

            args = new Type[]{};
            method = type.GetMethod("OnDestroy", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, OnDestroy_1);


            field = type.GetField("EditorMode", flag);
            app.RegisterCLRFieldGetter(field, get_EditorMode_0);
            app.RegisterCLRFieldSetter(field, set_EditorMode_0);
            // Besides the boxed getter and setter, this registers the stack-level pair the
            // interpreter can use to avoid boxing.
            app.RegisterCLRFieldBinding(field, CopyToStack_EditorMode_0, AssignFromStack_EditorMode_0);
            field = type.GetField("start", flag);
            app.RegisterCLRFieldGetter(field, get_start_1);
            app.RegisterCLRFieldSetter(field, set_start_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_start_1, AssignFromStack_start_1);


        }


        static StackObject* get_instance_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // A static getter has no arguments, so the result slot is the current top itself.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = global::AppMain.instance;
            var ___obj = result_of_this_method;
            // When the instance is a cross-binding adaptor, the interpreted object it wraps is
            // pushed instead, so scripts get back their own object and not the adaptor.
            if (___obj is CrossBindingAdaptorType)
            {    
                return ILIntepreter.PushObject(__ret, __mStack, ((CrossBindingAdaptorType)___obj).ILInstance);
            }
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static StackObject* OnDestroy_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // The only argument is the receiver, so the result slot is one below the top; since
            // OnDestroy returns void, returning this slot simply pops the receiver.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // CheckCLRTypes converts the stack value to the CLR type before the cast.
            global::AppMain instance_of_this_method = (global::AppMain)typeof(global::AppMain).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The slot is released once the receiver has been read, before the call runs.
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.OnDestroy();

            return __ret;
        }


        static object get_EditorMode_0(ref object o)
        {
            return ((global::AppMain)o).EditorMode;
        }

        static StackObject* CopyToStack_EditorMode_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AppMain)o).EditorMode;
            __ret->ObjectType = ObjectTypes.Integer;
            // The bool is stored as the integer 1 or 0 in the slot's Value.
            __ret->Value = result_of_this_method ? 1 : 0;
            // One slot was written, so the next free slot is one above it.
            return __ret + 1;
        }

        static void set_EditorMode_0(ref object o, object v)
        {
            ((global::AppMain)o).EditorMode = (System.Boolean)v;
        }

        static StackObject* AssignFromStack_EditorMode_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Boolean v;
            // Only exactly 1 reads as true; any other value, such as 2, gives false.
            v = ptr_of_this_method->Value == 1;
            ((global::AppMain)o).EditorMode = v;
            // The pointer comes back unchanged and no slot is freed here.
            return ptr_of_this_method;
        }

        static object get_start_1(ref object o)
        {
            return ((global::AppMain)o).start;
        }

        static StackObject* CopyToStack_start_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AppMain)o).start;
            // start is an object reference, so it goes through the managed object list rather than
            // the slot's Value.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_start_1(ref object o, object v)
        {
            ((global::AppMain)o).start = (ETModel.IStaticMethod)v;
        }

        static StackObject* AssignFromStack_start_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ETModel.IStaticMethod v;
            // The stack value is converted the same way as a method receiver before being stored.
            v = (ETModel.IStaticMethod)typeof(ETModel.IStaticMethod).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AppMain)o).start = v;
            return ptr_of_this_method;
        }


    }
}

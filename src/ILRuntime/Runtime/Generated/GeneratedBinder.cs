/*
 * Registers redirections so that interpreted code calling a few UnityEngine members runs small
 * native stubs instead of going through reflection. Each Register method looks up a public member
 * by its exact name and an empty parameter list, then gives the AppDomain a static stub for it.
 * Each stub reads its instance from the interpreter's evaluation stack, calls the real member, and
 * writes any result into the slot where that instance sat.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    internal unsafe class UnityEngine_Event_Binding
    {

        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits lookup to members declared on the type itself. The empty args
            // array selects the parameterless overload, which for a property is its getter, named
            // with the get_ prefix.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            MethodBase method;
            Type[] args;
            Type type = typeof(UnityEngine.Event);
            args = new Type[] { };
            method = type.GetMethod("get_current", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_current_0);
            args = new Type[] { };
            method = type.GetMethod("get_isKey", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_isKey_1);
            args = new Type[] { };
            method = type.GetMethod("get_keyCode", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_keyCode_2);

        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* get_current_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The static getter has neither an instance nor arguments, so Minus by 0 leaves __ret
            // at the current top and the result is pushed there.
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = UnityEngine.Event.current;

            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* get_isKey_1(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            // The instance occupies the single slot below __esp, so the result overwrites it and
            // the stack depth is unchanged after the call.
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            UnityEngine.Event instance_of_this_method = (UnityEngine.Event)typeof(UnityEngine.Event).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The instance has already been read into a managed local, so its slot can be freed
            // before it is reused for the result.
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.isKey;

            // The bool is stored inline as Integer 1 or 0 instead of being pushed as a boxed
            // object.
            __ret->ObjectType = ILRuntime.Runtime.Stack.ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            // Returning one past __ret marks one value as pushed. For example, with __esp at slot
            // 5, the instance at slot 4 is replaced by the result and the new top is slot 5.
            return __ret + 1;
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* get_keyCode_2(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            UnityEngine.Event instance_of_this_method = (UnityEngine.Event)typeof(UnityEngine.Event).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.keyCode;

            // keyCode goes through PushObject like the object result in get_current_0, rather than
            // being stored inline as the bool is in get_isKey_1.
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }



    }

    internal unsafe class UnityEngine_Events_UnityAction_Binding
    {

        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            MethodBase method;
            Type[] args;
            Type type = typeof(UnityEngine.Events.UnityAction);
            args = new Type[] { };
            method = type.GetMethod("Invoke", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Invoke_0);

        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* Invoke_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            // The IsDelegate flag tells CheckCLRTypes that the target type is a delegate when it
            // converts the stack value.
            UnityEngine.Events.UnityAction instance_of_this_method = (UnityEngine.Events.UnityAction)typeof(UnityEngine.Events.UnityAction).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack), ILRuntime.CLR.Utils.Extensions.TypeFlags.IsDelegate);
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.Invoke();

            // Invoke returns nothing, so returning __ret, the freed instance slot, pops the
            // instance and pushes no result.
            return __ret;
        }



    }
}

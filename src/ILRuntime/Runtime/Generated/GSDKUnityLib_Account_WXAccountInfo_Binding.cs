/*
 * Lets interpreted script code read the AccountID and ExtraJson properties of WXAccountInfo
 * through direct native calls instead of reflection. Register looks up each property getter by
 * reflection and hands it to the AppDomain as a redirection target, so an interpreted call to that
 * getter runs the matching static function here. Both functions follow the same stack pattern: the
 * single argument is the instance, which is read and freed, and its slot is then overwritten by
 * the property value.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class GSDKUnityLib_Account_WXAccountInfo_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits the lookup to members declared on WXAccountInfo itself, so an
            // inherited getter would not be found here.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;

            MethodBase method;
            Type[] args;
            Type type = typeof(global::GSDKUnityLib.Account.WXAccountInfo);
            args = new Type[]{};
            method = type.GetMethod("get_AccountID", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_AccountID_0);
            args = new Type[]{};
            method = type.GetMethod("get_ExtraJson", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_ExtraJson_1);


        }


        static StackObject* get_AccountID_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // The result reuses the instance's slot: one argument is consumed and one value is
            // produced, so the stack depth stays the same.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::GSDKUnityLib.Account.WXAccountInfo instance_of_this_method = (global::GSDKUnityLib.Account.WXAccountInfo)typeof(global::GSDKUnityLib.Account.WXAccountInfo).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The slot is freed only after the instance has been copied out, because PushObject
            // below writes into this same slot.
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.AccountID;

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static StackObject* get_ExtraJson_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::GSDKUnityLib.Account.WXAccountInfo instance_of_this_method = (global::GSDKUnityLib.Account.WXAccountInfo)typeof(global::GSDKUnityLib.Account.WXAccountInfo).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.ExtraJson;

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }



    }
}

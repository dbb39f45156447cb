/*
 * Gives interpreted code reflection-free read and write access to the Status and wxAccountInfo
 * fields of WXLoginResultInfo. Register binds each field to four functions. A getter and setter
 * work on boxed objects, and CopyToStack/AssignFromStack work on an interpreter stack slot. Both
 * fields leave through PushObject rather than as raw slot values. They come back through
 * CheckCLRTypes, which converts the stacked value into the field's CLR type.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class GSDKUnityLib_Account_WXLogin_WXLoginResultInfo_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // Instance is needed because both fields are instance fields; DeclaredOnly keeps
            // inherited fields out of the lookup.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            FieldInfo field;
            Type type = typeof(global::GSDKUnityLib.Account.WXLogin.WXLoginResultInfo);

            field = type.GetField("Status", flag);
            app.RegisterCLRFieldGetter(field, get_Status_0);
            app.RegisterCLRFieldSetter(field, set_Status_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_Status_0, AssignFromStack_Status_0);

            field = type.GetField("wxAccountInfo", flag);
            app.RegisterCLRFieldGetter(field, get_wxAccountInfo_1);
            app.RegisterCLRFieldSetter(field, set_wxAccountInfo_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_wxAccountInfo_1, AssignFromStack_wxAccountInfo_1);


        }

        static object get_Status_0(ref object o)
        {
            return ((global::GSDKUnityLib.Account.WXLogin.WXLoginResultInfo)o).Status;
        }

        static StackObject* CopyToStack_Status_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::GSDKUnityLib.Account.WXLogin.WXLoginResultInfo)o).Status;
            // The pointer returned by PushObject is passed back so the interpreter knows where the
            // next free slot is.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The cast unboxes v, so a null v throws NullReferenceException.
        /// </summary>
        static void set_Status_0(ref object o, object v)
        {
            ((global::GSDKUnityLib.Account.WXLogin.WXLoginResultInfo)o).Status = (global::GSDKUnityLib.Account.WXLogin.EWXLoginResultStatus)v;
        }

        static StackObject* AssignFromStack_Status_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The flags describe the target as an enum value type, so CheckCLRTypes can convert
            // the stacked value to EWXLoginResultStatus before it is assigned.
            global::GSDKUnityLib.Account.WXLogin.EWXLoginResultStatus @Status = (global::GSDKUnityLib.Account.WXLogin.EWXLoginResultStatus)typeof(global::GSDKUnityLib.Account.WXLogin.EWXLoginResultStatus).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack), ILRuntime.CLR.Utils.Extensions.TypeFlags.IsEnum | ILRuntime.CLR.Utils.Extensions.TypeFlags.IsValueType);
            ((global::GSDKUnityLib.Account.WXLogin.WXLoginResultInfo)o).Status = @Status;
            // Returns the slot pointer it was given rather than one past it, since nothing is
            // written to the stack here.
            return ptr_of_this_method;
        }

        static object get_wxAccountInfo_1(ref object o)
        {
            return ((global::GSDKUnityLib.Account.WXLogin.WXLoginResultInfo)o).wxAccountInfo;
        }

        static StackObject* CopyToStack_wxAccountInfo_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::GSDKUnityLib.Account.WXLogin.WXLoginResultInfo)o).wxAccountInfo;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The setter takes the value as object, so it serves callers that already hold the value
        /// as an object rather than in a stack slot.
        /// </summary>
        static void set_wxAccountInfo_1(ref object o, object v)
        {
            ((global::GSDKUnityLib.Account.WXLogin.WXLoginResultInfo)o).wxAccountInfo = (global::GSDKUnityLib.Account.WXAccountInfo)v;
        }

        static StackObject* AssignFromStack_wxAccountInfo_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // No type flags are passed here, unlike the enum conversion for Status.
            global::GSDKUnityLib.Account.WXAccountInfo @wxAccountInfo = (global::GSDKUnityLib.Account.WXAccountInfo)typeof(global::GSDKUnityLib.Account.WXAccountInfo).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::GSDKUnityLib.Account.WXLogin.WXLoginResultInfo)o).wxAccountInfo = @wxAccountInfo;
            return ptr_of_this_method;
        }



    }
}

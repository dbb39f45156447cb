/*
 * Binds the Status, LoginType and AccountInfo fields of YouguLoginResultInfo so interpreted code
 * can read and write them without reflection. Register resolves each field by name. It gives the
 * AppDomain a boxed getter/setter pair plus a CopyToStack/AssignFromStack pair that moves the
 * value between the field and an interpreter stack slot. Each field goes out through PushObject
 * and comes in through StackObject.ToObject and CheckCLRTypes. The two enum fields pass enum and
 * value-type flags to CheckCLRTypes; AccountInfo passes none.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class GSDKUnityLib_Account_YouguLogin_YouguLoginResultInfo_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            FieldInfo field;
            Type type = typeof(global::GSDKUnityLib.Account.YouguLogin.YouguLoginResultInfo);

            // Field names are matched exactly as written, so a renamed field would not be found by
            // this lookup.
            field = type.GetField("Status", flag);
            app.RegisterCLRFieldGetter(field, get_Status_0);
            app.RegisterCLRFieldSetter(field, set_Status_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_Status_0, AssignFromStack_Status_0);

            // LoginType follows the same four-function pattern as Status, and the numeric suffix
            // tells each field's handlers apart.
            field = type.GetField("LoginType", flag);
            app.RegisterCLRFieldGetter(field, get_LoginType_1);
            app.RegisterCLRFieldSetter(field, set_LoginType_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_LoginType_1, AssignFromStack_LoginType_1);

            field = type.GetField("AccountInfo", flag);
            app.RegisterCLRFieldGetter(field, get_AccountInfo_2);
            app.RegisterCLRFieldSetter(field, set_AccountInfo_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_AccountInfo_2, AssignFromStack_AccountInfo_2);


        }

        static object get_Status_0(ref object o)
        {
            return ((global::GSDKUnityLib.Account.YouguLogin.YouguLoginResultInfo)o).Status;
        }

        static StackObject* CopyToStack_Status_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::GSDKUnityLib.Account.YouguLogin.YouguLoginResultInfo)o).Status;
            // PushObject places the enum value in the slot at __ret and returns the pointer past
            // what it wrote, which becomes the new stack top.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Status is typed ELoginResultStatus from the Login namespace, so v must unbox to that
        /// enum; a null v throws NullReferenceException.
        /// </summary>
        static void set_Status_0(ref object o, object v)
        {
            ((global::GSDKUnityLib.Account.YouguLogin.YouguLoginResultInfo)o).Status = (global::GSDKUnityLib.Account.Login.ELoginResultStatus)v;
        }

        static StackObject* AssignFromStack_Status_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ToObject reads the stacked value as an object, and CheckCLRTypes, given IsEnum and
            // IsValueType, converts it to ELoginResultStatus before the field is assigned.
            global::GSDKUnityLib.Account.Login.ELoginResultStatus @Status = (global::GSDKUnityLib.Account.Login.ELoginResultStatus)typeof(global::GSDKUnityLib.Account.Login.ELoginResultStatus).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack), ILRuntime.CLR.Utils.Extensions.TypeFlags.IsEnum | ILRuntime.CLR.Utils.Extensions.TypeFlags.IsValueType);
            ((global::GSDKUnityLib.Account.YouguLogin.YouguLoginResultInfo)o).Status = @Status;
            // Returns the pointer it was given rather than one past it, unlike the CopyToStack
            // functions, which return the next free slot.
            return ptr_of_this_method;
        }

        static object get_LoginType_1(ref object o)
        {
            return ((global::GSDKUnityLib.Account.YouguLogin.YouguLoginResultInfo)o).LoginType;
        }

        static StackObject* CopyToStack_LoginType_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::GSDKUnityLib.Account.YouguLogin.YouguLoginResultInfo)o).LoginType;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Unboxing to LoginType; as with Status, a null v throws NullReferenceException.
        /// </summary>
        static void set_LoginType_1(ref object o, object v)
        {
            ((global::GSDKUnityLib.Account.YouguLogin.YouguLoginResultInfo)o).LoginType = (global::GSDKUnityLib.Account.LoginType)v;
        }

        static StackObject* AssignFromStack_LoginType_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Same enum conversion as for Status, this time targeting LoginType.
            global::GSDKUnityLib.Account.LoginType @LoginType = (global::GSDKUnityLib.Account.LoginType)typeof(global::GSDKUnityLib.Account.LoginType).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack), ILRuntime.CLR.Utils.Extensions.TypeFlags.IsEnum | ILRuntime.CLR.Utils.Extensions.TypeFlags.IsValueType);
            ((global::GSDKUnityLib.Account.YouguLogin.YouguLoginResultInfo)o).LoginType = @LoginType;
            return ptr_of_this_method;
        }

        static object get_AccountInfo_2(ref object o)
        {
            return ((global::GSDKUnityLib.Account.YouguLogin.YouguLoginResultInfo)o).AccountInfo;
        }

        static StackObject* CopyToStack_AccountInfo_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::GSDKUnityLib.Account.YouguLogin.YouguLoginResultInfo)o).AccountInfo;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The field is typed GSDKUnityLib.Account.AccountInfo, not WXAccountInfo, so v must be of
        /// that type for the cast to succeed.
        /// </summary>
        static void set_AccountInfo_2(ref object o, object v)
        {
            ((global::GSDKUnityLib.Account.YouguLogin.YouguLoginResultInfo)o).AccountInfo = (global::GSDKUnityLib.Account.AccountInfo)v;
        }

        static StackObject* AssignFromStack_AccountInfo_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // No type flags are passed for AccountInfo, unlike the two enum fields above.
            global::GSDKUnityLib.Account.AccountInfo @AccountInfo = (global::GSDKUnityLib.Account.AccountInfo)typeof(global::GSDKUnityLib.Account.AccountInfo).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::GSDKUnityLib.Account.YouguLogin.YouguLoginResultInfo)o).AccountInfo = @AccountInfo;
            return ptr_of_this_method;
        }



    }
}

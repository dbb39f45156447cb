/*
 * Gives interpreted code read and write access to the two fields of PayResultInfo, Status and
 * InfoStr. Register looks each one up once by reflection and gives the AppDomain a boxed getter
 * and setter pair plus a pair of stack bindings for it. Both fields travel through the managed
 * object list rather than inline in the slot.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Reflection;

using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class GSDKUnityLib_Pay_PayResultInfo_Binding
    {
        /// <summary>
        /// No constructor is redirected here, only the two fields, and DeclaredOnly again limits
        /// the lookup to fields declared on PayResultInfo.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
            Type type = typeof(GSDKUnityLib.Pay.PayResultInfo);
            FieldInfo field;
            field = type.GetField("Status", flag);
            app.RegisterCLRFieldGetter(field, get_Status_0);
            app.RegisterCLRFieldSetter(field, set_Status_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_Status_0, AssignFromStack_Status_0);
            field = type.GetField("InfoStr", flag);
            app.RegisterCLRFieldGetter(field, get_InfoStr_1);
            app.RegisterCLRFieldSetter(field, set_InfoStr_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_InfoStr_1, AssignFromStack_InfoStr_1);
        }

        static object get_Status_0(ref object o)
        {
            return ((GSDKUnityLib.Pay.PayResultInfo)o).Status;
        }

        /// <summary>
        /// The enum is pushed with PushObject, so it is boxed into __mStack as an object rather
        /// than written into the slot as an integer.
        /// </summary>
        static StackObject* CopyToStack_Status_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((GSDKUnityLib.Pay.PayResultInfo)o).Status;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_Status_0(ref object o, object v)
        {
            ((GSDKUnityLib.Pay.PayResultInfo)o).Status = (GSDKUnityLib.Pay.EPayResultStatus)v;
        }

        static StackObject* AssignFromStack_Status_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The IsEnum and IsValueType flags tell CheckCLRTypes to treat the target as an enum
            // value type when it converts the object read from the slot.
            GSDKUnityLib.Pay.EPayResultStatus @Status = (GSDKUnityLib.Pay.EPayResultStatus)typeof(GSDKUnityLib.Pay.EPayResultStatus).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack), ILRuntime.CLR.Utils.Extensions.TypeFlags.IsEnum | ILRuntime.CLR.Utils.Extensions.TypeFlags.IsValueType);
            ((GSDKUnityLib.Pay.PayResultInfo)o).Status = Status;
            return ptr_of_this_method;
        }

        static object get_InfoStr_1(ref object o)
        {
            return ((GSDKUnityLib.Pay.PayResultInfo)o).InfoStr;
        }

        static StackObject* CopyToStack_InfoStr_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((GSDKUnityLib.Pay.PayResultInfo)o).InfoStr;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_InfoStr_1(ref object o, object v)
        {
            ((GSDKUnityLib.Pay.PayResultInfo)o).InfoStr = (System.String)v;
        }

        /// <summary>
        /// This follows the same string path as the PayInfo bindings: ToObject looks the slot up
        /// through __mStack, and the pointer is returned unchanged.
        /// </summary>
        static StackObject* AssignFromStack_InfoStr_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @InfoStr = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((GSDKUnityLib.Pay.PayResultInfo)o).InfoStr = InfoStr;
            return ptr_of_this_method;
        }


    }
}

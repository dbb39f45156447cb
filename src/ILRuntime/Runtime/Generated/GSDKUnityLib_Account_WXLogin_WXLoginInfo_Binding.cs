/*
 * Exposes the isPhone field and the parameterless constructor of WXLoginInfo to interpreted code
 * without reflection. Register gives the AppDomain a boxed getter and setter for general access.
 * It also supplies a stack-level pair that moves the bool straight to and from an interpreter
 * stack slot, and it redirects `new WXLoginInfo()` to Ctor_0.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class GSDKUnityLib_Account_WXLogin_WXLoginInfo_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::GSDKUnityLib.Account.WXLogin.WXLoginInfo);

            field = type.GetField("isPhone", flag);
            app.RegisterCLRFieldGetter(field, get_isPhone_0);
            app.RegisterCLRFieldSetter(field, set_isPhone_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_isPhone_0, AssignFromStack_isPhone_0);


            args = new Type[]{};
            app.RegisterCLRMethodRedirection(type.GetConstructor(flag, null, args, null), Ctor_0);
        }

        static object get_isPhone_0(ref object o)
        {
            return ((global::GSDKUnityLib.Account.WXLogin.WXLoginInfo)o).isPhone;
        }

        static StackObject* CopyToStack_isPhone_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::GSDKUnityLib.Account.WXLogin.WXLoginInfo)o).isPhone;
            __ret->ObjectType = ObjectTypes.Integer;
            // A bool is stored as an Integer slot holding 1 or 0. The returned pointer is the next
            // free slot after the one written.
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// The unboxing cast throws InvalidCastException if v is not a boxed bool.
        /// </summary>
        static void set_isPhone_0(ref object o, object v)
        {
            ((global::GSDKUnityLib.Account.WXLogin.WXLoginInfo)o).isPhone = (System.Boolean)v;
        }

        static StackObject* AssignFromStack_isPhone_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Only an exact 1 reads as true. A 0, or any other integer such as 2, gives false.
            System.Boolean @isPhone = ptr_of_this_method->Value == 1;
            ((global::GSDKUnityLib.Account.WXLogin.WXLoginInfo)o).isPhone = isPhone;
            return ptr_of_this_method;
        }


        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Minus by zero: the constructor takes no arguments, so the new object is pushed at
            // the current stack top.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);


            var result_of_this_method = new global::GSDKUnityLib.Account.WXLogin.WXLoginInfo();

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }



    }
}

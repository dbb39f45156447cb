/*
 * Gives code run by the ILRuntime interpreter read and write access to the ten fields of PayInfo,
 * and a way to construct it. Register looks each field up once by reflection and gives the
 * AppDomain two paths for it. The first is a boxed getter and setter that take and return object.
 * The second is a pair of stack bindings that move the value directly between an interpreter
 * StackObject slot and the field. String fields travel as references held in the managed list
 * __mStack, while long and bool fields are written into the slot itself. The constructor
 * redirection builds the object and pushes it into the slot where the interpreter expects the call
 * result.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Reflection;

using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class GSDKUnityLib_Pay_PayInfo_Binding
    {
        /// <summary>
        /// Each lookup uses DeclaredOnly, so only fields declared on PayInfo itself are found,
        /// whether public or not and whether static or instance. The shared field variable is
        /// reassigned before each group of three registrations, so each group must stay directly
        /// after its own GetField call.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(GSDKUnityLib.Pay.PayInfo);
            field = type.GetField("PropID", flag);
            app.RegisterCLRFieldGetter(field, get_PropID_0);
            app.RegisterCLRFieldSetter(field, set_PropID_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_PropID_0, AssignFromStack_PropID_0);
            field = type.GetField("PriceInCurrency", flag);
            app.RegisterCLRFieldGetter(field, get_PriceInCurrency_1);
            app.RegisterCLRFieldSetter(field, set_PriceInCurrency_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_PriceInCurrency_1, AssignFromStack_PriceInCurrency_1);
            field = type.GetField("PropName", flag);
            app.RegisterCLRFieldGetter(field, get_PropName_2);
            app.RegisterCLRFieldSetter(field, set_PropName_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_PropName_2, AssignFromStack_PropName_2);
            field = type.GetField("PropDesc", flag);
            app.RegisterCLRFieldGetter(field, get_PropDesc_3);
            app.RegisterCLRFieldSetter(field, set_PropDesc_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_PropDesc_3, AssignFromStack_PropDesc_3);
            field = type.GetField("UserID", flag);
            app.RegisterCLRFieldGetter(field, get_UserID_4);
            app.RegisterCLRFieldSetter(field, set_UserID_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_UserID_4, AssignFromStack_UserID_4);
            field = type.GetField("ServerID", flag);
            app.RegisterCLRFieldGetter(field, get_ServerID_5);
            app.RegisterCLRFieldSetter(field, set_ServerID_5);
            app.RegisterCLRFieldBinding(field, CopyToStack_ServerID_5, AssignFromStack_ServerID_5);
            field = type.GetField("UserAccount", flag);
            app.RegisterCLRFieldGetter(field, get_UserAccount_6);
            app.RegisterCLRFieldSetter(field, set_UserAccount_6);
            app.RegisterCLRFieldBinding(field, CopyToStack_UserAccount_6, AssignFromStack_UserAccount_6);
            field = type.GetField("IsPhone", flag);
            app.RegisterCLRFieldGetter(field, get_IsPhone_7);
            app.RegisterCLRFieldSetter(field, set_IsPhone_7);
            app.RegisterCLRFieldBinding(field, CopyToStack_IsPhone_7, AssignFromStack_IsPhone_7);
            field = type.GetField("IsVisitor", flag);
            app.RegisterCLRFieldGetter(field, get_IsVisitor_8);
            app.RegisterCLRFieldSetter(field, set_IsVisitor_8);
            app.RegisterCLRFieldBinding(field, CopyToStack_IsVisitor_8, AssignFromStack_IsVisitor_8);
            field = type.GetField("TotalPay", flag);
            app.RegisterCLRFieldGetter(field, get_TotalPay_9);
            app.RegisterCLRFieldSetter(field, set_TotalPay_9);
            app.RegisterCLRFieldBinding(field, CopyToStack_TotalPay_9, AssignFromStack_TotalPay_9);
            // An empty argument type array selects the parameterless constructor, and interpreted
            // calls to it are sent to Ctor_0.
            args = new Type[]{};
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);
        }

        /// <summary>
        /// Boxed read path: the field is returned as object, so a string comes back as its
        /// reference and a long or bool is boxed.
        /// </summary>
        static object get_PropID_0(ref object o)
        {
            return ((GSDKUnityLib.Pay.PayInfo)o).PropID;
        }

        /// <summary>
        /// Stack read path for a reference field: PushObject puts the string into slot __ret, keeps
        /// the reference itself in __mStack because an unmanaged slot cannot hold a managed object,
        /// and returns the next free slot.
        /// </summary>
        static StackObject* CopyToStack_PropID_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((GSDKUnityLib.Pay.PayInfo)o).PropID;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The cast accepts null or a string, and any other object type throws
        /// InvalidCastException.
        /// </summary>
        static void set_PropID_0(ref object o, object v)
        {
            ((GSDKUnityLib.Pay.PayInfo)o).PropID = (System.String)v;
        }

        /// <summary>
        /// Stack write path: ToObject turns the slot at ptr_of_this_method back into a CLR object,
        /// looking references up in __mStack, and CheckCLRTypes adapts it to string before the
        /// store. The pointer is returned unchanged, so any stack adjustment is left to the caller.
        /// </summary>
        static StackObject* AssignFromStack_PropID_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @PropID = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((GSDKUnityLib.Pay.PayInfo)o).PropID = PropID;
            return ptr_of_this_method;
        }

        static object get_PriceInCurrency_1(ref object o)
        {
            return ((GSDKUnityLib.Pay.PayInfo)o).PriceInCurrency;
        }

        /// <summary>
        /// A long is kept inline: the slot is tagged Long and eight bytes are written starting at
        /// Value, so nothing goes into __mStack.
        /// </summary>
        static StackObject* CopyToStack_PriceInCurrency_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((GSDKUnityLib.Pay.PayInfo)o).PriceInCurrency;
            __ret->ObjectType = ObjectTypes.Long;
            *(long*)&__ret->Value = result_of_this_method;
            // The 64-bit value still counts as a single slot, so the next free slot is __ret + 1.
            return __ret + 1;
        }

        /// <summary>
        /// Unboxing needs an exact Int64, so a boxed int such as 5 throws InvalidCastException
        /// instead of widening.
        /// </summary>
        static void set_PriceInCurrency_1(ref object o, object v)
        {
            ((GSDKUnityLib.Pay.PayInfo)o).PriceInCurrency = (System.Int64)v;
        }

        static StackObject* AssignFromStack_PriceInCurrency_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Reads the same eight bytes that CopyToStack_PriceInCurrency_1 writes, so a price of
            // 1000 pushed there is read back here as 1000.
            System.Int64 @PriceInCurrency = *(long*)&ptr_of_this_method->Value;
            ((GSDKUnityLib.Pay.PayInfo)o).PriceInCurrency = PriceInCurrency;
            return ptr_of_this_method;
        }

        static object get_PropName_2(ref object o)
        {
            return ((GSDKUnityLib.Pay.PayInfo)o).PropName;
        }

        /// <summary>
        /// A null PropName goes to PushObject as it is, and this binding substitutes no default
        /// text.
        /// </summary>
        static StackObject* CopyToStack_PropName_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((GSDKUnityLib.Pay.PayInfo)o).PropName;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_PropName_2(ref object o, object v)
        {
            ((GSDKUnityLib.Pay.PayInfo)o).PropName = (System.String)v;
        }

        static StackObject* AssignFromStack_PropName_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The string write path matches PropID, and a slot holding null stores null into the
            // field.
            System.String @PropName = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((GSDKUnityLib.Pay.PayInfo)o).PropName = PropName;
            return ptr_of_this_method;
        }

        static object get_PropDesc_3(ref object o)
        {
            return ((GSDKUnityLib.Pay.PayInfo)o).PropDesc;
        }

        static StackObject* CopyToStack_PropDesc_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((GSDKUnityLib.Pay.PayInfo)o).PropDesc;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_PropDesc_3(ref object o, object v)
        {
            ((GSDKUnityLib.Pay.PayInfo)o).PropDesc = (System.String)v;
        }

        static StackObject* AssignFromStack_PropDesc_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @PropDesc = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((GSDKUnityLib.Pay.PayInfo)o).PropDesc = PropDesc;
            return ptr_of_this_method;
        }

        static object get_UserID_4(ref object o)
        {
            return ((GSDKUnityLib.Pay.PayInfo)o).UserID;
        }

        static StackObject* CopyToStack_UserID_4(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((GSDKUnityLib.Pay.PayInfo)o).UserID;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The string setters all share the same cast rule: null or a string, otherwise
        /// InvalidCastException.
        /// </summary>
        static void set_UserID_4(ref object o, object v)
        {
            ((GSDKUnityLib.Pay.PayInfo)o).UserID = (System.String)v;
        }

        static StackObject* AssignFromStack_UserID_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @UserID = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((GSDKUnityLib.Pay.PayInfo)o).UserID = UserID;
            return ptr_of_this_method;
        }

        static object get_ServerID_5(ref object o)
        {
            return ((GSDKUnityLib.Pay.PayInfo)o).ServerID;
        }

        static StackObject* CopyToStack_ServerID_5(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((GSDKUnityLib.Pay.PayInfo)o).ServerID;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_ServerID_5(ref object o, object v)
        {
            ((GSDKUnityLib.Pay.PayInfo)o).ServerID = (System.String)v;
        }

        static StackObject* AssignFromStack_ServerID_5(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @ServerID = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((GSDKUnityLib.Pay.PayInfo)o).ServerID = ServerID;
            return ptr_of_this_method;
        }

        static object get_UserAccount_6(ref object o)
        {
            return ((GSDKUnityLib.Pay.PayInfo)o).UserAccount;
        }

        static StackObject* CopyToStack_UserAccount_6(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((GSDKUnityLib.Pay.PayInfo)o).UserAccount;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_UserAccount_6(ref object o, object v)
        {
            ((GSDKUnityLib.Pay.PayInfo)o).UserAccount = (System.String)v;
        }

        static StackObject* AssignFromStack_UserAccount_6(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @UserAccount = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((GSDKUnityLib.Pay.PayInfo)o).UserAccount = UserAccount;
            return ptr_of_this_method;
        }

        static object get_IsPhone_7(ref object o)
        {
            return ((GSDKUnityLib.Pay.PayInfo)o).IsPhone;
        }

        /// <summary>
        /// A bool has no slot type of its own here, so it is stored as an Integer, with 1 for true
        /// and 0 for false.
        /// </summary>
        static StackObject* CopyToStack_IsPhone_7(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((GSDKUnityLib.Pay.PayInfo)o).IsPhone;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// Unboxing needs a boxed Boolean, so a boxed int 1 throws InvalidCastException.
        /// </summary>
        static void set_IsPhone_7(ref object o, object v)
        {
            ((GSDKUnityLib.Pay.PayInfo)o).IsPhone = (System.Boolean)v;
        }

        static StackObject* AssignFromStack_IsPhone_7(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Only a Value of exactly 1 reads as true, and 0 or any other number, such as 2 or -1,
            // gives false.
            System.Boolean @IsPhone = ptr_of_this_method->Value == 1;
            ((GSDKUnityLib.Pay.PayInfo)o).IsPhone = IsPhone;
            return ptr_of_this_method;
        }

        static object get_IsVisitor_8(ref object o)
        {
            return ((GSDKUnityLib.Pay.PayInfo)o).IsVisitor;
        }

        static StackObject* CopyToStack_IsVisitor_8(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((GSDKUnityLib.Pay.PayInfo)o).IsVisitor;
            // Uses the same 1/0 encoding as IsPhone, so a value written here reads back unchanged
            // through AssignFromStack_IsVisitor_8.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        static void set_IsVisitor_8(ref object o, object v)
        {
            ((GSDKUnityLib.Pay.PayInfo)o).IsVisitor = (System.Boolean)v;
        }

        static StackObject* AssignFromStack_IsVisitor_8(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // As with IsPhone, only 1 maps to true.
            System.Boolean @IsVisitor = ptr_of_this_method->Value == 1;
            ((GSDKUnityLib.Pay.PayInfo)o).IsVisitor = IsVisitor;
            return ptr_of_this_method;
        }

        static object get_TotalPay_9(ref object o)
        {
            return ((GSDKUnityLib.Pay.PayInfo)o).TotalPay;
        }

        static StackObject* CopyToStack_TotalPay_9(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((GSDKUnityLib.Pay.PayInfo)o).TotalPay;
            // Uses the same inline 64-bit layout as PriceInCurrency; for example a total of 250 is
            // stored as Long 250 in this slot.
            __ret->ObjectType = ObjectTypes.Long;
            *(long*)&__ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_TotalPay_9(ref object o, object v)
        {
            ((GSDKUnityLib.Pay.PayInfo)o).TotalPay = (System.Int64)v;
        }

        static StackObject* AssignFromStack_TotalPay_9(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Takes the full eight bytes from Value onward, which matches the layout written by
            // CopyToStack_TotalPay_9.
            System.Int64 @TotalPay = *(long*)&ptr_of_this_method->Value;
            ((GSDKUnityLib.Pay.PayInfo)o).TotalPay = TotalPay;
            return ptr_of_this_method;
        }


        /// <summary>
        /// This is the redirected body of the parameterless constructor. With no arguments to pop,
        /// Minus(__esp, 0) leaves the return slot at the current stack top. The new PayInfo is
        /// pushed there through PushObject, and the pointer returned becomes the new top. The
        /// isNewObj and __method parameters are not read.
        /// </summary>
        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = new GSDKUnityLib.Pay.PayInfo();

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


    }
}

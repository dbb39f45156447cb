/*
 * Routes five Stream members called from interpreted code to direct calls on the real CLR stream:
 * Write, Close, Read, Flush and the Length getter. Register resolves each member by name and exact
 * parameter types, then maps it to one handler. Each handler reads its arguments from the top of
 * the interpreter stack downward, ending with the instance in the lowest slot. It frees the slots
 * that held object references, makes the call, and returns the new stack top. Void members leave
 * the top at the instance slot, while Read and get_Length write their result there and return one
 * slot above it.
 */
namespace ILRuntime.Runtime.Generated
{
    using ILRuntime.Runtime.Enviorment;
    using System;
    using System.Reflection;

    internal partial class System_IO_Stream_Binding
    {
        public static unsafe void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly restricts matches to members declared on Stream itself, not inherited
            // ones.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            System.Reflection.MethodBase method;
            Type[] args;
            Type type = typeof(System.IO.Stream);
            args = new Type[] {
                typeof(byte[]),
                typeof(int),
                typeof(int)
            };
            method = type.GetMethod("Write", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, new ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate(Write_0));
            // An empty type array selects the parameterless overload.
            args = new Type[0];
            method = type.GetMethod("Close", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, new ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate(Close_1));
            args = new Type[] {
                typeof(byte[]),
                typeof(int),
                typeof(int)
            };
            method = type.GetMethod("Read", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, new ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate(Read_2));
            args = new Type[0];
            method = type.GetMethod("Flush", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, new ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate(Flush_3));
            args = new Type[0];
            // The Length property is bound through its getter method name, get_Length.
            method = type.GetMethod("get_Length", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, new ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate(get_Length_4));
        }
        private static unsafe ILRuntime.Runtime.Stack.StackObject* Write_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<System.Object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Three arguments plus the instance take four slots, so once buffer, offset and count
            // are consumed, the stack drops back to the instance slot at __esp - 4.
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 4);
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            // Integer arguments live inline in the slot's Value, so they need no conversion and
            // are not freed.
            int count = ptr_of_this_method->Value;
            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            int offset = ptr_of_this_method->Value;
            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);
            byte[] buffer = (byte[])ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(byte[]), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack), ILRuntime.CLR.Utils.Extensions.TypeFlags.Default);
            // Free is called only on slots that held objects, after their value has been taken.
            __intp.Free(ptr_of_this_method);
            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 4);
            // The instance was pushed before the arguments, so it is the deepest of the four
            // slots.
            System.IO.Stream instance_of_this_method = (System.IO.Stream)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(System.IO.Stream), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack), ILRuntime.CLR.Utils.Extensions.TypeFlags.Default);
            __intp.Free(ptr_of_this_method);
            instance_of_this_method.Write(buffer, offset, count);
            // Write returns nothing, so no value is pushed and the handler hands back the instance
            // slot, which removes all four.
            return __ret;
        }
        private static unsafe ILRuntime.Runtime.Stack.StackObject* Close_1(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<System.Object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // With no arguments, the instance is the only slot, so __ret and ptr_of_this_method
            // both point at __esp - 1.
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            System.IO.Stream instance_of_this_method = (System.IO.Stream)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(System.IO.Stream), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack), ILRuntime.CLR.Utils.Extensions.TypeFlags.Default);
            __intp.Free(ptr_of_this_method);
            instance_of_this_method.Close();
            return __ret;
        }
        private static unsafe ILRuntime.Runtime.Stack.StackObject* Read_2(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<System.Object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The layout matches Write: count at __esp - 1, offset at -2, buffer at -3 and the
            // instance at -4.
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 4);
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            int count = ptr_of_this_method->Value;
            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            int offset = ptr_of_this_method->Value;
            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);
            byte[] buffer = (byte[])ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(byte[]), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack), ILRuntime.CLR.Utils.Extensions.TypeFlags.Default);
            __intp.Free(ptr_of_this_method);
            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 4);
            System.IO.Stream instance_of_this_method = (System.IO.Stream)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(System.IO.Stream), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack), ILRuntime.CLR.Utils.Extensions.TypeFlags.Default);
            __intp.Free(ptr_of_this_method);
            // Read returns the number of bytes actually read, which can be fewer than count and is
            // 0 at the end of the stream.
            int result_of_this_method = instance_of_this_method.Read(buffer, offset, count);
            // The int result overwrites the instance slot, which has already been freed. Returning
            // __ret + 1 leaves exactly one value, so a call that started with four slots in use
            // ends with one.
            __ret->ObjectType = ILRuntime.Runtime.Stack.ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        private static unsafe ILRuntime.Runtime.Stack.StackObject* Flush_3(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<System.Object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Flush, like Close, takes no arguments, so the result slot is the instance slot
            // itself.
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            System.IO.Stream instance_of_this_method = (System.IO.Stream)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(System.IO.Stream), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack), ILRuntime.CLR.Utils.Extensions.TypeFlags.Default);
            __intp.Free(ptr_of_this_method);
            instance_of_this_method.Flush();
            return __ret;
        }
        private static unsafe ILRuntime.Runtime.Stack.StackObject* get_Length_4(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<System.Object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            System.IO.Stream instance_of_this_method = (System.IO.Stream)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(System.IO.Stream), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack), ILRuntime.CLR.Utils.Extensions.TypeFlags.Default);
            __intp.Free(ptr_of_this_method);
            long result_of_this_method = instance_of_this_method.Length;
            // The slot is tagged as Long so the interpreter reads all 64 bits back.
            __ret->ObjectType = ILRuntime.Runtime.Stack.ObjectTypes.Long;
            *(long*)&__ret->Value = result_of_this_method;
            // Returning one slot above __ret marks the long as the single value the getter leaves.
            return __ret + 1;
        }
    }
}

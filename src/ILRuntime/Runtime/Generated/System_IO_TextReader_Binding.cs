/*
 * Redirects TextReader.ReadToEnd for interpreted code. Register binds the method as declared on
 * TextReader to ReadToEnd_0, which takes the reader from the stack, calls ReadToEnd on it and
 * pushes the resulting string back.
 */
namespace ILRuntime.Runtime.Generated
{
    using ILRuntime.Runtime.Enviorment;
    using System;
    using System.Reflection;

    internal class System_IO_TextReader_Binding
    {
        public static unsafe void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            System.Reflection.MethodBase method;
            Type[] args;
            Type type = typeof(System.IO.TextReader);
            args = new Type[0];
            // DeclaredOnly finds the member as TextReader declares it. Because ReadToEnd is
            // virtual, the call in the handler still runs a subclass override such as
            // StreamReader's.
            method = type.GetMethod("ReadToEnd", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, new ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate(ReadToEnd_0));
        }
        private static unsafe ILRuntime.Runtime.Stack.StackObject* ReadToEnd_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<System.Object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The reader is the only slot consumed, so the string replaces it at __esp - 1.
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            System.IO.TextReader instance_of_this_method = (System.IO.TextReader)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(System.IO.TextReader), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack), ILRuntime.CLR.Utils.Extensions.TypeFlags.Default);
            // The reader's slot is freed before the result is pushed into that same position.
            __intp.Free(ptr_of_this_method);
            // A string is a reference, so it goes through PushObject and __mStack instead of being
            // stored inline in the slot.
            string result_of_this_method = instance_of_this_method.ReadToEnd();
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method, false);
        }
    }
}

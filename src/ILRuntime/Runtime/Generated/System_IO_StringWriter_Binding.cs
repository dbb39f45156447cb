/*
 * Exposes StringWriter's parameterless constructor to interpreted code. Register finds it and maps
 * it to Ctor_0, which builds the writer natively and pushes it onto the interpreter stack.
 */
namespace ILRuntime.Runtime.Generated
{
    using ILRuntime.Runtime.Enviorment;
    using System;
    using System.Reflection;

    internal class System_IO_StringWriter_Binding
    {
        public static unsafe void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            System.Reflection.MethodBase method;
            Type[] args;
            Type type = typeof(System.IO.StringWriter);
            args = new Type[0];
            // With DeclaredOnly and an empty type array, only StringWriter's own no-argument
            // constructor can match.
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, new ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate(Ctor_0));
        }
        private static unsafe ILRuntime.Runtime.Stack.StackObject* Ctor_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<System.Object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // No arguments are consumed, so Minus by zero yields __esp unchanged and the result is
            // pushed at the current top.
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 0);
            System.IO.StringWriter result_of_this_method = new System.IO.StringWriter();
            // PushObject places the writer at __ret, keeping the reference in __mStack, and
            // returns the next free slot.
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method, false);
        }
    }
}

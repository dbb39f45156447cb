/*
 * Lets interpreted code build a StreamReader from a Stream and an Encoding by routing that one
 * constructor to a native call. Register looks up the two-parameter constructor and gives Ctor_0
 * to the AppDomain. When the interpreter reaches that constructor, it calls Ctor_0, which takes
 * both arguments off the interpreter stack and pushes the new reader in their place.
 */
namespace ILRuntime.Runtime.Generated
{
    using ILRuntime.Runtime.Enviorment;
    using System;
    using System.Reflection;

    internal class System_IO_StreamReader_Binding
    {
        public static unsafe void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits the lookup to members that StreamReader itself declares, so the
            // parameter list must exactly match one of its own constructors.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            System.Reflection.MethodBase method;
            Type[] args;
            Type type = typeof(System.IO.StreamReader);
            args = new Type[] {
                typeof(System.IO.Stream),
                typeof(System.Text.Encoding)
            };
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, new ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate(Ctor_0));
        }
        private static unsafe ILRuntime.Runtime.Stack.StackObject* Ctor_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<System.Object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Both arguments are consumed, so the result goes into the slot that held the first
            // one, the stream at __esp - 2.
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            // Arguments are read from the top down, so the last parameter, the encoding, sits just
            // below __esp.
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            System.Text.Encoding encoding = (System.Text.Encoding)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(System.Text.Encoding), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack), ILRuntime.CLR.Utils.Extensions.TypeFlags.Default);
            // Each object slot is freed only after its value has been read out.
            __intp.Free(ptr_of_this_method);
            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            System.IO.Stream stream = (System.IO.Stream)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(System.IO.Stream), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack), ILRuntime.CLR.Utils.Extensions.TypeFlags.Default);
            __intp.Free(ptr_of_this_method);
            System.IO.StreamReader result_of_this_method = new System.IO.StreamReader(stream, encoding);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method, false);
        }
    }
}

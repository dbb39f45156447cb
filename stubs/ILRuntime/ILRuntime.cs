// Stand-in for ILRuntime, the IL interpreter that runs the hot-update assembly. No IL is interpreted:
// the assembly is loaded and its methods run by reflection, and script types, methods and instances
// wrap that. Redirections and field bindings are kept by member; ILIntepreter offers the one step an
// interpreter takes when script code calls a CLR member: it lays the arguments on its StackObject
// stack, runs the registered redirection or field binding, and reads the result back.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using AppDomain = ILRuntime.Runtime.Enviorment.AppDomain;

namespace ILRuntime.CLR.Method
{
    public interface IMethod
    {
        MethodBase Info { get; }
    }

    /// <summary>A method declared in the hot-update assembly.</summary>
    public class ILMethod : IMethod
    {
        public ILMethod(MethodBase info) { Info = info; }
        public MethodBase Info { get; }
    }

    public class CLRMethod : IMethod
    {
        public CLRMethod(MethodBase info) { Info = info; }
        public MethodBase Info { get; }
    }
}

namespace ILRuntime.CLR.TypeSystem
{
    /// <summary>A type as the AppDomain sees it: methods declared in the hot-update assembly come
    /// back as ILMethod, others as CLRMethod.</summary>
    public class ILType
    {
        internal readonly Type type;

        internal ILType(Type type, AppDomain domain)
        {
            this.type = type;
            AppDomain = domain;
        }

        public AppDomain AppDomain { get; }
        public string FullName { get { return type.FullName; } }

        /// <summary>A paramCount below 0 takes any count.</summary>
        public IMethod GetMethod(string name, int paramCount = -1, bool declaredOnly = false)
        {
            var flags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | (declaredOnly ? BindingFlags.DeclaredOnly : 0);
            var m = type.GetMethods(flags).FirstOrDefault(x => x.Name == name && (paramCount < 0 || x.GetParameters().Length == paramCount));
            if (m == null)
                return null;
            return m.DeclaringType.Assembly == AppDomain.assembly ? new ILMethod(m) : new CLRMethod(m);
        }

        /// <summary>The override of the method that this type runs.</summary>
        public IMethod GetVirtualMethod(IMethod method)
        {
            return GetMethod(method.Info.Name, method.Info.GetParameters().Length) ?? method;
        }
    }
}

namespace ILRuntime.CLR.Utils
{
    public static class Extensions
    {
        [Flags]
        public enum TypeFlags
        {
            Default = 0,
            IsEnum = 1,
            IsValueType = 2,
            IsDelegate = 4
        }

        /// <summary>Turns a value read off the stack into the CLR type: an enum may come as its
        /// integer.</summary>
        public static object CheckCLRTypes(this Type pt, object obj, TypeFlags flags = TypeFlags.Default)
        {
            return obj != null && (flags & TypeFlags.IsEnum) != 0 ? Enum.ToObject(pt, obj) : obj;
        }
    }
}

namespace ILRuntime.Runtime.Stack
{
    public enum ObjectTypes
    {
        Null,
        Integer,
        Long,
        Object
    }

    public struct StackObject
    {
        public ObjectTypes ObjectType;
        public int Value;
        public int ValueLow;

        /// <summary>A Long takes Value and ValueLow together, 64 bits.</summary>
        public static unsafe object ToObject(StackObject* esp, AppDomain appdomain, IList<object> mStack)
        {
            switch (esp->ObjectType)
            {
                case ObjectTypes.Integer:
                    return esp->Value;
                case ObjectTypes.Long:
                    return *(long*)&esp->Value;
                case ObjectTypes.Object:
                    return mStack[esp->Value];
                default:
                    return null;
            }
        }
    }
}

namespace ILRuntime.Runtime.Intepreter
{
    /// <summary>An object of a script type; CLRInstance is the adaptor that lets CLR code use it,
    /// or the instance itself where no adaptor fits.</summary>
    public class ILTypeInstance
    {
        internal readonly object instance;

        internal ILTypeInstance(ILType type, object instance)
        {
            Type = type;
            this.instance = instance;
        }

        public ILType Type { get; }
        public object CLRInstance { get; internal set; }

        public override string ToString()
        {
            return instance.ToString();
        }
    }

    public unsafe class ILIntepreter
    {
        const int StackSize = 64;
        readonly StackObject* stack = (StackObject*)Marshal.AllocHGlobal(sizeof(StackObject) * StackSize);
        readonly List<object> mStack = new List<object>();

        public ILIntepreter(AppDomain domain)
        {
            AppDomain = domain;
        }

        ~ILIntepreter()
        {
            Marshal.FreeHGlobal((IntPtr)stack);
        }

        public AppDomain AppDomain { get; }

        public static StackObject* Minus(StackObject* a, int b)
        {
            return a - b;
        }

        /// <summary>bool (1 or 0) and int go in as Integer, long as Long; anything else, enums
        /// among them, or any value when isBox, goes into the object list.</summary>
        public static StackObject* PushObject(StackObject* esp, IList<object> mStack, object obj, bool isBox = false)
        {
            if (obj == null)
                esp->ObjectType = ObjectTypes.Null;
            else if (!isBox && obj is long l)
            {
                esp->ObjectType = ObjectTypes.Long;
                *(long*)&esp->Value = l;
            }
            else if (!isBox && (obj is bool || obj is int))
            {
                esp->ObjectType = ObjectTypes.Integer;
                esp->Value = obj is bool b ? (b ? 1 : 0) : (int)obj;
            }
            else
            {
                esp->ObjectType = ObjectTypes.Object;
                esp->Value = mStack.Count;
                mStack.Add(obj);
            }
            return esp + 1;
        }

        public void Free(StackObject* esp)
        {
            if (esp->ObjectType == ObjectTypes.Object)
                mStack[esp->Value] = null;
            esp->ObjectType = ObjectTypes.Null;
        }

        /// <summary>Script code calling a CLR method or constructor: the instance and arguments go
        /// on the stack, the registered redirection runs, and its result is read back as the
        /// method's return type (null for void).</summary>
        public object Call(MethodBase method, object instance, params object[] args)
        {
            mStack.Clear();
            var esp = stack;
            if (!method.IsStatic && !method.IsConstructor)
                esp = PushObject(esp, mStack, instance, true);
            foreach (var a in args)
                esp = PushObject(esp, mStack, a);
            var ret = AppDomain.redirections[method](this, esp, mStack, new CLRMethod(method), method.IsConstructor);
            return ret == stack ? null : Read(ret - 1, method is MethodInfo mi ? mi.ReturnType : method.DeclaringType);
        }

        /// <summary>Script code reading a CLR field through its binding.</summary>
        public object GetField(FieldInfo field, object target)
        {
            mStack.Clear();
            AppDomain.fieldBindings[field].Item1(ref target, this, stack, mStack);
            return Read(stack, field.FieldType);
        }

        /// <summary>Script code writing a CLR field through its binding.</summary>
        public void SetField(FieldInfo field, object target, object value)
        {
            mStack.Clear();
            PushObject(stack, mStack, value);
            AppDomain.fieldBindings[field].Item2(ref target, this, stack, mStack);
        }

        object Read(StackObject* esp, Type type)
        {
            var v = StackObject.ToObject(esp, AppDomain, mStack);
            return v is int i && type == typeof(bool) ? i == 1 : v;
        }
    }
}

namespace ILRuntime.Runtime.Enviorment
{
    public unsafe delegate StackObject* CLRRedirectionDelegate(ILIntepreter intp, StackObject* esp, IList<object> mStack, CLRMethod method, bool isNewObj);
    public delegate object CLRFieldGetterDelegate(ref object target);
    public delegate void CLRFieldSetterDelegate(ref object target, object value);
    public unsafe delegate StackObject* CLRFieldBindingDelegate(ref object target, ILIntepreter intp, StackObject* esp, IList<object> mStack);

    public class AppDomain
    {
        internal Assembly assembly;
        readonly List<CrossBindingAdaptor> adaptors = new List<CrossBindingAdaptor>();
        internal readonly Dictionary<MethodBase, CLRRedirectionDelegate> redirections = new Dictionary<MethodBase, CLRRedirectionDelegate>();
        internal readonly Dictionary<FieldInfo, (CLRFieldBindingDelegate, CLRFieldBindingDelegate)> fieldBindings = new Dictionary<FieldInfo, (CLRFieldBindingDelegate, CLRFieldBindingDelegate)>();
        readonly Dictionary<FieldInfo, (CLRFieldGetterDelegate, CLRFieldSetterDelegate)> fieldAccessors = new Dictionary<FieldInfo, (CLRFieldGetterDelegate, CLRFieldSetterDelegate)>();

        public ILType ObjectType { get { return new ILType(typeof(object), this); } }

        public void LoadAssembly(Stream stream)
        {
            var bytes = new MemoryStream();
            stream.CopyTo(bytes);
            assembly = Assembly.Load(bytes.ToArray());
        }

        public void RegisterCrossBindingAdaptor(CrossBindingAdaptor adaptor)
        {
            adaptors.Add(adaptor);
        }

        public void RegisterCLRMethodRedirection(MethodBase mi, CLRRedirectionDelegate func)
        {
            redirections[mi] = func;
        }

        public void RegisterCLRFieldGetter(FieldInfo f, CLRFieldGetterDelegate getter)
        {
            fieldAccessors.TryGetValue(f, out var a);
            fieldAccessors[f] = (getter, a.Item2);
        }

        public void RegisterCLRFieldSetter(FieldInfo f, CLRFieldSetterDelegate setter)
        {
            fieldAccessors.TryGetValue(f, out var a);
            fieldAccessors[f] = (a.Item1, setter);
        }

        public void RegisterCLRFieldBinding(FieldInfo f, CLRFieldBindingDelegate copyToStack, CLRFieldBindingDelegate assignFromStack)
        {
            fieldBindings[f] = (copyToStack, assignFromStack);
        }

        /// <summary>A type of the loaded hot-update assembly, or null.</summary>
        public ILType GetType(string fullname)
        {
            var t = assembly.GetType(fullname);
            return t == null ? null : new ILType(t, this);
        }

        /// <summary>Makes an object of a script type. Where the type derives from or implements the
        /// base type of a registered adaptor (script types standing for ILTypeInstance in generic
        /// arguments), that adaptor wraps it.</summary>
        public ILTypeInstance Instantiate(string type, params object[] args)
        {
            var t = GetType(type);
            var ins = new ILTypeInstance(t, Activator.CreateInstance(t.type, Unwrap(args)));
            var adaptor = adaptors.FirstOrDefault(a => a.BaseCLRType.IsAssignableFrom(t.type) || t.type.GetInterfaces().Any(i => AsCLR(i) == a.BaseCLRType));
            ins.CLRInstance = adaptor == null ? ins : adaptor.CreateCLRInstance(this, ins);
            return ins;
        }

        Type AsCLR(Type t)
        {
            if (t.Assembly == assembly)
                return typeof(ILTypeInstance);
            return t.IsGenericType ? t.GetGenericTypeDefinition().MakeGenericType(t.GetGenericArguments().Select(AsCLR).ToArray()) : t;
        }

        public object Invoke(IMethod m, object instance, params object[] p)
        {
            return m.Info.Invoke(instance is ILTypeInstance i ? i.instance : instance, BindingFlags.DoNotWrapExceptions, null, Unwrap(p), null);
        }

        static object[] Unwrap(object[] p)
        {
            return p?.Select(a => a is ILTypeInstance i ? i.instance : a).ToArray();
        }
    }

    public abstract class CrossBindingAdaptor
    {
        public abstract Type BaseCLRType { get; }
        public abstract Type AdaptorType { get; }
        public abstract object CreateCLRInstance(AppDomain appdomain, ILTypeInstance instance);
    }

    public interface CrossBindingAdaptorType
    {
        ILTypeInstance ILInstance { get; }
    }

    /// <summary>A method of the script type that an adaptor forwards to, found on each call by name
    /// among those without parameters.</summary>
    public class CrossBindingMethodInfo
    {
        readonly string name;

        public CrossBindingMethodInfo(string name)
        {
            this.name = name;
        }

        public void Invoke(ILTypeInstance instance)
        {
            instance.Type.AppDomain.Invoke(instance.Type.GetMethod(name, 0), instance);
        }
    }
}

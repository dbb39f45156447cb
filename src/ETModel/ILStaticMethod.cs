using ILRuntime.CLR.Method;
using AppDomain = ILRuntime.Runtime.Enviorment.AppDomain;

namespace ETModel
{
    /// <summary>
    /// Runs a static method of a hot-update type through the ILRuntime AppDomain.
    /// </summary>
    public class ILStaticMethod : IStaticMethod
    {
        readonly AppDomain appDomain;
        readonly IMethod method;

        public ILStaticMethod(AppDomain appDomain, string typeName, string methodName, int paramsCount)
        {
            this.appDomain = appDomain;
            method = appDomain.GetType(typeName).GetMethod(methodName, paramsCount);
        }

        public void Run()
        {
            appDomain.Invoke(method, null);
        }
    }
}

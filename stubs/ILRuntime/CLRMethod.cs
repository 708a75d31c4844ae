// Stand-in for the ILRuntime interpreter's handle of a CLR method, given to its redirection.
using System.Reflection;

namespace ILRuntime.CLR.Method
{
    public class CLRMethod
    {
        public MethodBase MethodInfo { get; private set; }

        public CLRMethod(MethodBase method)
        {
            MethodInfo = method;
        }
    }
}

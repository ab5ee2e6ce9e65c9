// Stand-in for the maker's core library (VALNEVIK.KM.Lib.Core.Util): late-bound method calls (COM or .NET objects).
using System.Reflection;

namespace VALNEVIK.KM.Lib.Core.Util
{
    public static class InvokeUtil
    {
        public static object CallMethod(object target, string methodName, params object[] args)
        {
            return target.GetType().InvokeMember(methodName, BindingFlags.InvokeMethod, null, target, args);
        }
    }
}

// Stand-in for the ILRuntime interpreter's type helpers: a value read from the stack in its stack
// form (an int for bool, char, small integers and enums) is turned into the type asked for.
using System;

namespace ILRuntime.CLR.Utils
{
    public static class TypeExtensions
    {
        public static object CheckCLRTypes(this Type pt, object obj)
        {
            if (obj == null || pt.IsInstanceOfType(obj))
                return obj;
            if (pt.IsByRef)
                return pt.GetElementType().CheckCLRTypes(obj);
            if (pt == typeof(bool))
                return Convert.ToInt64(obj) != 0;
            if (pt.IsEnum)
                return Enum.ToObject(pt, obj);
            if (pt.IsPrimitive)
                return unchecked(pt == typeof(uint) ? (object)(uint)Convert.ToInt64(obj)
                    : pt == typeof(ulong) ? (object)(ulong)Convert.ToInt64(obj)
                    : Convert.ChangeType(obj, pt));
            return obj;
        }
    }
}

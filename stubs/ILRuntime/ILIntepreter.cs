// Stand-in for the ILRuntime interpreter: holds a stack of slots and a managed stack for the
// objects the slots refer to, and runs a CLR redirection on them. It runs no IL.
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Stack;
using AppDomain = ILRuntime.Runtime.Enviorment.AppDomain;

namespace ILRuntime.Runtime.Intepreter
{
    public unsafe class ILIntepreter
    {
        const int StackSize = 256;

        readonly StackObject[] m_kStack = new StackObject[StackSize];
        readonly List<object> m_kManagedStack = new List<object>();

        public AppDomain AppDomain { get; private set; }

        public ILIntepreter(AppDomain domain)
        {
            AppDomain = domain;
        }

        public static StackObject* Minus(StackObject* a, int b)
        {
            return a - b;
        }

        /// <summary>
        /// Puts obj into the slot esp (a null as Null, else its index in the managed stack) and
        /// returns the slot past it.
        /// </summary>
        public static StackObject* PushObject(StackObject* esp, IList<object> mStack, object obj)
        {
            if (obj == null)
            {
                esp->ObjectType = ObjectTypes.Null;
                esp->Value = 0;
            }
            else
            {
                esp->ObjectType = ObjectTypes.Object;
                esp->Value = mStack.Count;
                mStack.Add(obj);
            }
            esp->ValueLow = 0;
            return esp + 1;
        }

        /// <summary>
        /// Empties the slot. An object slot drops its object and those above it from the managed
        /// stack, since slots are freed from the top down.
        /// </summary>
        public void Free(StackObject* esp)
        {
            if (esp->ObjectType == ObjectTypes.Object && esp->Value < m_kManagedStack.Count)
                m_kManagedStack.RemoveRange(esp->Value, m_kManagedStack.Count - esp->Value);
            esp->ObjectType = ObjectTypes.Null;
            esp->Value = 0;
            esp->ValueLow = 0;
        }

        /// <summary>
        /// The slot that a by-ref argument slot refers to.
        /// </summary>
        public static StackObject* ResolveReference(StackObject* esp)
        {
            return *(StackObject**)&esp->Value;
        }

        /// <summary>
        /// Runs the redirection of method as the interpreter would: pushes the instance and the
        /// arguments (a by-ref argument refers to a slot at the bottom of the stack that holds its
        /// value), calls it, copies the by-ref values back into p and returns what it left on top.
        /// </summary>
        public object Run(MethodBase method, CLRRedirectionDelegate redirection, object instance, object[] p)
        {
            ParameterInfo[] kParams = method.GetParameters();
            bool bNewObj = method is ConstructorInfo;
            object kResult = null;
            fixed (StackObject* kBase = m_kStack)
            {
                StackObject* esp = kBase + kParams.Length;
                if (!method.IsStatic && !bNewObj)
                    esp = Push(esp, instance);
                for (int i = 0; i < kParams.Length; i++)
                {
                    if (kParams[i].ParameterType.IsByRef)
                    {
                        Push(kBase + i, p[i]);
                        esp->ObjectType = ObjectTypes.StackObjectReference;
                        *(StackObject**)&esp->Value = kBase + i;
                        esp++;
                    }
                    else
                    {
                        esp = Push(esp, p[i]);
                    }
                }
                StackObject* kRet = redirection(this, esp, m_kManagedStack, new CLRMethod(method), bNewObj);
                for (int i = 0; i < kParams.Length; i++)
                {
                    if (kParams[i].ParameterType.IsByRef)
                        p[i] = kParams[i].ParameterType.CheckCLRTypes(StackObject.ToObject(kBase + i, AppDomain, m_kManagedStack));
                }
                Type kReturnType = bNewObj ? method.DeclaringType : ((MethodInfo)method).ReturnType;
                if (kReturnType != typeof(void))
                    kResult = kReturnType.CheckCLRTypes(StackObject.ToObject(kRet - 1, AppDomain, m_kManagedStack));
            }
            Array.Clear(m_kStack);
            m_kManagedStack.Clear();
            return kResult;
        }

        StackObject* Push(StackObject* esp, object obj)
        {
            switch (obj)
            {
                case long l:
                    esp->ObjectType = ObjectTypes.Long;
                    *(long*)&esp->Value = l;
                    return esp + 1;
                case ulong ul:
                    esp->ObjectType = ObjectTypes.Long;
                    *(ulong*)&esp->Value = ul;
                    return esp + 1;
                case float f:
                    esp->ObjectType = ObjectTypes.Float;
                    *(float*)&esp->Value = f;
                    return esp + 1;
                case double d:
                    esp->ObjectType = ObjectTypes.Double;
                    *(double*)&esp->Value = d;
                    return esp + 1;
                case Enum:
                case bool:
                case char:
                case int:
                case uint:
                case short:
                case ushort:
                case byte:
                case sbyte:
                    esp->ObjectType = ObjectTypes.Integer;
                    esp->Value = unchecked((int)Convert.ToInt64(obj));
                    return esp + 1;
                default:
                    return PushObject(esp, m_kManagedStack, obj);
            }
        }
    }
}

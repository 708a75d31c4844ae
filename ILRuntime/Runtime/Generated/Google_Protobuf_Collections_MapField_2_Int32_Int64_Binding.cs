using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    /// <summary>
    /// The MapField&lt;int, long&gt; redirections that Register names beside the others: TryGetValue
    /// and the indexer setter.
    /// </summary>
    partial class Google_Protobuf_Collections_MapField_2_Int32_Int64_Binding
    {
        /// <summary>
        /// Stack layout is instance, key, out value. The out slot refers to the caller's slot,
        /// which receives the value as a Long; the instance slot receives the bool result.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* TryGetValue_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            ILRuntime.Runtime.Stack.StackObject* ptr_of_value = ILRuntime.Runtime.Intepreter.ILIntepreter.ResolveReference(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            System.Int32 @key = ptr_of_this_method->Value;

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);
            Google.Protobuf.Collections.MapField<int, long> instance_of_this_method = (Google.Protobuf.Collections.MapField<int, long>)typeof(Google.Protobuf.Collections.MapField<int, long>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            System.Int64 @value;
            var result_of_this_method = instance_of_this_method.TryGetValue(@key, out @value);

            ptr_of_value->ObjectType = ObjectTypes.Long;
            *(long*)&ptr_of_value->Value = @value;

            // A bool is stored inline as an Integer, 1 for true.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// Stack layout is instance, key, value. The setter is void, so the stack drops by three.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* set_Item_2(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            System.Int64 @value = *(long*)&ptr_of_this_method->Value;

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            System.Int32 @key = ptr_of_this_method->Value;

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);
            Google.Protobuf.Collections.MapField<int, long> instance_of_this_method = (Google.Protobuf.Collections.MapField<int, long>)typeof(Google.Protobuf.Collections.MapField<int, long>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method[@key] = @value;

            return __ret;
        }
    }
}

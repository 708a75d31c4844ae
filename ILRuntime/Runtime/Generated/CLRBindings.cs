/*
 * Connects interpreted script code to the Protobuf map types `MapField<int,int>.Codec`,
 * `MapField<int,long>`, its `Codec`, and `MapField<int,string>`, so script calls to them run as
 * direct native calls instead of through reflection. Each `Register` looks up the real
 * constructors and methods by name and exact parameter types, then hands the interpreter a
 * matching static stub. Every stub has the same shape. It reads the arguments from the
 * interpreter's evaluation stack from the top down, converts and frees each slot, calls the real
 * member, and writes any result back at the slot where the call's operands began. The pointer it
 * returns becomes the new stack top.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    /// <summary>
    /// Binding for the nested `Codec` of `MapField&lt;int,int&gt;`. Only its three-argument
    /// constructor is redirected, so script code that builds this codec avoids reflection.
    /// </summary>
    class Google_Protobuf_Collections_MapField_2_Int32_Int32_Binding_Codec_Binding
    {
        /// <summary>
        /// Must run against the same `AppDomain` that executes the scripts before any script
        /// constructs this codec, or the call is not redirected.
        /// </summary>
        public static unsafe void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // `DeclaredOnly` limits the lookup to members declared on the codec type itself.
            // `NonPublic` lets a non-public constructor be found too. The trailing double
            // semicolon is only an empty statement.
            BindingFlags flag = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance | BindingFlags.DeclaredOnly; ;
            MethodBase method;
            Type[] args;
            Type type = typeof(Google.Protobuf.Collections.MapField<int, int>.Codec);
            // The parameter types must match the constructor exactly (key codec, value codec, then
            // tag), or `GetConstructor` finds nothing.
            args = new Type[]{typeof(Google.Protobuf.FieldCodec<System.Int32>), typeof(Google.Protobuf.FieldCodec<System.Int32>), typeof(System.UInt32)};
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);

        }
        /// <summary>
        /// On entry, `__esp` points one past the three constructor arguments. The tag is on top,
        /// the value codec below it, and the key codec deepest. The new codec replaces them all,
        /// starting at the deepest slot.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* Ctor_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Three slots back is where the first argument sits, so the constructed object is
            // written there and the argument slots are consumed.
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method_arg4 = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            // The tag is a primitive and is read straight from the slot's `Value` field, with no
            // object conversion and no `Free`.
            System.UInt32 @tagWriter = (uint)ptr_of_this_method_arg4->Value;

            ptr_of_this_method_arg4 = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            // `ToObject` fetches the object the slot refers to in `__mStack`. `CheckCLRTypes`
            // adapts it to the declared CLR type so the cast can succeed.
            Google.Protobuf.FieldCodec<System.Int32> @valueCodec = (Google.Protobuf.FieldCodec<System.Int32>)typeof(Google.Protobuf.FieldCodec<System.Int32>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method_arg4, __domain, __mStack));
            // Each object slot is released right after its value is taken, so later pushes can
            // reuse its `__mStack` entry.
            __intp.Free(ptr_of_this_method_arg4);

            ptr_of_this_method_arg4 = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);
            // The first declared parameter is deepest on the stack, so it is read last.
            Google.Protobuf.FieldCodec<System.Int32> @keyCodec = (Google.Protobuf.FieldCodec<System.Int32>)typeof(Google.Protobuf.FieldCodec<System.Int32>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method_arg4, __domain, __mStack));
            __intp.Free(ptr_of_this_method_arg4);


            // Arguments are passed in declared order (key, value, tag) even though they were
            // popped in reverse.
            var result_of_this_method = new Google.Protobuf.Collections.MapField<int, int>.Codec(keyCodec, valueCodec, @tagWriter);

            // `PushObject` stores the result in the slot at `ptr_of_this_method` and returns the
            // pointer past it, which the interpreter treats as the new stack top.
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(ptr_of_this_method, __mStack, result_of_this_method);
        }


    }
    partial class Google_Protobuf_Collections_MapField_2_Int32_Int64_Binding
    {
        /// <summary>
        /// Redirects the constructor and six instance members of `MapField&lt;int,long&gt;`:
        /// lookup, enumeration, indexer set, and the three wire-format calls. Each stub pairs with
        /// a parameter list given here.
        /// </summary>
        public static unsafe void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance | BindingFlags.DeclaredOnly; ;
            MethodBase method;
            Type[] args;
            Type type = typeof(Google.Protobuf.Collections.MapField<int, long>);
            // `TryGetValue` declares its second parameter as `out long`, so the lookup needs the
            // by-ref type. A plain `long` would not match the signature.
            args = new Type[]{typeof(System.Int32), typeof(System.Int64).MakeByRefType()};
            method = type.GetMethod("TryGetValue", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, TryGetValue_0);
            args = new Type[]{};
            method = type.GetMethod("GetEnumerator", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetEnumerator_1);
            args = new Type[]{typeof(System.Int32), typeof(System.Int64)};
            // `set_Item` is the compiler name for the indexer's setter, so this redirects
            // `map[key] = value` in script code.
            method = type.GetMethod("set_Item", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, set_Item_2);
            args = new Type[]{typeof(Google.Protobuf.CodedOutputStream), typeof(Google.Protobuf.Collections.MapField<int, long>.Codec)};
            method = type.GetMethod("WriteTo", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, WriteTo_3);
            args = new Type[]{typeof(Google.Protobuf.Collections.MapField<int, long>.Codec)};
            method = type.GetMethod("CalculateSize", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, CalculateSize_4);
            args = new Type[]{typeof(Google.Protobuf.CodedInputStream), typeof(Google.Protobuf.Collections.MapField<int, long>.Codec)};
            method = type.GetMethod("AddEntriesFrom", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, AddEntriesFrom_5);
            args = new Type[]{};
            // With an empty argument list, `GetConstructor` selects the parameterless constructor.
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);

        }

        /// <summary>
        /// An instance call with no arguments, so only the `this` slot is on the stack. The
        /// enumerator is written back into that same slot.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* GetEnumerator_1(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            // The return slot is the instance slot itself, one below `__esp`.
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);


            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            Google.Protobuf.Collections.MapField<int, long> instance_of_this_method = (Google.Protobuf.Collections.MapField<int, long>)typeof(Google.Protobuf.Collections.MapField<int, long>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);


            var result_of_this_method = instance_of_this_method.GetEnumerator();
            object obj_result_of_this_method = result_of_this_method;
            // If the enumerator is a cross-binding adaptor wrapping a script object, the wrapped
            // script instance is pushed instead. That way interpreted code sees its own object
            // rather than the native adaptor.
            if(obj_result_of_this_method is CrossBindingAdaptorType)
            {    
                return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, ((CrossBindingAdaptorType)obj_result_of_this_method).ILInstance);
            }
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Stack layout, top down: codec, output stream, then the map instance. The call returns
        /// nothing, so all three slots are dropped.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* WriteTo_3(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            // Three slots (this plus two arguments) are consumed, so after the call the stack top
            // falls back to where the instance was.
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);

            // The last parameter, the codec, is on top and is taken first.
            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            Google.Protobuf.Collections.MapField<int, long>.Codec codec = (Google.Protobuf.Collections.MapField<int, long>.Codec)typeof(Google.Protobuf.Collections.MapField<int, long>.Codec).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            Google.Protobuf.CodedOutputStream output = (Google.Protobuf.CodedOutputStream)typeof(Google.Protobuf.CodedOutputStream).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);
            // The map instance lies below its arguments and is read after them.
            Google.Protobuf.Collections.MapField<int, long> instance_of_this_method = (Google.Protobuf.Collections.MapField<int, long>)typeof(Google.Protobuf.Collections.MapField<int, long>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);


            instance_of_this_method.WriteTo(output, codec);

            // For a void call the returned pointer is `__ret` itself. No value is written, so the
            // stack simply shrinks by three.
            return __ret;
        }

        /// <summary>
        /// Pops the codec and the instance (two slots) and leaves one integer in the instance's
        /// slot.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CalculateSize_4(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            Google.Protobuf.Collections.MapField<int, long>.Codec codec = (Google.Protobuf.Collections.MapField<int, long>.Codec)typeof(Google.Protobuf.Collections.MapField<int, long>.Codec).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            Google.Protobuf.Collections.MapField<int, long> instance_of_this_method = (Google.Protobuf.Collections.MapField<int, long>)typeof(Google.Protobuf.Collections.MapField<int, long>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);


            var result_of_this_method = instance_of_this_method.CalculateSize(codec);

            // A primitive result is stored inline by tagging the slot as `Integer` and setting
            // `Value`. No `__mStack` entry is used.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            // One slot past `__ret`, so the stack ends with exactly one value. For example, with
            // `__esp` at slot 10, `__ret` is slot 8 and the new top is 9.
            return __ret + 1;
        }

        /// <summary>
        /// Same three-slot layout as `WriteTo_3`, with an input stream in place of the output
        /// stream. It returns nothing.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AddEntriesFrom_5(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            Google.Protobuf.Collections.MapField<int, long>.Codec codec = (Google.Protobuf.Collections.MapField<int, long>.Codec)typeof(Google.Protobuf.Collections.MapField<int, long>.Codec).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            Google.Protobuf.CodedInputStream input = (Google.Protobuf.CodedInputStream)typeof(Google.Protobuf.CodedInputStream).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);
            Google.Protobuf.Collections.MapField<int, long> instance_of_this_method = (Google.Protobuf.Collections.MapField<int, long>)typeof(Google.Protobuf.Collections.MapField<int, long>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);


            // `AddEntriesFrom` reads entries from `input` using `codec` and adds them to this map.
            // Any exception it throws propagates to the interpreter after the slots are already
            // freed.
            instance_of_this_method.AddEntriesFrom(input, codec);

            return __ret;
        }


        /// <summary>
        /// Parameterless constructor. No arguments are on the stack.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* Ctor_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // `Minus` by zero yields `__esp` itself. The new map is pushed at the current top,
            // growing the stack by one slot.
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 0);
            var result_of_this_method = new Google.Protobuf.Collections.MapField<int, long>();

            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(ptr_of_this_method, __mStack, result_of_this_method);
        }


    }
    /// <summary>
    /// Binding for the nested `Codec` of `MapField&lt;int,long&gt;`. It mirrors the `int,int` codec
    /// binding except that the value codec handles `long`.
    /// </summary>
    class Google_Protobuf_Collections_MapField_2_Int32_Int64_Binding_Codec_Binding
    {
        public static unsafe void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance | BindingFlags.DeclaredOnly; ;
            MethodBase method;
            Type[] args;
            Type type = typeof(Google.Protobuf.Collections.MapField<int, long>.Codec);
            // Key codec for `int`, value codec for `long`, and a `uint` tag. The order and types
            // must match the real constructor exactly.
            args = new Type[]{typeof(Google.Protobuf.FieldCodec<System.Int32>), typeof(Google.Protobuf.FieldCodec<System.Int64>), typeof(System.UInt32)};
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);

        }
        /// <summary>
        /// Same stack handling as the `int,int` codec constructor. Three argument slots are read
        /// top down (tag, value codec, key codec), and the new codec takes the deepest slot.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* Ctor_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The result goes where the key codec sat, so all three argument slots are consumed.
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method_arg4 = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            System.UInt32 @tagWriter = (uint)ptr_of_this_method_arg4->Value;

            ptr_of_this_method_arg4 = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            // The value codec's generic argument here is `long`, the only difference from the
            // `int,int` variant.
            Google.Protobuf.FieldCodec<System.Int64> @valueCodec = (Google.Protobuf.FieldCodec<System.Int64>)typeof(Google.Protobuf.FieldCodec<System.Int64>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method_arg4, __domain, __mStack));
            __intp.Free(ptr_of_this_method_arg4);

            ptr_of_this_method_arg4 = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);
            Google.Protobuf.FieldCodec<System.Int32> @keyCodec = (Google.Protobuf.FieldCodec<System.Int32>)typeof(Google.Protobuf.FieldCodec<System.Int32>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method_arg4, __domain, __mStack));
            __intp.Free(ptr_of_this_method_arg4);


            // Arguments are passed in declared order: key codec, value codec, tag.
            var result_of_this_method = new Google.Protobuf.Collections.MapField<int, long>.Codec(keyCodec, valueCodec, @tagWriter);

            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(ptr_of_this_method, __mStack, result_of_this_method);
        }


    }
    /// <summary>
    /// Redirects the constructor and five instance members of `MapField&lt;int,string&gt;`: count,
    /// enumeration, and the three wire-format calls.
    /// </summary>
    class Google_Protobuf_Collections_MapField_2_Int32_String_Binding
    {
        public static unsafe void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance | BindingFlags.DeclaredOnly; ;
            MethodBase method;
            Type[] args;
            Type type = typeof(Google.Protobuf.Collections.MapField<int, string>);
            args = new Type[]{};
            // `get_Count` is the getter behind the `Count` property. It takes no arguments.
            method = type.GetMethod("get_Count", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_Count_0);
            args = new Type[]{};
            method = type.GetMethod("GetEnumerator", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetEnumerator_1);
            args = new Type[]{typeof(Google.Protobuf.CodedOutputStream), typeof(Google.Protobuf.Collections.MapField<int, string>.Codec)};
            method = type.GetMethod("WriteTo", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, WriteTo_2);
            args = new Type[]{typeof(Google.Protobuf.Collections.MapField<int, string>.Codec)};
            method = type.GetMethod("CalculateSize", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, CalculateSize_3);
            args = new Type[]{typeof(Google.Protobuf.CodedInputStream), typeof(Google.Protobuf.Collections.MapField<int, string>.Codec)};
            method = type.GetMethod("AddEntriesFrom", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, AddEntriesFrom_4);
            args = new Type[]{};
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);

        }

        /// <summary>
        /// Replaces the `this` slot with the integer count, so the stack size is unchanged.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* get_Count_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            // The instance slot doubles as the return slot.
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            Google.Protobuf.Collections.MapField<int, string> instance_of_this_method = (Google.Protobuf.Collections.MapField<int, string>)typeof(Google.Protobuf.Collections.MapField<int, string>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // `Count` of an empty map is 0, which is written inline like any other integer.
            var result_of_this_method = instance_of_this_method.Count;

            // The slot is re-tagged as `Integer`, replacing the object reference that was freed
            // above.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Same behaviour as the `int,long` enumerator stub. The `this` slot is replaced by the
        /// enumerator.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* GetEnumerator_1(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);


            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            Google.Protobuf.Collections.MapField<int, string> instance_of_this_method = (Google.Protobuf.Collections.MapField<int, string>)typeof(Google.Protobuf.Collections.MapField<int, string>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);


            var result_of_this_method = instance_of_this_method.GetEnumerator();
            object obj_result_of_this_method = result_of_this_method;
            // Cross-binding adaptors are unwrapped to their script instance before being pushed,
            // and any other result is pushed as is.
            if(obj_result_of_this_method is CrossBindingAdaptorType)
            {    
                return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, ((CrossBindingAdaptorType)obj_result_of_this_method).ILInstance);
            }
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Stack layout, top down: codec, output stream, map instance. All three slots are dropped
        /// and nothing is pushed.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* WriteTo_2(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            // With two arguments plus `this`, the stack falls back three slots.
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            Google.Protobuf.Collections.MapField<int, string>.Codec codec = (Google.Protobuf.Collections.MapField<int, string>.Codec)typeof(Google.Protobuf.Collections.MapField<int, string>.Codec).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            Google.Protobuf.CodedOutputStream output = (Google.Protobuf.CodedOutputStream)typeof(Google.Protobuf.CodedOutputStream).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);
            Google.Protobuf.Collections.MapField<int, string> instance_of_this_method = (Google.Protobuf.Collections.MapField<int, string>)typeof(Google.Protobuf.Collections.MapField<int, string>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);


            // Serialises the map's entries to `output` using `codec`.
            instance_of_this_method.WriteTo(output, codec);

            return __ret;
        }

        /// <summary>
        /// Pops the codec and the instance, then writes the integer result into the instance's old
        /// slot.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CalculateSize_3(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            Google.Protobuf.Collections.MapField<int, string>.Codec codec = (Google.Protobuf.Collections.MapField<int, string>.Codec)typeof(Google.Protobuf.Collections.MapField<int, string>.Codec).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            Google.Protobuf.Collections.MapField<int, string> instance_of_this_method = (Google.Protobuf.Collections.MapField<int, string>)typeof(Google.Protobuf.Collections.MapField<int, string>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);


            // `CalculateSize` returns an int, pushed inline below.
            var result_of_this_method = instance_of_this_method.CalculateSize(codec);

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            // The new top is one past the result. Of the two consumed slots, only the result slot
            // remains.
            return __ret + 1;
        }

        /// <summary>
        /// Three consumed slots, with input stream and codec above the instance. It returns
        /// nothing.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AddEntriesFrom_4(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            Google.Protobuf.Collections.MapField<int, string>.Codec codec = (Google.Protobuf.Collections.MapField<int, string>.Codec)typeof(Google.Protobuf.Collections.MapField<int, string>.Codec).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            Google.Protobuf.CodedInputStream input = (Google.Protobuf.CodedInputStream)typeof(Google.Protobuf.CodedInputStream).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);
            Google.Protobuf.Collections.MapField<int, string> instance_of_this_method = (Google.Protobuf.Collections.MapField<int, string>)typeof(Google.Protobuf.Collections.MapField<int, string>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);


            // Entries read from `input` are added to this map via `codec`. Nothing is pushed
            // afterwards.
            instance_of_this_method.AddEntriesFrom(input, codec);

            return __ret;
        }


        /// <summary>
        /// Constructs an empty `MapField&lt;int,string&gt;` with no arguments on the stack.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* Ctor_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Zero slots back means the new object is written at the current top.
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 0);
            var result_of_this_method = new Google.Protobuf.Collections.MapField<int, string>();

            // The returned pointer is one past the new object, growing the stack by one.
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(ptr_of_this_method, __mStack, result_of_this_method);
        }


    }

}

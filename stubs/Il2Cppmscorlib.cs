// Stand-in for the game's generated Il2Cppmscorlib proxies: Object, ValueType, Type, MethodInfo and the two
// dictionary types, with the members the proxies call and a dictionary's indexer. The game's dictionaries keep
// their entries in a managed store that the runtime in IL2CPP.cs hands on.
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using Il2CppInterop.Runtime;
using Il2CppInterop.Runtime.InteropTypes;
using Il2CppInterop.Runtime.InteropTypes.Arrays;

namespace Il2CppSystem
{
    public class Object : Il2CppObjectBase
    {
        public Object(IntPtr pointer) : base(pointer)
        {
        }
    }

    public class ValueType : Object
    {
        public ValueType(IntPtr pointer) : base(pointer)
        {
        }
    }

    public struct RuntimeTypeHandle
    {
        public IntPtr value;
    }

    public class Type : Object
    {
        static Type()
        {
            Il2CppClassPointerStore<Type>.NativeClassPtr = IL2CPP.GetIl2CppClass("mscorlib.dll", "System", "Type");
        }

        public Type(IntPtr pointer) : base(pointer)
        {
        }

        public RuntimeTypeHandle TypeHandle => new RuntimeTypeHandle { value = IL2CPP.PointerFieldOf(Pointer) };

        public static Type internal_from_handle(IntPtr handle) => new Type(IL2CPP.il2cpp_type_get_object(handle));

        public Type MakeGenericType(Il2CppReferenceArray<Type> typeArguments) =>
            internal_from_handle(IL2CPP.MakeGenericClass(TypeHandle.value, Handles(typeArguments)));

        internal static IntPtr[] Handles(Il2CppReferenceArray<Type> types) =>
            Enumerable.Range(0, types.Length).Select(i => types[i].TypeHandle.value).ToArray();
    }
}

namespace Il2CppSystem.Reflection
{
    public class MethodInfo : Object
    {
        public MethodInfo(IntPtr pointer) : base(pointer)
        {
        }

        public MethodInfo MakeGenericMethod(Il2CppReferenceArray<Type> typeArguments) =>
            new MethodInfo(IL2CPP.il2cpp_method_get_object(IL2CPP.MakeGenericMethod(IL2CPP.il2cpp_method_get_from_reflection(Pointer), Type.Handles(typeArguments)), IntPtr.Zero));
    }
}

namespace Il2CppSystem.Collections.Generic
{
    public class IReadOnlyDictionary<TKey, TValue> : Object
    {
        public IReadOnlyDictionary(IntPtr pointer) : base(pointer)
        {
        }

        /// <summary>
        /// A missing key throws the managed KeyNotFoundException here, where the game's get_Item
        /// throws inside the game and arrives as an Il2CppException.
        /// </summary>
        public unsafe TValue this[TKey key] =>
            Unsafe.Read<TValue>((void*)IL2CPP.il2cpp_object_unbox(IL2CPP.ManagedOf<System.Collections.Generic.Dictionary<TKey, IntPtr>>(Pointer)[key]));
    }

    public class Dictionary<TKey, TValue> : IReadOnlyDictionary<TKey, TValue>
    {
        public Dictionary(IntPtr pointer) : base(pointer)
        {
        }
    }
}

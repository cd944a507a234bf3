// Stand-in for Il2CppInterop.Runtime, which NuGet does not serve: the class pointer store, the exception, the object
// pool, the proxies' base and the arrays, with the members the proxies call and an array's Length and indexer.
// Its IL2CPP class, and the runtime behind it, are in IL2CPP.cs.
using System;
using System.Runtime.CompilerServices;
using Il2CppInterop.Runtime.InteropTypes;
using Il2CppInterop.Runtime.Runtime;

namespace Il2CppInterop.Runtime
{
    public static class Il2CppClassPointerStore<T>
    {
        public static IntPtr NativeClassPtr;

        static Il2CppClassPointerStore()
        {
            RuntimeHelpers.RunClassConstructor(typeof(T).TypeHandle);
            if (NativeClassPtr == IntPtr.Zero && typeof(T).IsEnum)
                NativeClassPtr = IL2CPP.GetEnumClass(typeof(T));
        }
    }

    public class Il2CppException : Exception
    {
        public Il2CppException(IntPtr exception) : base(IL2CPP.Il2CppStringToManaged(IL2CPP.PointerFieldOf(exception)))
        {
        }

        public static void RaiseExceptionIfNecessary(IntPtr returnedException)
        {
            if (returnedException != IntPtr.Zero)
                throw new Il2CppException(returnedException);
        }
    }
}

namespace Il2CppInterop.Runtime.Runtime
{
    public static class Il2CppObjectPool
    {
        /// <summary>
        /// A zero pointer gives a proxy around a null pointer here, where Il2CppInterop gives null;
        /// a new proxy is made on each call.
        /// </summary>
        public static T Get<T>(IntPtr ptr) => (T)Activator.CreateInstance(typeof(T), ptr);
    }
}

namespace Il2CppInterop.Runtime.InteropTypes
{
    public class Il2CppObjectBase
    {
        public IntPtr Pointer { get; }

        public Il2CppObjectBase(IntPtr pointer)
        {
            Pointer = pointer;
        }
    }
}

namespace Il2CppInterop.Runtime.InteropTypes.Arrays
{
    public class Il2CppArrayBase<T> : Il2CppObjectBase
    {
        protected Il2CppArrayBase(IntPtr pointer) : base(pointer)
        {
        }

        public unsafe int Length => (int)*(long*)(Pointer + IL2CPP.ArrayLengthOffset);

        public unsafe T this[int index]
        {
            // Only a getter is given here, where Il2CppInterop's arrays can also be written
            // through the indexer.
            get
            {
                if ((uint)index >= (uint)Length)
                    throw new IndexOutOfRangeException();
                if (typeof(T).IsValueType)
                    return Unsafe.Read<T>((void*)(Pointer + IL2CPP.ArrayDataOffset + index * Unsafe.SizeOf<T>()));
                return Il2CppObjectPool.Get<T>(((IntPtr*)(Pointer + IL2CPP.ArrayDataOffset))[index]);
            }
        }

        public static Il2CppArrayBase<T> WrapNativeGenericArrayPointer(IntPtr pointer) =>
            pointer == IntPtr.Zero ? null : new Il2CppArrayBase<T>(pointer);
    }

    public class Il2CppStructArray<T> : Il2CppArrayBase<T> where T : unmanaged
    {
        public Il2CppStructArray(IntPtr pointer) : base(pointer)
        {
        }
    }

    public class Il2CppReferenceArray<T> : Il2CppArrayBase<T> where T : Il2CppObjectBase
    {
        public Il2CppReferenceArray(T[] arr) : base(IL2CPP.il2cpp_array_new(Il2CppClassPointerStore<T>.NativeClassPtr, (ulong)arr.Length))
        {
            for (int i = 0; i < arr.Length; i++)
                IL2CPP.il2cpp_gc_wbarrier_set_field(Pointer, Pointer + IL2CPP.ArrayDataOffset + i * IntPtr.Size, IL2CPP.Il2CppObjectBaseToPtr(arr[i]));
        }
    }
}

/*
 * Exposes three static generic enum helpers of a native UniGLTF.Utils class (Parse,
 * ParseOrDefault, GetValues) to managed code through the IL2CPP runtime. The static constructor
 * locates the native class and resolves one open generic method per helper by metadata token. Each
 * helper then asks a per-T nested holder for the closed method built for its enum type, packs its
 * arguments as an array of pointers, calls il2cpp_runtime_invoke with no instance, and rethrows
 * any native exception. Value results are unboxed and copied out, while the array result is
 * wrapped.
 */
using Il2CppInterop.Common.Attributes;
using Il2CppInterop.Runtime;
using Il2CppInterop.Runtime.Runtime;
using Il2CppInterop.Runtime.InteropTypes;
using Il2CppInterop.Runtime.InteropTypes.Arrays;
using Il2CppSystem.Reflection;
using UnityEngine;
using System;
using System.Runtime.CompilerServices;

namespace Il2CppUniGLTF.Utils {
    // Namespace: UniGLTF.Utils
    public abstract class CachedEnum : Il2CppSystem.Object {
        /// <summary>
        /// Method info for the open generic Parse; it cannot be invoked as is and only serves as
        /// the source that the nested store closes over a concrete T.
        /// </summary>
        private static readonly IntPtr NativeMethodInfoPtr_Parse_Public_Static_T_String_Boolean_0;

        private static readonly IntPtr NativeMethodInfoPtr_ParseOrDefault_Public_Static_T_String_Boolean_T_0;

        private static readonly IntPtr NativeMethodInfoPtr_GetValues_Public_Static_Il2CppArrayBase_1_T_0;

        /// <summary>
        /// Runs the native class initializer before any method pointer is used, so native static
        /// state exists by the time a helper is invoked.
        /// </summary>
        static CachedEnum() {
            Il2CppClassPointerStore<CachedEnum>.NativeClassPtr = IL2CPP.GetIl2CppClass("UniGLTF.Utils.dll", "UniGLTF.Utils", "CachedEnum");
            IL2CPP.il2cpp_runtime_class_init(Il2CppClassPointerStore<CachedEnum>.NativeClassPtr);
            NativeMethodInfoPtr_Parse_Public_Static_T_String_Boolean_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<CachedEnum>.NativeClassPtr, 100663299);
            NativeMethodInfoPtr_ParseOrDefault_Public_Static_T_String_Boolean_T_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<CachedEnum>.NativeClassPtr, 100663300);
            NativeMethodInfoPtr_GetValues_Public_Static_Il2CppArrayBase_1_T_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<CachedEnum>.NativeClassPtr, 100663301);
        }
        /// <summary>
        /// The static field initializer runs once per closed T on first use, so the reflection
        /// round trip happens once per enum type. Reading the outer class's static field from here
        /// makes the outer static constructor run first, so the open method pointer is already set.
        /// </summary>
        private sealed class MethodInfoStoreGeneric_Parse_Public_Static_T_String_Boolean_0<T> {
            internal static IntPtr Pointer = IL2CPP.il2cpp_method_get_from_reflection(IL2CPP.Il2CppObjectBaseToPtrNotNull(new MethodInfo(IL2CPP.il2cpp_method_get_object(NativeMethodInfoPtr_Parse_Public_Static_T_String_Boolean_0, Il2CppClassPointerStore<CachedEnum>.NativeClassPtr)).MakeGenericMethod(new Il2CppReferenceArray<Il2CppSystem.Type>(new Il2CppSystem.Type[1] { Il2CppSystem.Type.internal_from_handle(IL2CPP.il2cpp_class_get_type(Il2CppClassPointerStore<T>.NativeClassPtr)) }))));
        }

        private sealed class MethodInfoStoreGeneric_ParseOrDefault_Public_Static_T_String_Boolean_T_0<T> {
            internal static IntPtr Pointer = IL2CPP.il2cpp_method_get_from_reflection(IL2CPP.Il2CppObjectBaseToPtrNotNull(new MethodInfo(IL2CPP.il2cpp_method_get_object(NativeMethodInfoPtr_ParseOrDefault_Public_Static_T_String_Boolean_T_0, Il2CppClassPointerStore<CachedEnum>.NativeClassPtr)).MakeGenericMethod(new Il2CppReferenceArray<Il2CppSystem.Type>(new Il2CppSystem.Type[1] { Il2CppSystem.Type.internal_from_handle(IL2CPP.il2cpp_class_get_type(Il2CppClassPointerStore<T>.NativeClassPtr)) }))));
        }

        private sealed class MethodInfoStoreGeneric_GetValues_Public_Static_Il2CppArrayBase_1_T_0<T> {
            internal static IntPtr Pointer = IL2CPP.il2cpp_method_get_from_reflection(IL2CPP.Il2CppObjectBaseToPtrNotNull(new MethodInfo(IL2CPP.il2cpp_method_get_object(NativeMethodInfoPtr_GetValues_Public_Static_Il2CppArrayBase_1_T_0, Il2CppClassPointerStore<CachedEnum>.NativeClassPtr)).MakeGenericMethod(new Il2CppReferenceArray<Il2CppSystem.Type>(new Il2CppSystem.Type[1] { Il2CppSystem.Type.internal_from_handle(IL2CPP.il2cpp_class_get_type(Il2CppClassPointerStore<T>.NativeClassPtr)) }))));
        }

        public static unsafe T Parse<T>(string name, bool ignoreCase) where T : System.Enum, new() {
            // Each slot holds what il2cpp_runtime_invoke expects: an object pointer for the
            // reference-type string and the address of the value for the bool parameter, which
            // stays valid until the call returns.
            IntPtr* ptr = stackalloc IntPtr[2];
            ptr[0] = IL2CPP.ManagedStringToIl2Cpp(name);
            ptr[1] = (IntPtr)(&ignoreCase);
            IntPtr exc = default;
            // The instance pointer is zero because the native method is static.
            IntPtr obj = IL2CPP.il2cpp_runtime_invoke(MethodInfoStoreGeneric_Parse_Public_Static_T_String_Boolean_0<T>.Pointer, IntPtr.Zero, (void**)ptr, ref exc);
            // A native exception is rethrown here before the result pointer is touched, so the
            // unbox below never sees a failed call.
            Il2CppException.RaiseExceptionIfNecessary(exc);
            // The runtime returns a value-type result boxed. Unboxing yields the address of the
            // raw enum value, and Unsafe.Read copies it into a managed T.
            return Unsafe.Read<T>((void*)IL2CPP.il2cpp_object_unbox(obj));
        }

        public static unsafe T ParseOrDefault<T>(string name, bool ignoreCase, T defaultValue) where T : System.Enum, new() {
            IntPtr* ptr = stackalloc IntPtr[3];
            ptr[0] = IL2CPP.ManagedStringToIl2Cpp(name);
            ptr[1] = (IntPtr)(&ignoreCase);
            // The default is passed by the address of this method's own parameter copy, the same
            // way as ignoreCase.
            ptr[2] = (IntPtr)Unsafe.AsPointer(ref defaultValue);
            IntPtr exc = default;
            IntPtr obj = IL2CPP.il2cpp_runtime_invoke(MethodInfoStoreGeneric_ParseOrDefault_Public_Static_T_String_Boolean_T_0<T>.Pointer, IntPtr.Zero, (void**)ptr, ref exc);
            Il2CppException.RaiseExceptionIfNecessary(exc);
            return Unsafe.Read<T>((void*)IL2CPP.il2cpp_object_unbox(obj));
        }

        [CallerCount(7)]
        [CachedScanResults(RefRangeStart = 611594L, RefRangeEnd = 611601L, XrefRangeStart = 611587L, XrefRangeEnd = 611594L, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
        public static unsafe Il2CppArrayBase<T> GetValues<T>() where T : System.Enum, new() {
            IntPtr exc = default;
            // The native method takes no arguments, so the argument array is null.
            IntPtr ptr = IL2CPP.il2cpp_runtime_invoke(MethodInfoStoreGeneric_GetValues_Public_Static_Il2CppArrayBase_1_T_0<T>.Pointer, IntPtr.Zero, null, ref exc);
            Il2CppException.RaiseExceptionIfNecessary(exc);
            // Wraps the returned native array pointer in an array view typed for T.
            return Il2CppArrayBase<T>.WrapNativeGenericArrayPointer(ptr);
        }

        /// <summary>
        /// Wraps an existing native object pointer; it allocates nothing and runs no native
        /// constructor.
        /// </summary>
        public CachedEnum(IntPtr pointer) : base(pointer) {
        }
    }
}

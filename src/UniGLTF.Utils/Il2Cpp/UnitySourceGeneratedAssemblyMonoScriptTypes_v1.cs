/*
 * Exposes a native class and its nested MonoScriptData value type from UniGLTF.Utils.dll. The
 * static constructor finds the class in the empty namespace and resolves two methods by token: a
 * static Get and the parameterless constructor. Get invokes the native method and wraps the
 * returned pointer as a MonoScriptData. MonoScriptData resolves its five fields by name once. Its
 * accessors then find each field at the object pointer plus the field's runtime offset and read or
 * write memory there. Reference fields are stored through the GC write barrier, while the int and
 * bool fields are written in place.
 */
using Il2CppInterop.Common.Attributes;
using Il2CppInterop.Runtime;
using Il2CppInterop.Runtime.Runtime;
using Il2CppInterop.Runtime.InteropTypes.Arrays;
using System;

namespace Il2Cpp {
    public class UnitySourceGeneratedAssemblyMonoScriptTypes_v1 : Il2CppSystem.Object {
        private static readonly IntPtr NativeMethodInfoPtr_Get_Private_Static_MonoScriptData_0;

        private static readonly IntPtr NativeMethodInfoPtr__ctor_Public_Void_0;

        static UnitySourceGeneratedAssemblyMonoScriptTypes_v1() {
            // The namespace argument is empty because the native type sits in the global namespace
            // of the assembly.
            Il2CppClassPointerStore<UnitySourceGeneratedAssemblyMonoScriptTypes_v1>.NativeClassPtr = IL2CPP.GetIl2CppClass("UniGLTF.Utils.dll", "", "UnitySourceGeneratedAssemblyMonoScriptTypes_v1");
            IL2CPP.il2cpp_runtime_class_init(Il2CppClassPointerStore<UnitySourceGeneratedAssemblyMonoScriptTypes_v1>.NativeClassPtr);
            NativeMethodInfoPtr_Get_Private_Static_MonoScriptData_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<UnitySourceGeneratedAssemblyMonoScriptTypes_v1>.NativeClassPtr, 100663297);
            NativeMethodInfoPtr__ctor_Public_Void_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<UnitySourceGeneratedAssemblyMonoScriptTypes_v1>.NativeClassPtr, 100663298);
        }

        [CallerCount(0)]
        [CachedScanResults(RefRangeStart = 0L, RefRangeEnd = 0L, XrefRangeStart = 611542L, XrefRangeEnd = 611555L, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
        public static unsafe MonoScriptData Get() {
            IntPtr exc = default;
            // No instance and no arguments are passed because the native Get is static and
            // parameterless.
            IntPtr ptr = IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_Get_Private_Static_MonoScriptData_0, IntPtr.Zero, null, ref exc);
            Il2CppException.RaiseExceptionIfNecessary(exc);
            // The runtime returns the struct boxed. The wrapper treats that boxed object as its
            // pointer, so the field accessors below work against it.
            return new MonoScriptData(ptr);
        }
        /// <summary>
        /// Each accessor computes its field address from the wrapper's object pointer plus
        /// il2cpp_field_get_offset, so the struct layout is never hard-coded here.
        /// </summary>
        public sealed class MonoScriptData : Il2CppSystem.ValueType {
            /// <summary>
            /// Field infos resolved once in the static constructor; the offset is queried from them
            /// on every access.
            /// </summary>
            private static readonly IntPtr NativeFieldInfoPtr_FilePathsData;

            private static readonly IntPtr NativeFieldInfoPtr_TypesData;

            private static readonly IntPtr NativeFieldInfoPtr_TotalTypes;

            private static readonly IntPtr NativeFieldInfoPtr_TotalFiles;

            private static readonly IntPtr NativeFieldInfoPtr_IsEditorOnly;

            public unsafe Il2CppStructArray<byte> FilePathsData {
                get {
                    // Reads the pointer-sized reference stored in the field; zero becomes null,
                    // and any other value becomes a pooled byte-array wrapper.
                    IntPtr intPtr = *(IntPtr*)((byte*)IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr_FilePathsData));
                    Il2CppStructArray<byte> result;
                    if (intPtr == IntPtr.Zero) {
                        result = null;
                    } else {
                        result = Il2CppObjectPool.Get<Il2CppStructArray<byte>>(intPtr);
                    }
                    return result;
                }
                set {
                    IntPtr intPtr = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
                    // The store goes through il2cpp_gc_wbarrier_set_field so the garbage collector
                    // records the new reference; a raw pointer write into the object would skip
                    // that bookkeeping.
                    IL2CPP.il2cpp_gc_wbarrier_set_field(intPtr, (IntPtr)((byte*)intPtr + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr_FilePathsData)), IL2CPP.Il2CppObjectBaseToPtr(value));
                }
            }

            public unsafe Il2CppStructArray<byte> TypesData {
                get {
                    IntPtr intPtr = *(IntPtr*)((byte*)IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr_TypesData));
                    Il2CppStructArray<byte> result;
                    if (intPtr == IntPtr.Zero) {
                        result = null;
                    } else {
                        result = Il2CppObjectPool.Get<Il2CppStructArray<byte>>(intPtr);
                    }
                    return result;
                }
                set {
                    IntPtr intPtr = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
                    // Same write-barrier store as FilePathsData, applied to the TypesData slot.
                    IL2CPP.il2cpp_gc_wbarrier_set_field(intPtr, (IntPtr)((byte*)intPtr + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr_TypesData)), IL2CPP.Il2CppObjectBaseToPtr(value));
                }
            }

            public unsafe int TotalTypes {
                get {
                    // A plain int is not a GC reference, so both get and set touch the memory
                    // directly with no barrier or pooling.
                    return *(int*)((byte*)IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr_TotalTypes));
                }
                set => *(int*)((byte*)IL2CPP.Il2CppObjectBaseToPtrNotNull(this) +
                               (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr_TotalTypes)) = value;
            }

            public unsafe int TotalFiles {
                get {
                    return *(int*)((byte*)IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr_TotalFiles));
                }
                set => *(int*)((byte*)IL2CPP.Il2CppObjectBaseToPtrNotNull(this) +
                               (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr_TotalFiles)) = value;
            }

            public unsafe bool IsEditorOnly {
                get {
                    // The bool field is read and written as a single byte at its offset.
                    return *(bool*)((byte*)IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr_IsEditorOnly));
                }
                set => *(bool*)((byte*)IL2CPP.Il2CppObjectBaseToPtrNotNull(this) +
                                (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr_IsEditorOnly)) = value;
            }

            static MonoScriptData() {
                // The nested type is found through the parent's class pointer. Touching the
                // parent's store here runs the parent static constructor first, so that pointer is
                // set.
                Il2CppClassPointerStore<MonoScriptData>.NativeClassPtr = IL2CPP.GetIl2CppNestedType(Il2CppClassPointerStore<UnitySourceGeneratedAssemblyMonoScriptTypes_v1>.NativeClassPtr, "MonoScriptData");
                IL2CPP.il2cpp_runtime_class_init(Il2CppClassPointerStore<MonoScriptData>.NativeClassPtr);
                NativeFieldInfoPtr_FilePathsData = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<MonoScriptData>.NativeClassPtr, "FilePathsData");
                NativeFieldInfoPtr_TypesData = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<MonoScriptData>.NativeClassPtr, "TypesData");
                NativeFieldInfoPtr_TotalTypes = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<MonoScriptData>.NativeClassPtr, "TotalTypes");
                NativeFieldInfoPtr_TotalFiles = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<MonoScriptData>.NativeClassPtr, "TotalFiles");
                NativeFieldInfoPtr_IsEditorOnly = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<MonoScriptData>.NativeClassPtr, "IsEditorOnly");
            }

            /// <summary>
            /// Wraps an existing native object, such as the boxed value returned by Get.
            /// </summary>
            public MonoScriptData(IntPtr pointer) : base(pointer) {
            }
            /// <summary>
            /// Allocates a fresh native object of this type for the wrapper to point at.
            /// </summary>
            public MonoScriptData() : base(IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<MonoScriptData>.NativeClassPtr)) {
            }
        }

        [CallerCount(2314)]
        [CachedScanResults(RefRangeStart = 14L, RefRangeEnd = 2328L, XrefRangeStart = 14L, XrefRangeEnd = 2328L, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
        public unsafe UnitySourceGeneratedAssemblyMonoScriptTypes_v1() : this(IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<UnitySourceGeneratedAssemblyMonoScriptTypes_v1>.NativeClassPtr)) {
            IntPtr exc = default;
            IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr__ctor_Public_Void_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, ref exc);
            Il2CppException.RaiseExceptionIfNecessary(exc);
        }
        /// <summary>
        /// Wraps an already existing native instance without allocating or running the native
        /// constructor.
        /// </summary>
        public UnitySourceGeneratedAssemblyMonoScriptTypes_v1(IntPtr pointer) : base(pointer) {
        }
    }
}

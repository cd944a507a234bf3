/*
 * Exposes the native generic CachedEnumType<T> for one enum type T. The static constructor builds
 * the closed native class for T. It then resolves three static backing fields by name and four
 * static methods by token on that closed class. A generic class keeps separate statics for each T,
 * so every enum type gets its own pointer set. The backing-field properties read and write the
 * native static slots directly and skip the native getters. Map, IgnoreCaseMap, Values and
 * CreateStringEnumMap instead invoke native code. Every dictionary result maps a zero pointer to
 * null and any other pointer to a wrapper from Il2CppObjectPool.
 */
using Il2CppInterop.Common.Attributes;
using Il2CppInterop.Runtime;
using Il2CppInterop.Runtime.Runtime;
using Il2CppInterop.Runtime.InteropTypes;
using Il2CppInterop.Runtime.InteropTypes.Arrays;
using Il2CppSystem.Collections.Generic;
using Il2CppSystem.Reflection;
using UnityEngine;
using System;

namespace Il2CppUniGLTF.Utils {
    // Namespace: UniGLTF.Utils
    public abstract class CachedEnumType<T> : Il2CppSystem.Object where T : System.Enum, new() {
        /// <summary>
        /// Field infos for the static backing storage of the native Map, IgnoreCaseMap and Values
        /// properties, resolved by their field names in the static constructor.
        /// </summary>
        private static readonly IntPtr NativeFieldInfoPtr__Map_k__BackingField;

        private static readonly IntPtr NativeFieldInfoPtr__IgnoreCaseMap_k__BackingField;

        private static readonly IntPtr NativeFieldInfoPtr__Values_k__BackingField;

        /// <summary>
        /// Method infos for the native property getters and for CreateStringEnumMap. They are
        /// resolved against the closed class for T, so they are invokable without further
        /// instantiation.
        /// </summary>
        private static readonly IntPtr NativeMethodInfoPtr_get_Map_Public_Static_get_IReadOnlyDictionary_2_String_T_0;

        private static readonly IntPtr NativeMethodInfoPtr_get_IgnoreCaseMap_Public_Static_get_IReadOnlyDictionary_2_String_T_0;

        private static readonly IntPtr NativeMethodInfoPtr_get_Values_Public_Static_get_Il2CppArrayBase_1_T_0;

        private static readonly IntPtr NativeMethodInfoPtr_CreateStringEnumMap_Private_Static_Dictionary_2_String_T_Boolean_0;

        /// <summary>
        /// Reads the static slot straight into ptr without running the native Map getter, so any
        /// work that getter performs on access is skipped. An empty slot comes back as null.
        /// </summary>
        public static unsafe IReadOnlyDictionary<string, T> _Map_k__BackingField {
            get {
                IntPtr ptr;
                IL2CPP.il2cpp_field_static_get_value(NativeFieldInfoPtr__Map_k__BackingField, &ptr);
                IReadOnlyDictionary<string, T> result;
                if (ptr == IntPtr.Zero) {
                    result = null;
                } else {
                    result = Il2CppObjectPool.Get<IReadOnlyDictionary<string, T>>(ptr);
                }
                return result;
            }
            // Stores the wrapped object's native pointer into the static slot, replacing whatever
            // the native Map getter would later find there.
            set => IL2CPP.il2cpp_field_static_set_value(NativeFieldInfoPtr__Map_k__BackingField, (void*)IL2CPP.Il2CppObjectBaseToPtr(value));
        }

        public static unsafe IReadOnlyDictionary<string, T> _IgnoreCaseMap_k__BackingField {
            get {
                IntPtr ptr;
                IL2CPP.il2cpp_field_static_get_value(NativeFieldInfoPtr__IgnoreCaseMap_k__BackingField, &ptr);
                IReadOnlyDictionary<string, T> result;
                if (ptr == IntPtr.Zero) {
                    result = null;
                } else {
                    result = Il2CppObjectPool.Get<IReadOnlyDictionary<string, T>>(ptr);
                }
                return result;
            }
            set => IL2CPP.il2cpp_field_static_set_value(NativeFieldInfoPtr__IgnoreCaseMap_k__BackingField, (void*)IL2CPP.Il2CppObjectBaseToPtr(value));
        }

        /// <summary>
        /// Unlike the dictionary accessors, the raw slot pointer is handed straight to
        /// WrapNativeGenericArrayPointer, which chooses the array wrapper suited to T.
        /// </summary>
        public static unsafe Il2CppArrayBase<T> _Values_k__BackingField {
            get {
                IntPtr ptr;
                IL2CPP.il2cpp_field_static_get_value(NativeFieldInfoPtr__Values_k__BackingField, &ptr);
                return Il2CppArrayBase<T>.WrapNativeGenericArrayPointer(ptr);
            }
            set => IL2CPP.il2cpp_field_static_set_value(NativeFieldInfoPtr__Values_k__BackingField, (void*)IL2CPP.Il2CppObjectBaseToPtr(value));
        }

        /// <summary>
        /// Calls the native static getter with no instance and no arguments, so whatever logic it
        /// applies before returning the map runs in native code.
        /// </summary>
        public static unsafe IReadOnlyDictionary<string, T> Map {
            [CallerCount(70)]
            [CachedScanResults(RefRangeStart = 611605L, RefRangeEnd = 611675L, XrefRangeStart = 611601L, XrefRangeEnd = 611605L, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
            get {
                IntPtr exc = default;
                // The method pointer is already closed over T, so no per-call generic
                // instantiation is needed here, unlike the helpers in CachedEnum.
                IntPtr ptr = IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_get_Map_Public_Static_get_IReadOnlyDictionary_2_String_T_0, IntPtr.Zero, null, ref exc);
                Il2CppException.RaiseExceptionIfNecessary(exc);
                IReadOnlyDictionary<string, T> result;
                if (ptr == IntPtr.Zero) {
                    result = null;
                } else {
                    result = Il2CppObjectPool.Get<IReadOnlyDictionary<string, T>>(ptr);
                }
                return result;
            }
        }

        /// <summary>
        /// Same call pattern as Map, targeting the native getter of the case-insensitive map.
        /// </summary>
        public static unsafe IReadOnlyDictionary<string, T> IgnoreCaseMap {
            [CallerCount(0)]
            [CachedScanResults(RefRangeStart = 0L, RefRangeEnd = 0L, XrefRangeStart = 611675L, XrefRangeEnd = 611679L, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
            get {
                IntPtr exc = default;
                IntPtr ptr = IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_get_IgnoreCaseMap_Public_Static_get_IReadOnlyDictionary_2_String_T_0, IntPtr.Zero, null, ref exc);
                Il2CppException.RaiseExceptionIfNecessary(exc);
                IReadOnlyDictionary<string, T> result;
                if (ptr == IntPtr.Zero) {
                    result = null;
                } else {
                    result = Il2CppObjectPool.Get<IReadOnlyDictionary<string, T>>(ptr);
                }
                return result;
            }
        }

        /// <summary>
        /// Same call pattern, returning the native getter's array wrapped as a T array view.
        /// </summary>
        public static unsafe Il2CppArrayBase<T> Values {
            [CallerCount(0)]
            [CachedScanResults(RefRangeStart = 0L, RefRangeEnd = 0L, XrefRangeStart = 611679L, XrefRangeEnd = 611683L, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
            get {
                IntPtr exc = default;
                IntPtr ptr = IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_get_Values_Public_Static_get_Il2CppArrayBase_1_T_0, IntPtr.Zero, null, ref exc);
                Il2CppException.RaiseExceptionIfNecessary(exc);
                return Il2CppArrayBase<T>.WrapNativeGenericArrayPointer(ptr);
            }
        }

        /// <summary>
        /// Invokes the native static method directly with a single bool argument and returns a new
        /// wrapper around the resulting dictionary, or null when the native call returns a zero
        /// pointer.
        /// </summary>
        public static unsafe Dictionary<string, T> CreateStringEnumMap(bool ignoreCase) {
            IntPtr* ptr = stackalloc IntPtr[1];
            // The bool is passed by the address of the parameter, which stays valid for the
            // duration of the call.
            ptr[0] = (IntPtr)(&ignoreCase);
            IntPtr exc = default;
            IntPtr obj = IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_CreateStringEnumMap_Private_Static_Dictionary_2_String_T_Boolean_0, IntPtr.Zero, (void**)ptr, ref exc);
            Il2CppException.RaiseExceptionIfNecessary(exc);
            Dictionary<string, T> result;
            if (obj == IntPtr.Zero) {
                result = null;
            } else {
                result = Il2CppObjectPool.Get<Dictionary<string, T>>(obj);
            }
            return result;
        }

        /// <summary>
        /// Looks up the open native class by its arity-suffixed name and closes it over T using the
        /// class pointer registered for T. The type handle of the closed type then becomes this
        /// wrapper's class pointer. T's class pointer must already be registered for the lookup to
        /// produce the right instantiation.
        /// </summary>
        static CachedEnumType() {
            Il2CppClassPointerStore<CachedEnumType<T>>.NativeClassPtr = IL2CPP.il2cpp_class_from_type(Il2CppSystem.Type.internal_from_handle(IL2CPP.il2cpp_class_get_type(IL2CPP.GetIl2CppClass("UniGLTF.Utils.dll", "UniGLTF.Utils", "CachedEnumType`1"))).MakeGenericType(new Il2CppReferenceArray<Il2CppSystem.Type>(new Il2CppSystem.Type[1] { Il2CppSystem.Type.internal_from_handle(IL2CPP.il2cpp_class_get_type(Il2CppClassPointerStore<T>.NativeClassPtr)) })).TypeHandle.value);
            // Runs the closed class's native static initializer before any field or method pointer
            // is resolved or used.
            IL2CPP.il2cpp_runtime_class_init(Il2CppClassPointerStore<CachedEnumType<T>>.NativeClassPtr);
            // Fields and methods are resolved on the closed class, so the offsets and method infos
            // belong to this T's instantiation and not to the open definition.
            NativeFieldInfoPtr__Map_k__BackingField = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<CachedEnumType<T>>.NativeClassPtr, "<Map>k__BackingField");
            NativeFieldInfoPtr__IgnoreCaseMap_k__BackingField = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<CachedEnumType<T>>.NativeClassPtr, "<IgnoreCaseMap>k__BackingField");
            NativeFieldInfoPtr__Values_k__BackingField = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<CachedEnumType<T>>.NativeClassPtr, "<Values>k__BackingField");
            NativeMethodInfoPtr_get_Map_Public_Static_get_IReadOnlyDictionary_2_String_T_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<CachedEnumType<T>>.NativeClassPtr, 100663302);
            NativeMethodInfoPtr_get_IgnoreCaseMap_Public_Static_get_IReadOnlyDictionary_2_String_T_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<CachedEnumType<T>>.NativeClassPtr, 100663303);
            NativeMethodInfoPtr_get_Values_Public_Static_get_Il2CppArrayBase_1_T_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<CachedEnumType<T>>.NativeClassPtr, 100663304);
            NativeMethodInfoPtr_CreateStringEnumMap_Private_Static_Dictionary_2_String_T_Boolean_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<CachedEnumType<T>>.NativeClassPtr, 100663305);
        }
        /// <summary>
        /// Wraps an existing native instance; the class is abstract, so this is reached only
        /// through derived wrappers.
        /// </summary>
        public CachedEnumType(IntPtr pointer) : base(pointer) {
        }
    }
}

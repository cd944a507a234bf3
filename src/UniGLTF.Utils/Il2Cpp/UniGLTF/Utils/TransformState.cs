/*
 * Mirrors a native value type from UniGLTF.Utils.dll that holds a transform's world and local
 * position, world and local rotation, and local scale. The static constructor resolves the native
 * class, the five backing-field handles and the getter and constructor handles once. Managed
 * constructors hand argument pointers to the runtime, which runs the native constructor on this
 * struct's own memory. The properties call the native getters instead of reading the fields,
 * copying each result out of the boxed object the runtime returns. Because native code reads and
 * writes this memory directly, the explicit offsets must match the native layout.
 */
using Il2CppInterop.Runtime;
using Il2CppInterop.Runtime.InteropTypes;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using UnityEngine;

namespace Il2CppUniGLTF.Utils
{
    /// <summary>
    /// Offsets follow a packed run of 12-byte Vector3 and 16-byte Quaternion fields: 0, 12, 24, 40,
    /// 56, for 68 bytes in all.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    public struct TransformState
    {
        private static readonly IntPtr NativeFieldInfoPtr__Position_k__BackingField;

        private static readonly IntPtr NativeFieldInfoPtr__LocalPosition_k__BackingField;

        private static readonly IntPtr NativeFieldInfoPtr__Rotation_k__BackingField;

        private static readonly IntPtr NativeFieldInfoPtr__LocalRotation_k__BackingField;

        private static readonly IntPtr NativeFieldInfoPtr__LocalScale_k__BackingField;

        private static readonly IntPtr NativeMethodInfoPtr_get_Position_Public_get_Vector3_0;

        private static readonly IntPtr NativeMethodInfoPtr_get_LocalPosition_Public_get_Vector3_0;

        private static readonly IntPtr NativeMethodInfoPtr_get_Rotation_Public_get_Quaternion_0;

        private static readonly IntPtr NativeMethodInfoPtr_get_LocalRotation_Public_get_Quaternion_0;

        private static readonly IntPtr NativeMethodInfoPtr_get_LocalScale_Public_get_Vector3_0;

        private static readonly IntPtr NativeMethodInfoPtr__ctor_Public_Void_Vector3_Vector3_Quaternion_Quaternion_Vector3_0;

        private static readonly IntPtr NativeMethodInfoPtr__ctor_Public_Void_Transform_0;

        /// <summary>
        /// Storage the native constructor fills; readonly here, so managed code only reads it,
        /// while the properties go through the runtime instead.
        /// </summary>
        [FieldOffset(0)]
        public readonly Vector3 _Position_k__BackingField;

        [FieldOffset(12)]
        public readonly Vector3 _LocalPosition_k__BackingField;

        [FieldOffset(24)]
        public readonly Quaternion _Rotation_k__BackingField;

        /// <summary>
        /// 24 plus the 16-byte Rotation gives 40; 40 plus another 16 gives 56 for LocalScale.
        /// </summary>
        [FieldOffset(40)]
        public readonly Quaternion _LocalRotation_k__BackingField;

        [FieldOffset(56)]
        public readonly Vector3 _LocalScale_k__BackingField;

        /// <summary>
        /// Field handles are looked up by the backing-field names the runtime uses for
        /// auto-properties, which must match exactly; methods are looked up by metadata token.
        /// </summary>
        static TransformState()
        {
            Il2CppClassPointerStore<TransformState>.NativeClassPtr = IL2CPP.GetIl2CppClass("UniGLTF.Utils.dll", "UniGLTF.Utils", "TransformState");
            IL2CPP.il2cpp_runtime_class_init(Il2CppClassPointerStore<TransformState>.NativeClassPtr);
            TransformState.NativeFieldInfoPtr__Position_k__BackingField = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<TransformState>.NativeClassPtr, "<Position>k__BackingField");
            TransformState.NativeFieldInfoPtr__LocalPosition_k__BackingField = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<TransformState>.NativeClassPtr, "<LocalPosition>k__BackingField");
            TransformState.NativeFieldInfoPtr__Rotation_k__BackingField = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<TransformState>.NativeClassPtr, "<Rotation>k__BackingField");
            TransformState.NativeFieldInfoPtr__LocalRotation_k__BackingField = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<TransformState>.NativeClassPtr, "<LocalRotation>k__BackingField");
            TransformState.NativeFieldInfoPtr__LocalScale_k__BackingField = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<TransformState>.NativeClassPtr, "<LocalScale>k__BackingField");
            TransformState.NativeMethodInfoPtr_get_Position_Public_get_Vector3_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<TransformState>.NativeClassPtr, 100663311);
            TransformState.NativeMethodInfoPtr_get_LocalPosition_Public_get_Vector3_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<TransformState>.NativeClassPtr, 100663312);
            TransformState.NativeMethodInfoPtr_get_Rotation_Public_get_Quaternion_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<TransformState>.NativeClassPtr, 100663313);
            TransformState.NativeMethodInfoPtr_get_LocalRotation_Public_get_Quaternion_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<TransformState>.NativeClassPtr, 100663314);
            TransformState.NativeMethodInfoPtr_get_LocalScale_Public_get_Vector3_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<TransformState>.NativeClassPtr, 100663315);
            TransformState.NativeMethodInfoPtr__ctor_Public_Void_Vector3_Vector3_Quaternion_Quaternion_Vector3_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<TransformState>.NativeClassPtr, 100663316);
            TransformState.NativeMethodInfoPtr__ctor_Public_Void_Transform_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<TransformState>.NativeClassPtr, 100663317);
        }

        /// <summary>
        /// Passes no arguments, only the pointer to this struct as the instance, so the native
        /// getter reads the values this struct currently holds.
        /// </summary>
        public unsafe Vector3 Position
        {
            get
            {
                IntPtr exc = default;
                IntPtr obj = IL2CPP.il2cpp_runtime_invoke(TransformState.NativeMethodInfoPtr_get_Position_Public_get_Vector3_0, (IntPtr)Unsafe.AsPointer(ref this), null, ref exc);
                Il2CppException.RaiseExceptionIfNecessary(exc);
                // The runtime returns the value-type result boxed; unbox yields a pointer to its
                // data, and dereferencing copies the Vector3 out.
                return *(Vector3*)IL2CPP.il2cpp_object_unbox(obj);
            }
        }

        public unsafe Vector3 LocalPosition
        {
            get
            {
                IntPtr exc = default;
                IntPtr obj = IL2CPP.il2cpp_runtime_invoke(TransformState.NativeMethodInfoPtr_get_LocalPosition_Public_get_Vector3_0, (IntPtr)Unsafe.AsPointer(ref this), null, ref exc);
                Il2CppException.RaiseExceptionIfNecessary(exc);
                return *(Vector3*)IL2CPP.il2cpp_object_unbox(obj);
            }
        }

        /// <summary>
        /// Same call-and-unbox pattern as Position, reading 16 bytes as a Quaternion rather than 12
        /// as a Vector3.
        /// </summary>
        public unsafe Quaternion Rotation
        {
            get
            {
                IntPtr exc = default;
                IntPtr obj = IL2CPP.il2cpp_runtime_invoke(TransformState.NativeMethodInfoPtr_get_Rotation_Public_get_Quaternion_0, (IntPtr)Unsafe.AsPointer(ref this), null, ref exc);
                Il2CppException.RaiseExceptionIfNecessary(exc);
                return *(Quaternion*)IL2CPP.il2cpp_object_unbox(obj);
            }
        }

        public unsafe Quaternion LocalRotation
        {
            get
            {
                IntPtr exc = default;
                IntPtr obj = IL2CPP.il2cpp_runtime_invoke(TransformState.NativeMethodInfoPtr_get_LocalRotation_Public_get_Quaternion_0, (IntPtr)Unsafe.AsPointer(ref this), null, ref exc);
                Il2CppException.RaiseExceptionIfNecessary(exc);
                return *(Quaternion*)IL2CPP.il2cpp_object_unbox(obj);
            }
        }

        /// <summary>
        /// Only local scale is exposed; this struct carries no world scale.
        /// </summary>
        public unsafe Vector3 LocalScale
        {
            get
            {
                IntPtr exc = default;
                IntPtr obj = IL2CPP.il2cpp_runtime_invoke(TransformState.NativeMethodInfoPtr_get_LocalScale_Public_get_Vector3_0, (IntPtr)Unsafe.AsPointer(ref this), null, ref exc);
                Il2CppException.RaiseExceptionIfNecessary(exc);
                return *(Vector3*)IL2CPP.il2cpp_object_unbox(obj);
            }
        }

        /// <summary>
        /// Builds the state from explicit values; the five addresses go into the argument array in
        /// the native parameter order, and swapping two slots of the same type would not fail but
        /// would store values in the wrong fields.
        /// </summary>
        public unsafe TransformState(Vector3 position, Vector3 localPosition, Quaternion rotation, Quaternion localRotation, Vector3 localScale)
        {
            IntPtr* ptr = stackalloc IntPtr[5];
            ptr[0] = (IntPtr)(&position);
            ptr[1] = (IntPtr)(&localPosition);
            ptr[2] = (IntPtr)(&rotation);
            ptr[3] = (IntPtr)(&localRotation);
            ptr[4] = (IntPtr)(&localScale);
            IntPtr exc = default;
            // The native constructor writes into this struct through its address, so the managed
            // body sets no field itself.
            IL2CPP.il2cpp_runtime_invoke(TransformState.NativeMethodInfoPtr__ctor_Public_Void_Vector3_Vector3_Quaternion_Quaternion_Vector3_0, (IntPtr)Unsafe.AsPointer(ref this), (void**)ptr, ref exc);
            Il2CppException.RaiseExceptionIfNecessary(exc);
        }

        /// <summary>
        /// Captures the state of a Transform by letting the native constructor read it.
        /// </summary>
        public unsafe TransformState(Transform tf)
        {
            IntPtr* ptr = stackalloc IntPtr[1];
            // Transform is a reference type, so the slot holds the native object pointer itself,
            // not the address of a local as for the value-type arguments above.
            ptr[0] = IL2CPP.Il2CppObjectBaseToPtr(tf);
            IntPtr exc = default;
            IL2CPP.il2cpp_runtime_invoke(TransformState.NativeMethodInfoPtr__ctor_Public_Void_Transform_0, (IntPtr)Unsafe.AsPointer(ref this), (void**)ptr, ref exc);
            // Exceptions raised inside the native constructor surface here as managed exceptions.
            Il2CppException.RaiseExceptionIfNecessary(exc);
        }
    }
}

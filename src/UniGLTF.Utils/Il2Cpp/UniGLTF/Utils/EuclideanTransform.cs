/*
 * Mirrors a native value type from UniGLTF.Utils.dll that pairs a rotation with a translation, so
 * managed code can build it while the IL2CPP runtime does the work. The static constructor
 * resolves the native class and its constructor handles once. Each managed constructor then packs
 * pointers to its arguments and has the runtime run the matching native constructor directly on
 * this struct's memory, which is why the field layout must match the native one.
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
    /// Explicit layout pins each field to the byte offset the native struct uses; the runtime
    /// writes through a raw pointer, so a mismatch would put values into the wrong fields.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    public struct EuclideanTransform
    {
        private static readonly IntPtr NativeFieldInfoPtr_Rotation;

        private static readonly IntPtr NativeFieldInfoPtr_Translation;

        private static readonly IntPtr NativeMethodInfoPtr__ctor_Public_Void_Quaternion_Vector3_0;

        private static readonly IntPtr NativeMethodInfoPtr__ctor_Public_Void_Quaternion_0;

        private static readonly IntPtr NativeMethodInfoPtr__ctor_Public_Void_Vector3_0;

        private static readonly IntPtr NativeMethodInfoPtr__ctor_Public_Void_Matrix4x4_0;

        [FieldOffset(0)]
        public readonly Quaternion Rotation;

        /// <summary>
        /// Quaternion holds four 4-byte floats, 16 bytes, so Translation starts at 16 and the
        /// struct spans 28 bytes.
        /// </summary>
        [FieldOffset(16)]
        public readonly Vector3 Translation;

        /// <summary>
        /// Runs once before first use: finds the native class, initializes it in the runtime, then
        /// caches field handles by name and the four constructor handles by metadata token.
        /// </summary>
        static EuclideanTransform()
        {
            Il2CppClassPointerStore<EuclideanTransform>.NativeClassPtr = IL2CPP.GetIl2CppClass("UniGLTF.Utils.dll", "UniGLTF.Utils", "EuclideanTransform");
            IL2CPP.il2cpp_runtime_class_init(Il2CppClassPointerStore<EuclideanTransform>.NativeClassPtr);
            EuclideanTransform.NativeFieldInfoPtr_Rotation = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<EuclideanTransform>.NativeClassPtr, "Rotation");
            EuclideanTransform.NativeFieldInfoPtr_Translation = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<EuclideanTransform>.NativeClassPtr, "Translation");
            EuclideanTransform.NativeMethodInfoPtr__ctor_Public_Void_Quaternion_Vector3_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<EuclideanTransform>.NativeClassPtr, 100663307);
            EuclideanTransform.NativeMethodInfoPtr__ctor_Public_Void_Quaternion_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<EuclideanTransform>.NativeClassPtr, 100663308);
            EuclideanTransform.NativeMethodInfoPtr__ctor_Public_Void_Vector3_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<EuclideanTransform>.NativeClassPtr, 100663309);
            EuclideanTransform.NativeMethodInfoPtr__ctor_Public_Void_Matrix4x4_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<EuclideanTransform>.NativeClassPtr, 100663310);
        }

        public unsafe EuclideanTransform(Quaternion rotation, Vector3 translation)
        {
            // Argument array for the native call: each slot holds the address of a value-type
            // argument, in the order of the native constructor's parameters.
            IntPtr* ptr = stackalloc IntPtr[2];
            ptr[0] = (IntPtr)(&rotation);
            ptr[1] = (IntPtr)(&translation);
            IntPtr exc = default;
            // The instance pointer is this struct itself, so the native constructor fills Rotation
            // and Translation in place; the managed body assigns nothing.
            IL2CPP.il2cpp_runtime_invoke(EuclideanTransform.NativeMethodInfoPtr__ctor_Public_Void_Quaternion_Vector3_0, (IntPtr)Unsafe.AsPointer(ref this), (void**)ptr, ref exc);
            // If the native call reported an exception through exc, it is thrown here as a managed
            // exception.
            Il2CppException.RaiseExceptionIfNecessary(exc);
        }

        public unsafe EuclideanTransform(Quaternion rotation)
        {
            IntPtr* ptr = stackalloc IntPtr[1];
            ptr[0] = (IntPtr)(&rotation);
            IntPtr exc = default;
            IL2CPP.il2cpp_runtime_invoke(EuclideanTransform.NativeMethodInfoPtr__ctor_Public_Void_Quaternion_0, (IntPtr)Unsafe.AsPointer(ref this), (void**)ptr, ref exc);
            Il2CppException.RaiseExceptionIfNecessary(exc);
        }

        public unsafe EuclideanTransform(Vector3 translation)
        {
            IntPtr* ptr = stackalloc IntPtr[1];
            ptr[0] = (IntPtr)(&translation);
            IntPtr exc = default;
            IL2CPP.il2cpp_runtime_invoke(EuclideanTransform.NativeMethodInfoPtr__ctor_Public_Void_Vector3_0, (IntPtr)Unsafe.AsPointer(ref this), (void**)ptr, ref exc);
            Il2CppException.RaiseExceptionIfNecessary(exc);
        }

        /// <summary>
        /// Same pattern with a single Matrix4x4 passed by address; the native constructor decides
        /// how rotation and translation are taken from it.
        /// </summary>
        public unsafe EuclideanTransform(Matrix4x4 matrix)
        {
            IntPtr* ptr = stackalloc IntPtr[1];
            ptr[0] = (IntPtr)(&matrix);
            IntPtr exc = default;
            IL2CPP.il2cpp_runtime_invoke(EuclideanTransform.NativeMethodInfoPtr__ctor_Public_Void_Matrix4x4_0, (IntPtr)Unsafe.AsPointer(ref this), (void**)ptr, ref exc);
            Il2CppException.RaiseExceptionIfNecessary(exc);
        }
    }
}

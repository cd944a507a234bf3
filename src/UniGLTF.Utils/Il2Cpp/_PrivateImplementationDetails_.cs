/*
 * Exposes the runtime class named <PrivateImplementationDetails> in UniGLTF.Utils.dll, which has
 * no namespace, and two of its static fields that hold fixed-size blocks of 132 and 310 bytes. The
 * static constructor resolves the class and caches both field handles by name. Each getter copies
 * its field's bytes into a struct sized to match.
 */
using Il2CppInterop.Runtime;
using Il2CppInterop.Runtime.InteropTypes;
using System;
using System.Runtime.InteropServices;

namespace Il2Cpp
{
    /// <summary>
    /// The attribute records the runtime name, which contains angle brackets and so cannot be a C#
    /// identifier.
    /// </summary>
    [Il2CppInterop.Common.Attributes.ObfuscatedName("<PrivateImplementationDetails>")]
    public sealed class _PrivateImplementationDetails_ : Il2CppSystem.Object
    {
        private static readonly IntPtr NativeFieldInfoPtr__3677962324EFE0A3458B55082FA7F506C6254C98A2C3A6CD83D13E9F978F36DC;

        private static readonly IntPtr NativeFieldInfoPtr__40CB8258F166ED66AE82F951A228B745D049F3872FCD1686C1B610842FAC8109;

        static _PrivateImplementationDetails_()
        {
            Il2CppClassPointerStore<_PrivateImplementationDetails_>.NativeClassPtr = IL2CPP.GetIl2CppClass("UniGLTF.Utils.dll", "", "<PrivateImplementationDetails>");
            _PrivateImplementationDetails_.NativeFieldInfoPtr__3677962324EFE0A3458B55082FA7F506C6254C98A2C3A6CD83D13E9F978F36DC = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<_PrivateImplementationDetails_>.NativeClassPtr, "3677962324EFE0A3458B55082FA7F506C6254C98A2C3A6CD83D13E9F978F36DC");
            _PrivateImplementationDetails_.NativeFieldInfoPtr__40CB8258F166ED66AE82F951A228B745D049F3872FCD1686C1B610842FAC8109 = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<_PrivateImplementationDetails_>.NativeClassPtr, "40CB8258F166ED66AE82F951A228B745D049F3872FCD1686C1B610842FAC8109");
        }

        /// <summary>
        /// Wraps an existing native object at the given pointer rather than creating a new one.
        /// </summary>
        public _PrivateImplementationDetails_(IntPtr pointer) : base(pointer)
        {
        }

        /// <summary>
        /// No fields: the explicit Size alone reserves 132 bytes, matching the native type so the
        /// static-field copy has room for all of them.
        /// </summary>
        [StructLayout(LayoutKind.Explicit, Size = 132)]
        [Il2CppInterop.Common.Attributes.ObfuscatedName("<PrivateImplementationDetails>+__StaticArrayInitTypeSize=132")]
        public struct ValueTypeNPrivateSealed0
        {
            static ValueTypeNPrivateSealed0()
            {
                // The nested type is looked up by name under the outer class pointer held in the
                // store.
                Il2CppClassPointerStore<ValueTypeNPrivateSealed0>.NativeClassPtr = IL2CPP.GetIl2CppNestedType(Il2CppClassPointerStore<_PrivateImplementationDetails_>.NativeClassPtr, "__StaticArrayInitTypeSize=132");
            }
        }

        [StructLayout(LayoutKind.Explicit, Size = 310)]
        [Il2CppInterop.Common.Attributes.ObfuscatedName("<PrivateImplementationDetails>+__StaticArrayInitTypeSize=310")]
        public struct ValueTypeNPrivateSealed1
        {
            static ValueTypeNPrivateSealed1()
            {
                Il2CppClassPointerStore<ValueTypeNPrivateSealed1>.NativeClassPtr = IL2CPP.GetIl2CppNestedType(Il2CppClassPointerStore<_PrivateImplementationDetails_>.NativeClassPtr, "__StaticArrayInitTypeSize=310");
            }
        }

        public static unsafe ValueTypeNPrivateSealed0 _3677962324EFE0A3458B55082FA7F506C6254C98A2C3A6CD83D13E9F978F36DC
        {
            get
            {
                ValueTypeNPrivateSealed0 valueTypeNPrivateSealed;
                // The runtime writes the whole 132-byte field value into the local's storage, and
                // returning it copies that block to the caller.
                IL2CPP.il2cpp_field_static_get_value(_PrivateImplementationDetails_.NativeFieldInfoPtr__3677962324EFE0A3458B55082FA7F506C6254C98A2C3A6CD83D13E9F978F36DC, &valueTypeNPrivateSealed);
                return valueTypeNPrivateSealed;
            }
        }

        public static unsafe ValueTypeNPrivateSealed1 _40CB8258F166ED66AE82F951A228B745D049F3872FCD1686C1B610842FAC8109
        {
            get
            {
                ValueTypeNPrivateSealed1 valueTypeNPrivateSealed;
                // Same copy for the 310-byte field; the size reserved by ValueTypeNPrivateSealed1
                // must not be smaller than the native field.
                IL2CPP.il2cpp_field_static_get_value(_PrivateImplementationDetails_.NativeFieldInfoPtr__40CB8258F166ED66AE82F951A228B745D049F3872FCD1686C1B610842FAC8109, &valueTypeNPrivateSealed);
                return valueTypeNPrivateSealed;
            }
        }
    }
}

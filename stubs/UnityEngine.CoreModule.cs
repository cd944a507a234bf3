// Stand-in for the game's generated UnityEngine.CoreModule proxies: Vector3, Quaternion and Matrix4x4 in Unity's
// float layouts, and Transform as a game object that holds its five values.
using System;
using Il2CppInterop.Runtime;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            (this.x, this.y, this.z) = (x, y, z);
        }
    }

    public struct Quaternion
    {
        public float x, y, z, w;

        public Quaternion(float x, float y, float z, float w)
        {
            (this.x, this.y, this.z, this.w) = (x, y, z, w);
        }
    }

    // Unity's order: column by column.
    public struct Matrix4x4
    {
        public float m00, m10, m20, m30, m01, m11, m21, m31, m02, m12, m22, m32, m03, m13, m23, m33;
    }

    public sealed class Transform : Il2CppSystem.Object
    {
        static Transform()
        {
            Il2CppClassPointerStore<Transform>.NativeClassPtr = IL2CPP.GetIl2CppClass("UnityEngine.CoreModule.dll", "UnityEngine", "Transform");
        }

        public Transform() : base(IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<Transform>.NativeClassPtr))
        {
        }

        /// <summary>
        /// position and localPosition are stored apart here, so setting one leaves the other
        /// unchanged; in Unity position is derived from localPosition and the parents.
        /// </summary>
        public Vector3 position { get => Field<Vector3>("position"); set => Field<Vector3>("position") = value; }

        public Vector3 localPosition { get => Field<Vector3>("localPosition"); set => Field<Vector3>("localPosition") = value; }

        public Quaternion rotation { get => Field<Quaternion>("rotation"); set => Field<Quaternion>("rotation") = value; }

        public Quaternion localRotation { get => Field<Quaternion>("localRotation"); set => Field<Quaternion>("localRotation") = value; }

        public Vector3 localScale { get => Field<Vector3>("localScale"); set => Field<Vector3>("localScale") = value; }

        private unsafe ref T Field<T>(string name) where T : unmanaged =>
            ref *(T*)(Pointer + (int)IL2CPP.il2cpp_field_get_offset(IL2CPP.GetIl2CppField(Il2CppClassPointerStore<Transform>.NativeClassPtr, name)));
    }
}

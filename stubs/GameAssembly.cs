// Stand-in for the game itself: the classes, fields and method tokens of its UniGLTF.Utils.dll image, as the
// IL2CPP runtime in IL2CPP.cs serves them, with game code that computes each result from its input, and the few
// mscorlib and UnityEngine.CoreModule classes that this code and the proxies use. The two compiler blobs are
// zero-filled placeholders of their declared sizes: their real bytes are only in the game.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Il2CppInterop.Runtime
{
    internal static unsafe class GameAssembly
    {
        private const string Image = "UniGLTF.Utils.dll", Map = "<Map>k__BackingField", IgnoreCaseMap = "<IgnoreCaseMap>k__BackingField", Values = "<Values>k__BackingField";

        internal static void Load()
        {
            foreach (var (namespaze, name) in new[] { ("System", "String"), ("System", "Exception"), ("System", "Type"), ("System.Reflection", "MethodInfo") })
                IL2CPP.DefineClass("mscorlib.dll", namespaze, name, false, IntPtr.Size);
            var array = IL2CPP.DefineClass("mscorlib.dll", "System", "Array", false, IntPtr.Size);
            var dictionary = IL2CPP.DefineClass("mscorlib.dll", "System.Collections.Generic", "Dictionary`2", false, IntPtr.Size);
            var byteClass = IL2CPP.DefineClass("mscorlib.dll", "System", "Byte", true, 1);
            var int32 = IL2CPP.DefineClass("mscorlib.dll", "System", "Int32", true, 4);
            var boolean = IL2CPP.DefineClass("mscorlib.dll", "System", "Boolean", true, 1);
            var vector3 = IL2CPP.DefineClass("UnityEngine.CoreModule.dll", "UnityEngine", "Vector3", true, 12);
            var quaternion = IL2CPP.DefineClass("UnityEngine.CoreModule.dll", "UnityEngine", "Quaternion", true, 16);
            var transform = IL2CPP.DefineClass("UnityEngine.CoreModule.dll", "UnityEngine", "Transform")
                .AddFields(("position", vector3), ("localPosition", vector3), ("rotation", quaternion), ("localRotation", quaternion), ("localScale", vector3));

            var details = IL2CPP.DefineClass(Image, "", "<PrivateImplementationDetails>");
            details.AddStatic("3677962324EFE0A3458B55082FA7F506C6254C98A2C3A6CD83D13E9F978F36DC", details.AddNested("__StaticArrayInitTypeSize=132", true, 132))
                .AddStatic("40CB8258F166ED66AE82F951A228B745D049F3872FCD1686C1B610842FAC8109", details.AddNested("__StaticArrayInitTypeSize=310", true, 310));

            var scriptTypes = IL2CPP.DefineClass(Image, "", "UnitySourceGeneratedAssemblyMonoScriptTypes_v1");
            var scriptData = scriptTypes.AddNested("MonoScriptData", true, 0)
                .AddFields(("FilePathsData", array), ("TypesData", array), ("TotalTypes", int32), ("TotalFiles", int32), ("IsEditorOnly", boolean));
            scriptTypes.AddMethod(100663297, (m, self, args) =>
                {
                    IntPtr box = IL2CPP.il2cpp_object_new(scriptData.Pointer), data = IL2CPP.il2cpp_object_unbox(box);
                    *(IntPtr*)At(data, scriptData.Field("FilePathsData")) = ByteArray(byteClass, details.Fields[0]);
                    *(IntPtr*)At(data, scriptData.Field("TypesData")) = ByteArray(byteClass, details.Fields[1]);
                    // One source file a type: the image's own UniGLTF.Utils types.
                    *(int*)At(data, scriptData.Field("TotalTypes")) = *(int*)At(data, scriptData.Field("TotalFiles")) =
                        IL2CPP.Classes.Count(klass => klass.Image == Image && klass.Namespace == "UniGLTF.Utils");
                    return box;
                })
                .AddMethod(100663298, (m, self, args) => IntPtr.Zero);

            var cachedEnumType = IL2CPP.DefineClass(Image, "UniGLTF.Utils", "CachedEnumType`1")
                .AddStatic(Map, dictionary).AddStatic(IgnoreCaseMap, dictionary).AddStatic(Values, array)
                .AddMethod(100663302, (m, self, args) => Static(m.Class, Map))
                .AddMethod(100663303, (m, self, args) => Static(m.Class, IgnoreCaseMap))
                .AddMethod(100663304, (m, self, args) => Static(m.Class, Values))
                .AddMethod(100663305, (m, self, args) => CreateStringEnumMap(m.Class, *(bool*)args[0]));
            cachedEnumType.StaticConstructor = klass =>
            {
                Static(klass, Map) = CreateStringEnumMap(klass, false);
                Static(klass, IgnoreCaseMap) = CreateStringEnumMap(klass, true);
                var type = IL2CPP.Target<Il2CppClass>(klass.GenericArguments[0]);
                IntPtr values = Static(klass, Values) = IL2CPP.il2cpp_array_new(type.Pointer, (ulong)type.EnumConstants.Length);
                for (int i = 0; i < type.EnumConstants.Length; i++)
                {
                    long value = type.EnumConstants[i].Value;
                    Buffer.MemoryCopy(&value, (void*)(values + IL2CPP.ArrayDataOffset + i * type.Size), type.Size, type.Size);
                }
            };

            Il2CppClass CachedEnumTypeOf(Il2CppMethod method)
            {
                IntPtr klass = IL2CPP.MakeGenericClass(cachedEnumType.Pointer, method.GenericArguments);
                IL2CPP.il2cpp_runtime_class_init(klass);
                return IL2CPP.Target<Il2CppClass>(klass);
            }
            Dictionary<string, IntPtr> MapOf(Il2CppMethod method, void* ignoreCase) =>
                IL2CPP.ManagedOf<Dictionary<string, IntPtr>>(Static(CachedEnumTypeOf(method), *(bool*)ignoreCase ? IgnoreCaseMap : Map));
            IL2CPP.DefineClass(Image, "UniGLTF.Utils", "CachedEnum")
                .AddMethod(100663299, (m, self, args) => MapOf(m, args[1])[IL2CPP.Il2CppStringToManaged((IntPtr)args[0])])
                .AddMethod(100663300, (m, self, args) =>
                    MapOf(m, args[1]).TryGetValue(IL2CPP.Il2CppStringToManaged((IntPtr)args[0]), out IntPtr value) ? value : IL2CPP.il2cpp_value_box(m.GenericArguments[0], args[2]))
                .AddMethod(100663301, (m, self, args) => Static(CachedEnumTypeOf(m), Values));

            var euclidean = IL2CPP.DefineClass(Image, "UniGLTF.Utils", "EuclideanTransform", true).AddFields(("Rotation", quaternion), ("Translation", vector3));
            IntPtr Euclidean(IntPtr self, Quaternion rotation, Vector3 translation)
            {
                *(Quaternion*)At(self, euclidean.Field("Rotation")) = rotation;
                *(Vector3*)At(self, euclidean.Field("Translation")) = translation;
                return IntPtr.Zero;
            }
            euclidean.AddMethod(100663307, (m, self, args) => Euclidean(self, *(Quaternion*)args[0], *(Vector3*)args[1]))
                .AddMethod(100663308, (m, self, args) => Euclidean(self, *(Quaternion*)args[0], new Vector3(0, 0, 0)))
                .AddMethod(100663309, (m, self, args) => Euclidean(self, new Quaternion(0, 0, 0, 1), *(Vector3*)args[0]))
                .AddMethod(100663310, (m, self, args) =>
                {
                    // Unity's Matrix4x4 holds its columns one after another, so read as System.Numerics' rows it is
                    // the transpose: the row-vector form of the same rotation, with the fourth column as its last row.
                    var matrix = *(System.Numerics.Matrix4x4*)args[0];
                    var rotation = System.Numerics.Quaternion.CreateFromRotationMatrix(matrix);
                    return Euclidean(self, new Quaternion(rotation.X, rotation.Y, rotation.Z, rotation.W), new Vector3(matrix.M41, matrix.M42, matrix.M43));
                });

            var state = IL2CPP.DefineClass(Image, "UniGLTF.Utils", "TransformState", true)
                .AddFields(("<Position>k__BackingField", vector3), ("<LocalPosition>k__BackingField", vector3), ("<Rotation>k__BackingField", quaternion),
                    ("<LocalRotation>k__BackingField", quaternion), ("<LocalScale>k__BackingField", vector3));
            IntPtr Fill(IntPtr self, Func<int, IntPtr> source)
            {
                for (int i = 0; i < state.Fields.Count; i++)
                    Buffer.MemoryCopy((void*)source(i), At(self, state.Fields[i]), state.Fields[i].Size, state.Fields[i].Size);
                return IntPtr.Zero;
            }
            for (int i = 0; i < state.Fields.Count; i++)
            {
                var field = state.Fields[i];
                state.AddMethod(100663311 + i, (m, self, args) => IL2CPP.il2cpp_value_box(field.Type.Pointer, At(self, field)));
            }
            state.AddMethod(100663316, (m, self, args) => Fill(self, i => (IntPtr)args[i]))
                .AddMethod(100663317, (m, self, args) => Fill(self, i => (IntPtr)At(IL2CPP.il2cpp_object_unbox((IntPtr)args[0]), transform.Fields[i])));
        }

        // An instance field in a value's data: an unboxed value, or the memory behind an object's header.
        private static void* At(IntPtr data, Il2CppField field) => (void*)(data + field.Offset - IL2CPP.HeaderSize);

        private static ref IntPtr Static(Il2CppClass klass, string field) => ref *(IntPtr*)klass.Field(field).StaticData;

        private static IntPtr ByteArray(Il2CppClass byteClass, Il2CppField blob)
        {
            IntPtr array = IL2CPP.il2cpp_array_new(byteClass.Pointer, (ulong)blob.Size);
            Buffer.MemoryCopy((void*)blob.StaticData, (void*)(array + IL2CPP.ArrayDataOffset), blob.Size, blob.Size);
            return array;
        }

        private static IntPtr CreateStringEnumMap(Il2CppClass cachedEnumType, bool ignoreCase)
        {
            var type = IL2CPP.Target<Il2CppClass>(cachedEnumType.GenericArguments[0]);
            var map = new Dictionary<string, IntPtr>(ignoreCase ? StringComparer.OrdinalIgnoreCase : StringComparer.Ordinal);
            foreach (var (name, constant) in type.EnumConstants)
            {
                long value = constant;
                map.TryAdd(name, IL2CPP.il2cpp_value_box(type.Pointer, &value));
            }
            return IL2CPP.NewObject("System.Collections.Generic", "Dictionary`2", IL2CPP.Handle(map));
        }
    }
}

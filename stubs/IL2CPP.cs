// Stand-in for Il2CppInterop.Runtime's IL2CPP class, which NuGet does not serve. Its il2cpp_* members are the game's
// IL2CPP runtime (GameAssembly) itself, in managed code: classes, fields and methods are records behind GC handles,
// found by (image, namespace, name), by name and by token; objects, boxed values, strings and arrays live in
// unmanaged memory behind IL2CPP's 16-byte object header; game code that throws hands its exception back through exc.
// The image it serves is in GameAssembly.cs.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using Il2CppInterop.Runtime.InteropTypes;

namespace Il2CppInterop.Runtime
{
    internal unsafe delegate IntPtr GameCode(Il2CppMethod method, IntPtr self, void** args);

    internal sealed class Il2CppField
    {
        public readonly string Name;
        public readonly Il2CppClass Type;
        public readonly int Offset, Size;
        public readonly IntPtr StaticData, Pointer;

        public unsafe Il2CppField(string name, Il2CppClass type, int offset, bool isStatic)
        {
            (Name, Type, Offset) = (name, type, offset);
            Size = type.IsValueType ? type.Size : IntPtr.Size;
            if (isStatic)
                StaticData = (IntPtr)NativeMemory.AllocZeroed((nuint)Size);
            Pointer = IL2CPP.Handle(this);
        }
    }

    internal sealed class Il2CppMethod
    {
        public readonly Il2CppClass Class;
        public readonly GameCode Code;
        public readonly IntPtr[] GenericArguments;
        public readonly IntPtr Pointer;

        public Il2CppMethod(Il2CppClass klass, GameCode code, IntPtr[] genericArguments)
        {
            (Class, Code, GenericArguments) = (klass, code, genericArguments);
            Pointer = IL2CPP.Handle(this);
        }
    }

    internal sealed class Il2CppClass
    {
        public readonly string Image, Namespace, Name;
        public readonly bool IsValueType;
        public int Size; // the bytes behind the object header: for a value type, the value's own size
        public readonly List<Il2CppField> Fields = new List<Il2CppField>();
        public readonly Dictionary<int, Il2CppMethod> Methods = new Dictionary<int, Il2CppMethod>();
        public readonly List<Il2CppClass> NestedTypes = new List<Il2CppClass>();
        public readonly Dictionary<string, Il2CppClass> GenericInstances = new Dictionary<string, Il2CppClass>();
        public Action<Il2CppClass> StaticConstructor;
        public bool Initialized;
        public IntPtr[] GenericArguments;
        public (string Name, long Value)[] EnumConstants;
        public readonly IntPtr Pointer;

        public Il2CppClass(string image, string namespaze, string name, bool isValueType, int size)
        {
            (Image, Namespace, Name, IsValueType, Size) = (image, namespaze, name, isValueType, size);
            Pointer = IL2CPP.Handle(this);
        }

        public Il2CppField Field(string name) => Fields.Find(field => field.Name == name);

        // Instance fields, laid one after another behind the object header.
        public Il2CppClass AddFields(params (string Name, Il2CppClass Type)[] fields)
        {
            foreach (var (name, type) in fields)
            {
                Fields.Add(new Il2CppField(name, type, IL2CPP.HeaderSize + Size, false));
                Size += Fields[^1].Size;
            }
            return this;
        }

        public Il2CppClass AddStatic(string name, Il2CppClass type)
        {
            Fields.Add(new Il2CppField(name, type, 0, true));
            return this;
        }

        public Il2CppClass AddMethod(int token, GameCode code)
        {
            Methods[token] = new Il2CppMethod(this, code, null);
            return this;
        }

        public Il2CppClass AddNested(string name, bool isValueType, int size)
        {
            NestedTypes.Add(new Il2CppClass(Image, "", name, isValueType, size));
            return NestedTypes[^1];
        }
    }

    public static unsafe class IL2CPP
    {
        internal const int HeaderSize = 16, ArrayLengthOffset = 24, ArrayDataOffset = 32, StringDataOffset = 20;

        private static readonly Dictionary<(string, string, string), Il2CppClass> classes = new Dictionary<(string, string, string), Il2CppClass>();

        static IL2CPP()
        {
            GameAssembly.Load();
        }

        internal static IntPtr Handle(object target) => GCHandle.ToIntPtr(GCHandle.Alloc(target));

        internal static T Target<T>(IntPtr handle) => (T)GCHandle.FromIntPtr(handle).Target;

        internal static IEnumerable<Il2CppClass> Classes => classes.Values;

        internal static Il2CppClass DefineClass(string image, string namespaze, string name, bool isValueType = false, int size = 0) =>
            classes[(image, namespaze, name)] = new Il2CppClass(image, namespaze, name, isValueType, size);

        // An enum with no class of its own gets one from its managed type: the game's enums and their proxies hold the
        // same names and values, in declaration order.
        internal static IntPtr GetEnumClass(Type enumType)
        {
            var klass = DefineClass(enumType.Assembly.GetName().Name + ".dll", enumType.Namespace ?? "", enumType.Name, true, Marshal.SizeOf(Enum.GetUnderlyingType(enumType)));
            klass.EnumConstants = enumType.GetFields(BindingFlags.Public | BindingFlags.Static)
                .Select(field => (field.Name, Convert.ToInt64(field.GetRawConstantValue()))).ToArray();
            return klass.Pointer;
        }

        internal static IntPtr MakeGenericClass(IntPtr definition, IntPtr[] arguments)
        {
            var generic = Target<Il2CppClass>(definition);
            string key = string.Join(",", arguments);
            if (!generic.GenericInstances.TryGetValue(key, out var klass))
            {
                klass = new Il2CppClass(generic.Image, generic.Namespace, generic.Name, generic.IsValueType, generic.Size)
                {
                    StaticConstructor = generic.StaticConstructor,
                    GenericArguments = arguments
                };
                foreach (var field in generic.Fields)
                    klass.Fields.Add(new Il2CppField(field.Name, field.Type, field.Offset, field.StaticData != IntPtr.Zero));
                foreach (var (token, method) in generic.Methods)
                    klass.AddMethod(token, method.Code);
                generic.GenericInstances[key] = klass;
            }
            return klass.Pointer;
        }

        internal static IntPtr MakeGenericMethod(IntPtr method, IntPtr[] arguments)
        {
            var generic = Target<Il2CppMethod>(method);
            return new Il2CppMethod(generic.Class, generic.Code, arguments).Pointer;
        }

        // The mscorlib objects that hold one pointer: a reflection object its handle, a dictionary its managed store,
        // an exception its message.
        internal static IntPtr NewObject(string namespaze, string name, IntPtr value)
        {
            IntPtr obj = il2cpp_object_new(classes[("mscorlib.dll", namespaze, name)].Pointer);
            *(IntPtr*)(obj + HeaderSize) = value;
            return obj;
        }

        internal static IntPtr PointerFieldOf(IntPtr obj) => *(IntPtr*)(obj + HeaderSize);

        internal static T ManagedOf<T>(IntPtr obj) => Target<T>(PointerFieldOf(obj));

        private static IntPtr Allocate(string name, long size)
        {
            IntPtr obj = (IntPtr)NativeMemory.AllocZeroed((nuint)size);
            *(IntPtr*)obj = classes[("mscorlib.dll", "System", name)].Pointer;
            return obj;
        }

        public static IntPtr GetIl2CppClass(string assemblyName, string namespaze, string className) =>
            classes.TryGetValue((assemblyName, namespaze, className), out var klass) ? klass.Pointer : IntPtr.Zero;

        public static IntPtr GetIl2CppNestedType(IntPtr enclosingType, string nestedTypeName) =>
            Target<Il2CppClass>(enclosingType).NestedTypes.Find(klass => klass.Name == nestedTypeName)?.Pointer ?? IntPtr.Zero;

        public static IntPtr GetIl2CppField(IntPtr clazz, string fieldName) =>
            Target<Il2CppClass>(clazz).Field(fieldName)?.Pointer ?? IntPtr.Zero;

        public static IntPtr GetIl2CppMethodByToken(IntPtr clazz, int token) =>
            Target<Il2CppClass>(clazz).Methods.TryGetValue(token, out var method) ? method.Pointer : IntPtr.Zero;

        public static IntPtr Il2CppObjectBaseToPtr(Il2CppObjectBase obj) => obj?.Pointer ?? IntPtr.Zero;

        public static IntPtr Il2CppObjectBaseToPtrNotNull(Il2CppObjectBase obj) => obj?.Pointer ?? throw new NullReferenceException();

        public static IntPtr ManagedStringToIl2Cpp(string str)
        {
            if (str == null)
                return IntPtr.Zero;
            IntPtr obj = Allocate("String", StringDataOffset + 2L * str.Length);
            *(int*)(obj + HeaderSize) = str.Length;
            str.CopyTo(new Span<char>((void*)(obj + StringDataOffset), str.Length));
            return obj;
        }

        public static string Il2CppStringToManaged(IntPtr il2CppString) =>
            il2CppString == IntPtr.Zero ? null : new string((char*)(il2CppString + StringDataOffset), 0, *(int*)(il2CppString + HeaderSize));

        public static void il2cpp_runtime_class_init(IntPtr klass)
        {
            var initialized = Target<Il2CppClass>(klass);
            if (initialized.Initialized)
                return;
            initialized.Initialized = true;
            initialized.StaticConstructor?.Invoke(initialized);
        }

        public static IntPtr il2cpp_class_get_type(IntPtr klass) => klass; // this runtime's types are its classes

        public static IntPtr il2cpp_class_from_type(IntPtr type) => type;

        /// <summary>
        /// A new Type object is made on each call, so two calls for one class give different
        /// pointers; IL2CPP returns one cached object per type.
        /// </summary>
        public static IntPtr il2cpp_type_get_object(IntPtr type) => NewObject("System", "Type", type);

        /// <summary>
        /// refclass is ignored here; in IL2CPP it gives the class the MethodInfo object reports as
        /// the one it was reflected from.
        /// </summary>
        public static IntPtr il2cpp_method_get_object(IntPtr method, IntPtr refclass) => NewObject("System.Reflection", "MethodInfo", method);

        public static IntPtr il2cpp_method_get_from_reflection(IntPtr method) => PointerFieldOf(method);

        public static uint il2cpp_field_get_offset(IntPtr field) => (uint)Target<Il2CppField>(field).Offset;

        public static void il2cpp_field_static_get_value(IntPtr field, void* value)
        {
            var info = Target<Il2CppField>(field);
            Buffer.MemoryCopy((void*)info.StaticData, value, info.Size, info.Size);
        }

        // A reference field is set to the object pointer passed itself, a value-type field from the value it points to.
        public static void il2cpp_field_static_set_value(IntPtr field, void* value)
        {
            var info = Target<Il2CppField>(field);
            if (info.Type.IsValueType)
                Buffer.MemoryCopy(value, (void*)info.StaticData, info.Size, info.Size);
            else
                *(IntPtr*)info.StaticData = (IntPtr)value;
        }

        /// <summary>
        /// Only stores the pointer, where IL2CPP also tells its garbage collector of the write.
        /// </summary>
        public static void il2cpp_gc_wbarrier_set_field(IntPtr obj, IntPtr targetAddress, IntPtr gcObj) => *(IntPtr*)targetAddress = gcObj;

        public static IntPtr il2cpp_object_new(IntPtr klass)
        {
            // The object lives in zeroed native memory that no garbage collector tracks, where
            // IL2CPP allocates it on its collected heap.
            IntPtr obj = (IntPtr)NativeMemory.AllocZeroed((nuint)(HeaderSize + Target<Il2CppClass>(klass).Size));
            *(IntPtr*)obj = klass;
            return obj;
        }

        public static IntPtr il2cpp_object_unbox(IntPtr obj) => obj + HeaderSize;

        public static IntPtr il2cpp_value_box(IntPtr klass, void* data)
        {
            IntPtr obj = il2cpp_object_new(klass);
            int size = Target<Il2CppClass>(klass).Size;
            Buffer.MemoryCopy(data, (void*)il2cpp_object_unbox(obj), size, size);
            return obj;
        }

        public static IntPtr il2cpp_array_new(IntPtr elementTypeInfo, ulong length)
        {
            var element = Target<Il2CppClass>(elementTypeInfo);
            IntPtr array = Allocate("Array", ArrayDataOffset + (long)length * (element.IsValueType ? element.Size : IntPtr.Size));
            *(long*)(array + ArrayLengthOffset) = (long)length;
            return array;
        }

        public static IntPtr il2cpp_runtime_invoke(IntPtr method, IntPtr obj, void** param, ref IntPtr exc)
        {
            exc = IntPtr.Zero;
            var invoked = Target<Il2CppMethod>(method);
            try
            {
                return invoked.Code(invoked, obj, param);
            }
            catch (Exception e)
            {
                // A thrown managed exception comes back as a new System.Exception holding only its
                // message, where IL2CPP hands back the game's own exception object.
                exc = NewObject("System", "Exception", ManagedStringToIl2Cpp(e.Message));
                return IntPtr.Zero;
            }
        }
    }
}

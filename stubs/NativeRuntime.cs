// Stand-in for the host: the game's native IL2CPP runtime, which is not rebuilt here. Objects live in unmanaged
// memory behind a header (class pointer, monitor); a native string holds its length and UTF-16 chars; value-type
// results come back boxed; classes are found by assembly, namespace and name, fields by name (offsets count the
// header), methods by token. Nothing is freed, as there is no native garbage collector here.
// In a game, the real runtime takes its place.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Il2CppInterop.Runtime;

/// <summary>
/// A native method body: the target is the unboxed data of a value type, or zero for a static method.
/// </summary>
internal unsafe delegate IntPtr NativeMethod(IntPtr target, void** arguments);

/// <summary>
/// The data of a native span: the address of its first char and its length.
/// </summary>
internal unsafe struct NativeSpan
{
	public char* Reference;

	public int Length;

	public ReadOnlySpan<char> Chars
	{
		get
		{
			return new ReadOnlySpan<char>(Reference, Length);
		}
	}

	public override string ToString()
	{
		return new string(Reference, 0, Length);
	}
}

/// <summary>
/// The data of a native exception: its class name and message, both native strings.
/// </summary>
internal struct NativeExceptionData
{
	public IntPtr ClassName;

	public IntPtr Message;
}

/// <summary>
/// A native class: the size of its instances, its field handles by name and its method handles by token.
/// </summary>
internal sealed class NativeClass
{
	public readonly IntPtr Pointer;

	public readonly int InstanceSize;

	public readonly Dictionary<string, IntPtr> Fields = new Dictionary<string, IntPtr>();

	public readonly Dictionary<int, IntPtr> Methods = new Dictionary<int, IntPtr>();

	public NativeClass(int instanceSize)
	{
		Pointer = GCHandle.ToIntPtr(GCHandle.Alloc(this));
		InstanceSize = instanceSize;
	}

	public void AddMethod(int token, NativeMethod body)
	{
		Methods.Add(token, GCHandle.ToIntPtr(GCHandle.Alloc(body)));
	}
}

public static unsafe partial class IL2CPP
{
	private static readonly int HeaderSize = 2 * IntPtr.Size;

	private static readonly Dictionary<string, NativeClass> Classes = new Dictionary<string, NativeClass>();

	// A string's data is its length; its chars follow.
	private static readonly NativeClass StringClass = DefineClass<int>("mscorlib.dll", "System", "String");

	private static readonly NativeClass Int32Class = DefineClass<int>("mscorlib.dll", "System", "Int32");

	private static readonly NativeClass BooleanClass = DefineClass<bool>("mscorlib.dll", "System", "Boolean");

	private static readonly NativeClass ExceptionClass = DefineClass<NativeExceptionData>("mscorlib.dll", "System", "Exception");

	static IL2CPP()
	{
		DefineClass<NativeSpan>("mscorlib.dll", "System", "ReadOnlySpan`1");
		DefineClass<IntPtr>("mscorlib.dll", "System.Collections.Generic", "List`1");
		StringToolsNative.Define();
	}

	/// <summary>
	/// Adds a class whose instance data has the layout of TData; each field pairs its native name with the
	/// TData field that holds it.
	/// </summary>
	internal static NativeClass DefineClass<TData>(string assemblyName, string namespaceName, string className, params (string NativeName, string DataName)[] fields)
		where TData : unmanaged
	{
		NativeClass klass = new NativeClass(HeaderSize + sizeof(TData));
		foreach ((string nativeName, string dataName) in fields)
		{
			IntPtr field = Marshal.AllocHGlobal(sizeof(int));
			*(int*)field = HeaderSize + (int)Marshal.OffsetOf<TData>(dataName);
			klass.Fields.Add(nativeName, field);
		}
		Classes.Add(ClassKey(assemblyName, namespaceName, className), klass);
		return klass;
	}

	private static string ClassKey(string assemblyName, string namespaceName, string className)
	{
		return assemblyName + "/" + namespaceName + "." + className;
	}

	private static NativeClass Class(IntPtr klass)
	{
		return (NativeClass)GCHandle.FromIntPtr(klass).Target;
	}

	private static IntPtr Allocate(NativeClass klass, int size)
	{
		IntPtr obj = (IntPtr)NativeMemory.AllocZeroed((nuint)size);
		*(IntPtr*)obj = klass.Pointer;
		return obj;
	}

	internal static IntPtr NewString(ReadOnlySpan<char> text)
	{
		IntPtr str = Allocate(StringClass, StringClass.InstanceSize + text.Length * sizeof(char));
		*(int*)il2cpp_object_unbox(str) = text.Length;
		text.CopyTo(new Span<char>(StringSpan(str).Reference, text.Length));
		return str;
	}

	internal static NativeSpan StringSpan(IntPtr str)
	{
		return new NativeSpan { Reference = (char*)(il2cpp_object_unbox(str) + sizeof(int)), Length = *(int*)il2cpp_object_unbox(str) };
	}

	internal static IntPtr Box(int value)
	{
		return il2cpp_value_box(Int32Class.Pointer, (IntPtr)(&value));
	}

	internal static IntPtr Box(bool value)
	{
		return il2cpp_value_box(BooleanClass.Pointer, (IntPtr)(&value));
	}

	internal static string FormatException(IntPtr exception)
	{
		NativeExceptionData* data = (NativeExceptionData*)il2cpp_object_unbox(exception);
		return Il2CppStringToManaged(data->ClassName) + ": " + Il2CppStringToManaged(data->Message);
	}

	public static IntPtr GetIl2CppClass(string assemblyName, string namespaceName, string className)
	{
		return Classes.TryGetValue(ClassKey(assemblyName, namespaceName, className), out NativeClass klass) ? klass.Pointer : IntPtr.Zero;
	}

	/// <summary>
	/// The classes here have no static state, so there is no class constructor to run.
	/// </summary>
	public static void il2cpp_runtime_class_init(IntPtr klass)
	{
	}

	public static IntPtr GetIl2CppField(IntPtr klass, string fieldName)
	{
		return Class(klass).Fields.GetValueOrDefault(fieldName);
	}

	public static uint il2cpp_field_get_offset(IntPtr field)
	{
		return *(uint*)field;
	}

	/// <summary>
	/// A token with no native body here (one that no wrapper member invokes) comes back as zero.
	/// </summary>
	public static IntPtr GetIl2CppMethodByToken(IntPtr klass, int token)
	{
		return Class(klass).Methods.GetValueOrDefault(token);
	}

	public static IntPtr il2cpp_object_new(IntPtr klass)
	{
		return Allocate(Class(klass), Class(klass).InstanceSize);
	}

	public static IntPtr il2cpp_object_unbox(IntPtr obj)
	{
		return obj + HeaderSize;
	}

	public static IntPtr il2cpp_value_box(IntPtr klass, IntPtr data)
	{
		IntPtr obj = il2cpp_object_new(klass);
		int size = Class(klass).InstanceSize - HeaderSize;
		Buffer.MemoryCopy((void*)data, (void*)il2cpp_object_unbox(obj), size, size);
		return obj;
	}

	public static void il2cpp_gc_wbarrier_set_field(IntPtr obj, IntPtr targetAddress, IntPtr value)
	{
		*(IntPtr*)targetAddress = value;
	}

	/// <summary>
	/// Runs a native body; an exception it raises comes back as a native exception object through exc.
	/// </summary>
	public static IntPtr il2cpp_runtime_invoke(IntPtr method, IntPtr obj, void** param, ref IntPtr exc)
	{
		try
		{
			return ((NativeMethod)GCHandle.FromIntPtr(method).Target)(obj, param);
		}
		catch (Exception exception)
		{
			NativeExceptionData data = new NativeExceptionData { ClassName = NewString(exception.GetType().FullName), Message = NewString(exception.Message) };
			exc = il2cpp_value_box(ExceptionClass.Pointer, (IntPtr)(&data));
			return IntPtr.Zero;
		}
	}
}

// Replacement for the generated Il2Cppmscorlib wrappers that src/ uses, each with the constructor from a native
// pointer. In a game, the generated assembly takes its place.
using System;
using Il2CppInterop.Runtime;
using Il2CppInterop.Runtime.InteropTypes;

namespace Il2CppSystem
{
	public class Object : Il2CppObjectBase
	{
		public Object(IntPtr pointer)
			: base(pointer)
		{
		}
	}

	public class ValueType : Object
	{
		public ValueType(IntPtr pointer)
			: base(pointer)
		{
		}
	}

	/// <summary>
	/// A boxed native span: the address of its first element and its length.
	/// </summary>
	public sealed class ReadOnlySpan<T> : ValueType
	{
		static ReadOnlySpan()
		{
			Il2CppClassPointerStore<ReadOnlySpan<T>>.NativeClassPtr = IL2CPP.GetIl2CppClass("mscorlib.dll", "System", "ReadOnlySpan`1");
		}

		public ReadOnlySpan(IntPtr pointer)
			: base(pointer)
		{
		}
	}

	public sealed class ReadOnlyMemory<T> : ValueType
	{
		public ReadOnlyMemory(IntPtr pointer)
			: base(pointer)
		{
		}
	}
}

namespace Il2CppSystem.Collections.Generic
{
	public class List<T> : Object
	{
		static List()
		{
			Il2CppClassPointerStore<List<T>>.NativeClassPtr = IL2CPP.GetIl2CppClass("mscorlib.dll", "System.Collections.Generic", "List`1");
		}

		public List(IntPtr pointer)
			: base(pointer)
		{
		}
	}
}

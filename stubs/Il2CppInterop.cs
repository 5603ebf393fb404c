// Replacement for the Il2CppInterop runtime (Il2CppInterop.Common and Il2CppInterop.Runtime), written from
// its callers in src/ with only the members they use. In a game, the real interop runtime takes its place.
using System;
using System.Runtime.CompilerServices;
using Il2CppInterop.Runtime.InteropTypes;

namespace Il2CppInterop.Common.Attributes
{
	/// <summary>
	/// How many native methods call the member; kept as metadata only.
	/// </summary>
	[AttributeUsage(AttributeTargets.All)]
	public sealed class CallerCountAttribute : Attribute
	{
		public readonly int Count;

		public CallerCountAttribute(int count)
		{
			Count = count;
		}
	}

	/// <summary>
	/// Where the member's references were found in the native binary; kept as metadata only.
	/// </summary>
	[AttributeUsage(AttributeTargets.All)]
	public sealed class CachedScanResultsAttribute : Attribute
	{
		public int RefRangeStart;

		public int RefRangeEnd;

		public int XrefRangeStart;

		public int XrefRangeEnd;

		public long MetadataInitTokenRva;

		public long MetadataInitFlagRva;
	}
}

namespace Il2CppInterop.Runtime.InteropTypes
{
	/// <summary>
	/// Base of every wrapper: holds the pointer of the native object it stands for.
	/// </summary>
	public class Il2CppObjectBase
	{
		internal readonly IntPtr Pointer;

		public Il2CppObjectBase(IntPtr pointer)
		{
			Pointer = pointer;
		}
	}
}

namespace Il2CppInterop.Runtime
{
	/// <summary>
	/// The native class of a wrapper type, set by that type's static constructor, which runs before the first read.
	/// </summary>
	public static class Il2CppClassPointerStore<T>
	{
		public static IntPtr NativeClassPtr;

		static Il2CppClassPointerStore()
		{
			RuntimeHelpers.RunClassConstructor(typeof(T).TypeHandle);
		}
	}

	/// <summary>
	/// A native exception that came back from an invoke, with the native class name and message.
	/// </summary>
	public sealed class Il2CppException : Exception
	{
		public Il2CppException(IntPtr exception)
			: base(IL2CPP.FormatException(exception))
		{
		}

		public static void RaiseExceptionIfNecessary(IntPtr exception)
		{
			if (exception != IntPtr.Zero)
			{
				throw new Il2CppException(exception);
			}
		}
	}

	public static unsafe partial class IL2CPP
	{
		public static IntPtr Il2CppObjectBaseToPtr(Il2CppObjectBase obj)
		{
			return obj == null ? IntPtr.Zero : obj.Pointer;
		}

		public static IntPtr Il2CppObjectBaseToPtrNotNull(Il2CppObjectBase obj)
		{
			if (obj == null)
			{
				throw new NullReferenceException();
			}
			return obj.Pointer;
		}

		public static IntPtr ManagedStringToIl2Cpp(string str)
		{
			return str == null ? IntPtr.Zero : NewString(str);
		}

		public static string Il2CppStringToManaged(IntPtr il2CppString)
		{
			return il2CppString == IntPtr.Zero ? null : StringSpan(il2CppString).ToString();
		}
	}
}

namespace Il2CppInterop.Runtime.Runtime
{
	public static class Il2CppObjectPool
	{
		/// <summary>
		/// A wrapper of the given type for a native object.
		/// </summary>
		public static T Get<T>(IntPtr pointer)
			where T : Il2CppObjectBase
		{
			return (T)Activator.CreateInstance(typeof(T), pointer);
		}
	}
}

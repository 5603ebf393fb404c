/*
 * Wraps two native IL2CPP types from Microsoft.NET.StringTools, the InternableString value type
 * and the Strings class, so managed code can call them. Each static constructor first resolves the
 * native class, initializes it, then looks up field handles by name and method handles by token
 * into static fields that every other member depends on. Field properties compute the field's
 * address from the object pointer plus the runtime-reported offset and read or write memory there
 * directly. Method wrappers put each converted argument in a stack-allocated pointer array, call
 * il2cpp_runtime_invoke, rethrow any native exception, then unbox or convert the returned object.
 */
using System;
using Il2CppInterop.Common.Attributes;
using Il2CppInterop.Runtime;
using Il2CppInterop.Runtime.Runtime;

namespace Il2CppMicrosoft.NET.StringTools;

/// <summary>
/// Value type wrapper: instance calls pass il2cpp_object_unbox of the wrapped object, so native
/// code receives a pointer to the struct's data rather than to the object header.
/// </summary>
public sealed class InternableString : Il2CppSystem.ValueType
{
	/// <summary>
	/// Native field handle, set once in the static constructor and turned into a byte offset on
	/// every access.
	/// </summary>
	private static readonly IntPtr NativeFieldInfoPtr__inlineSpan;

	private static readonly IntPtr NativeFieldInfoPtr__inlineSpanString;

	private static readonly IntPtr NativeFieldInfoPtr__spans;

	private static readonly IntPtr NativeFieldInfoPtr__Length_k__BackingField;

	/// <summary>
	/// Native method handles, resolved by token in the static constructor and passed to
	/// il2cpp_runtime_invoke.
	/// </summary>
	private static readonly IntPtr NativeMethodInfoPtr__ctor_Internal_Void_ReadOnlySpan_1_Char_0;

	private static readonly IntPtr NativeMethodInfoPtr__ctor_Internal_Void_String_0;

	private static readonly IntPtr NativeMethodInfoPtr_get_Length_Public_get_Int32_0;

	private static readonly IntPtr NativeMethodInfoPtr_set_Length_Private_set_Void_Int32_0;

	private static readonly IntPtr NativeMethodInfoPtr_Equals_Public_Boolean_String_0;

	private static readonly IntPtr NativeMethodInfoPtr_ExpensiveConvertToString_Public_String_0;

	private static readonly IntPtr NativeMethodInfoPtr_ReferenceEquals_Public_Boolean_String_0;

	private static readonly IntPtr NativeMethodInfoPtr_ToString_Public_Virtual_String_0;

	private static readonly IntPtr NativeMethodInfoPtr_GetHashCode_Public_Virtual_Int32_0;

	private static readonly IntPtr NativeMethodInfoPtr_GetHashCodeHelper_Private_Static_UInt32_ptr_Char_Int32_UInt32_byref_Boolean_0;

	private static readonly IntPtr NativeMethodInfoPtr_RotateLeft_Private_Static_UInt32_UInt32_Int32_0;

	public unsafe Il2CppSystem.ReadOnlySpan<char> _inlineSpan
	{
		get
		{
			// Field address is the object's base pointer plus the field offset the runtime reports
			// for this handle.
			IntPtr ptr = (IntPtr)(((byte*)IL2CPP.Il2CppObjectBaseToPtrNotNull(this)) + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr__inlineSpan));
			// The span is a struct stored inline, so the bytes at that address are boxed into a
			// new native object of the span class and wrapped.
			return new Il2CppSystem.ReadOnlySpan<char>(IL2CPP.il2cpp_value_box(Il2CppClassPointerStore<Il2CppSystem.ReadOnlySpan<char>>.NativeClassPtr, ptr));
		}
	}

	public unsafe string _inlineSpanString
	{
		get
		{
			IntPtr ptr = (IntPtr)(((byte*)IL2CPP.Il2CppObjectBaseToPtrNotNull(this)) + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr__inlineSpanString));
			// The field holds a pointer to a native string, which is read and converted to a
			// managed string.
			return IL2CPP.Il2CppStringToManaged(*(nint*)ptr);
		}
		set
		{
			IntPtr intPtr = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
			// A reference field is written through the GC write barrier so the collector tracks
			// the new string; a plain pointer store would skip that.
			IL2CPP.il2cpp_gc_wbarrier_set_field(intPtr, (IntPtr)(((byte*)intPtr) + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr__inlineSpanString)), IL2CPP.ManagedStringToIl2Cpp(value));
		}
	}

	public unsafe Il2CppSystem.Collections.Generic.List<Il2CppSystem.ReadOnlyMemory<char>> _spans
	{
		get
		{
			IntPtr ptr = (IntPtr)(((byte*)IL2CPP.Il2CppObjectBaseToPtrNotNull(this)) + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr__spans));
			// A zero pointer means the native field is null, so no wrapper is created and null is
			// returned.
			IntPtr intPtr = *(nint*)ptr;
			object result;
			if (intPtr != IntPtr.Zero)
			{
				// Non-null pointers go through Il2CppObjectPool, which supplies the managed
				// wrapper for that native list.
				Il2CppSystem.Collections.Generic.List<Il2CppSystem.ReadOnlyMemory<char>> obj = Il2CppObjectPool.Get<Il2CppSystem.Collections.Generic.List<Il2CppSystem.ReadOnlyMemory<char>>>(intPtr);
				result = obj;
			}
			else
			{
				result = null;
			}
			return (Il2CppSystem.Collections.Generic.List<Il2CppSystem.ReadOnlyMemory<char>>)result;
		}
		set
		{
			IntPtr intPtr = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
			// Il2CppObjectBaseToPtr is used for the value instead of the NotNull variant, so
			// assigning null stores a null reference.
			IL2CPP.il2cpp_gc_wbarrier_set_field(intPtr, (IntPtr)(((byte*)intPtr) + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr__spans)), IL2CPP.Il2CppObjectBaseToPtr(value));
		}
	}

	public unsafe int _Length_k__BackingField
	{
		get
		{
			IntPtr ptr = (IntPtr)(((byte*)IL2CPP.Il2CppObjectBaseToPtrNotNull(this)) + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr__Length_k__BackingField));
			// A plain int is read straight from memory; no conversion or barrier is involved, and
			// the setter writes the same way.
			return *(int*)ptr;
		}
		set
		{
			*(int*)(((byte*)IL2CPP.Il2CppObjectBaseToPtrNotNull(this)) + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr__Length_k__BackingField)) = value;
		}
	}

	public unsafe int Length
	{
		[CallerCount(0)]
		get
		{
			IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
			IntPtr exc = default(IntPtr);
			void** param = null;
			// The getter takes no arguments, so the parameter array is null; the int result comes
			// back boxed and is unboxed below.
			IntPtr intPtr = IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_get_Length_Public_get_Int32_0, IL2CPP.il2cpp_object_unbox(IL2CPP.Il2CppObjectBaseToPtrNotNull(this)), param, ref exc);
			// exc is filled in only when the native call threw; RaiseExceptionIfNecessary raises
			// it on the managed side before the result is read.
			Il2CppException.RaiseExceptionIfNecessary(exc);
			return *(int*)IL2CPP.il2cpp_object_unbox(intPtr);
		}
	}

	/// <summary>
	/// Allocates a fresh native object of this class through the pointer constructor, then runs the
	/// native constructor on its unboxed data with the span as the one argument.
	/// </summary>
	[CallerCount(0)]
	[CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 935102, XrefRangeEnd = 935105, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
	public unsafe InternableString(Il2CppSystem.ReadOnlySpan<char> span)
		: this(IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<InternableString>.NativeClassPtr))
	{
		IntPtr exc = default(IntPtr);
		void** ptr = stackalloc void*[1];
		*(nint*)ptr = IL2CPP.il2cpp_object_unbox(IL2CPP.Il2CppObjectBaseToPtrNotNull(span));
		IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr__ctor_Internal_Void_ReadOnlySpan_1_Char_0, IL2CPP.il2cpp_object_unbox(IL2CPP.Il2CppObjectBaseToPtrNotNull(this)), ptr, ref exc);
		Il2CppException.RaiseExceptionIfNecessary(exc);
	}

	/// <summary>
	/// Same allocate-then-construct sequence as the span overload, with the managed string
	/// converted to a native string first.
	/// </summary>
	[CallerCount(0)]
	[CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 935105, XrefRangeEnd = 935116, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
	public unsafe InternableString(string str)
		: this(IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<InternableString>.NativeClassPtr))
	{
		IntPtr exc = default(IntPtr);
		void** ptr = stackalloc void*[1];
		*(nint*)ptr = IL2CPP.ManagedStringToIl2Cpp(str);
		IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr__ctor_Internal_Void_String_0, IL2CPP.il2cpp_object_unbox(IL2CPP.Il2CppObjectBaseToPtrNotNull(this)), ptr, ref exc);
		Il2CppException.RaiseExceptionIfNecessary(exc);
	}

	/// <summary>
	/// Order matters here: the class pointer must be stored before class init and before any field
	/// or method lookup, since all of them take it as input.
	/// </summary>
	static InternableString()
	{
		Il2CppClassPointerStore<InternableString>.NativeClassPtr = IL2CPP.GetIl2CppClass("Microsoft.NET.StringTools.dll", "Microsoft.NET.StringTools", "InternableString");
		IL2CPP.il2cpp_runtime_class_init(Il2CppClassPointerStore<InternableString>.NativeClassPtr);
		NativeFieldInfoPtr__inlineSpan = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<InternableString>.NativeClassPtr, "_inlineSpan");
		NativeFieldInfoPtr__inlineSpanString = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<InternableString>.NativeClassPtr, "_inlineSpanString");
		NativeFieldInfoPtr__spans = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<InternableString>.NativeClassPtr, "_spans");
		// The Length auto-property's value lives in this compiler-named backing field, which is
		// why it is looked up by that exact name.
		NativeFieldInfoPtr__Length_k__BackingField = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<InternableString>.NativeClassPtr, "<Length>k__BackingField");
		NativeMethodInfoPtr__ctor_Internal_Void_ReadOnlySpan_1_Char_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<InternableString>.NativeClassPtr, 100663303);
		NativeMethodInfoPtr__ctor_Internal_Void_String_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<InternableString>.NativeClassPtr, 100663304);
		NativeMethodInfoPtr_get_Length_Public_get_Int32_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<InternableString>.NativeClassPtr, 100663305);
		NativeMethodInfoPtr_set_Length_Private_set_Void_Int32_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<InternableString>.NativeClassPtr, 100663306);
		NativeMethodInfoPtr_Equals_Public_Boolean_String_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<InternableString>.NativeClassPtr, 100663307);
		NativeMethodInfoPtr_ExpensiveConvertToString_Public_String_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<InternableString>.NativeClassPtr, 100663308);
		NativeMethodInfoPtr_ReferenceEquals_Public_Boolean_String_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<InternableString>.NativeClassPtr, 100663309);
		NativeMethodInfoPtr_ToString_Public_Virtual_String_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<InternableString>.NativeClassPtr, 100663310);
		NativeMethodInfoPtr_GetHashCode_Public_Virtual_Int32_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<InternableString>.NativeClassPtr, 100663311);
		NativeMethodInfoPtr_GetHashCodeHelper_Private_Static_UInt32_ptr_Char_Int32_UInt32_byref_Boolean_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<InternableString>.NativeClassPtr, 100663312);
		NativeMethodInfoPtr_RotateLeft_Private_Static_UInt32_UInt32_Int32_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<InternableString>.NativeClassPtr, 100663313);
	}

	/// <summary>
	/// Wraps an existing native object pointer without calling any native constructor.
	/// </summary>
	public InternableString(IntPtr pointer)
		: base(pointer)
	{
	}

	/// <summary>
	/// Converts other to a native string and calls native Equals; the boolean result is boxed, so
	/// its first byte is read and any nonzero value means true.
	/// </summary>
	[CallerCount(2)]
	[CachedScanResults(RefRangeStart = 935153, RefRangeEnd = 935155, XrefRangeStart = 935116, XrefRangeEnd = 935153, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
	public unsafe bool Equals(string other)
	{
		IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
		IntPtr exc = default(IntPtr);
		void** ptr = stackalloc void*[1];
		*(nint*)ptr = IL2CPP.ManagedStringToIl2Cpp(other);
		IntPtr intPtr = IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_Equals_Public_Boolean_String_0, IL2CPP.il2cpp_object_unbox(IL2CPP.Il2CppObjectBaseToPtrNotNull(this)), ptr, ref exc);
		Il2CppException.RaiseExceptionIfNecessary(exc);
		return *(byte*)IL2CPP.il2cpp_object_unbox(intPtr) != 0;
	}

	/// <summary>
	/// Calls the native conversion with no arguments and converts the returned native string to a
	/// managed one.
	/// </summary>
	[CallerCount(1)]
	[CachedScanResults(RefRangeStart = 935217, RefRangeEnd = 935218, XrefRangeStart = 935155, XrefRangeEnd = 935217, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
	public unsafe string ExpensiveConvertToString()
	{
		IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
		IntPtr exc = default(IntPtr);
		void** param = null;
		IntPtr ptr = IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_ExpensiveConvertToString_Public_String_0, IL2CPP.il2cpp_object_unbox(IL2CPP.Il2CppObjectBaseToPtrNotNull(this)), param, ref exc);
		Il2CppException.RaiseExceptionIfNecessary(exc);
		return IL2CPP.Il2CppStringToManaged(ptr);
	}

	/// <summary>
	/// Same marshalling as Equals: the argument becomes a native string and the boxed boolean
	/// result is decoded from its first byte.
	/// </summary>
	[CallerCount(1)]
	[CachedScanResults(RefRangeStart = 935240, RefRangeEnd = 935241, XrefRangeStart = 935218, XrefRangeEnd = 935240, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
	public unsafe bool ReferenceEquals(string str)
	{
		IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
		IntPtr exc = default(IntPtr);
		void** ptr = stackalloc void*[1];
		*(nint*)ptr = IL2CPP.ManagedStringToIl2Cpp(str);
		IntPtr intPtr = IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_ReferenceEquals_Public_Boolean_String_0, IL2CPP.il2cpp_object_unbox(IL2CPP.Il2CppObjectBaseToPtrNotNull(this)), ptr, ref exc);
		Il2CppException.RaiseExceptionIfNecessary(exc);
		return *(byte*)IL2CPP.il2cpp_object_unbox(intPtr) != 0;
	}

	/// <summary>
	/// Virtual override that forwards to the native ToString and converts the returned native
	/// string.
	/// </summary>
	[CallerCount(0)]
	[CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 935241, XrefRangeEnd = 935247, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
	public override unsafe string ToString()
	{
		IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
		IntPtr exc = default(IntPtr);
		void** param = null;
		IntPtr ptr = IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_ToString_Public_Virtual_String_0, IL2CPP.il2cpp_object_unbox(IL2CPP.Il2CppObjectBaseToPtrNotNull(this)), param, ref exc);
		Il2CppException.RaiseExceptionIfNecessary(exc);
		return IL2CPP.Il2CppStringToManaged(ptr);
	}

	/// <summary>
	/// Forwards to the native GetHashCode; the int comes back boxed and is unboxed before
	/// returning.
	/// </summary>
	[CallerCount(1)]
	[CachedScanResults(RefRangeStart = 935276, RefRangeEnd = 935277, XrefRangeStart = 935247, XrefRangeEnd = 935276, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
	public override unsafe int GetHashCode()
	{
		IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
		IntPtr exc = default(IntPtr);
		void** param = null;
		IntPtr intPtr = IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_GetHashCode_Public_Virtual_Int32_0, IL2CPP.il2cpp_object_unbox(IL2CPP.Il2CppObjectBaseToPtrNotNull(this)), param, ref exc);
		Il2CppException.RaiseExceptionIfNecessary(exc);
		return *(int*)IL2CPP.il2cpp_object_unbox(intPtr);
	}
}
/// <summary>
/// Wrapper for a class whose shown members are all static; nothing here creates a native instance,
/// and the pointer constructor only wraps an existing one.
/// </summary>
public abstract class Strings : Il2CppSystem.Object
{
	private static readonly IntPtr NativeMethodInfoPtr_WeakIntern_Public_Static_String_String_0;

	private static readonly IntPtr NativeMethodInfoPtr_WeakIntern_Public_Static_String_ReadOnlySpan_1_Char_0;

	static Strings()
	{
		// As in InternableString, the class pointer is set and the class initialized before the
		// two method handles are looked up.
		Il2CppClassPointerStore<Strings>.NativeClassPtr = IL2CPP.GetIl2CppClass("Microsoft.NET.StringTools.dll", "Microsoft.NET.StringTools", "Strings");
		IL2CPP.il2cpp_runtime_class_init(Il2CppClassPointerStore<Strings>.NativeClassPtr);
		NativeMethodInfoPtr_WeakIntern_Public_Static_String_String_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<Strings>.NativeClassPtr, 100663314);
		NativeMethodInfoPtr_WeakIntern_Public_Static_String_ReadOnlySpan_1_Char_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<Strings>.NativeClassPtr, 100663315);
	}

	/// <summary>
	/// Wraps an existing native pointer; no native code runs.
	/// </summary>
	public Strings(IntPtr pointer)
		: base(pointer)
	{
	}

	/// <summary>
	/// String overload: the managed string is converted to a native string, and the native result
	/// is converted back.
	/// </summary>
	[CallerCount(1)]
	[CachedScanResults(RefRangeStart = 935293, RefRangeEnd = 935294, XrefRangeStart = 935284, XrefRangeEnd = 935293, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
	public static unsafe string WeakIntern(string str)
	{
		IntPtr exc = default(IntPtr);
		void** ptr = stackalloc void*[1];
		*(nint*)ptr = IL2CPP.ManagedStringToIl2Cpp(str);
		// Static method, so IntPtr.Zero is passed where an instance pointer would go.
		IntPtr ptr2 = IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_WeakIntern_Public_Static_String_String_0, IntPtr.Zero, ptr, ref exc);
		Il2CppException.RaiseExceptionIfNecessary(exc);
		return IL2CPP.Il2CppStringToManaged(ptr2);
	}

	/// <summary>
	/// Span overload: no string is built before the call; the span's struct data goes to native
	/// code as it stands.
	/// </summary>
	[CallerCount(0)]
	[CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 935294, XrefRangeEnd = 935302, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
	public static unsafe string WeakIntern(Il2CppSystem.ReadOnlySpan<char> str)
	{
		IntPtr exc = default(IntPtr);
		void** ptr = stackalloc void*[1];
		*(nint*)ptr = IL2CPP.il2cpp_object_unbox(IL2CPP.Il2CppObjectBaseToPtrNotNull(str));
		IntPtr ptr2 = IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_WeakIntern_Public_Static_String_ReadOnlySpan_1_Char_0, IntPtr.Zero, ptr, ref exc);
		// Any native exception is raised before the returned pointer is converted to a managed
		// string.
		Il2CppException.RaiseExceptionIfNecessary(exc);
		return IL2CPP.Il2CppStringToManaged(ptr2);
	}
}

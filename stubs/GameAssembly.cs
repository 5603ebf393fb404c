// Stand-in for the native code of the string-tools assembly inside the game: its classes, their fields and the
// bodies of the methods that src/ invokes, written from the wrapper's names and comments and working on the
// stored text. In a game, the game's own native code takes its place.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Il2CppInterop.Runtime;

internal static unsafe class StringToolsNative
{
	/// <summary>
	/// The data of a native InternableString: its text as a span, the native string it was made from (zero when
	/// made from a span), a list of further pieces (zero while unset) and its length.
	/// </summary>
	private struct InternableStringData
	{
		public NativeSpan InlineSpan;

		public IntPtr InlineSpanString;

		public IntPtr Spans;

		public int Length;
	}

	/// <summary>
	/// The shared native string of each text, which ToString and WeakIntern hand out.
	/// </summary>
	private static readonly Dictionary<string, IntPtr> SharedStrings = new Dictionary<string, IntPtr>();

	internal static void Define()
	{
		NativeClass internableString = IL2CPP.DefineClass<InternableStringData>("Microsoft.NET.StringTools.dll", "Microsoft.NET.StringTools", "InternableString",
			("_inlineSpan", nameof(InternableStringData.InlineSpan)),
			("_inlineSpanString", nameof(InternableStringData.InlineSpanString)),
			("_spans", nameof(InternableStringData.Spans)),
			("<Length>k__BackingField", nameof(InternableStringData.Length)));
		internableString.AddMethod(100663303, (target, arguments) => Initialize(target, *(NativeSpan*)arguments[0], IntPtr.Zero));
		internableString.AddMethod(100663304, (target, arguments) => Initialize(target, IL2CPP.StringSpan(NotNull(arguments[0], "str")), (IntPtr)arguments[0]));
		internableString.AddMethod(100663305, (target, arguments) => IL2CPP.Box(Data(target)->Length));
		internableString.AddMethod(100663307, (target, arguments) => IL2CPP.Box(arguments[0] != null && Data(target)->InlineSpan.Chars.SequenceEqual(IL2CPP.StringSpan((IntPtr)arguments[0]).Chars)));
		internableString.AddMethod(100663308, (target, arguments) => IL2CPP.NewString(Data(target)->InlineSpan.Chars));
		internableString.AddMethod(100663309, (target, arguments) => IL2CPP.Box(Data(target)->InlineSpanString == (IntPtr)arguments[0]));
		internableString.AddMethod(100663310, (target, arguments) => Share(Data(target)->InlineSpan, IntPtr.Zero));
		internableString.AddMethod(100663311, (target, arguments) => IL2CPP.Box(string.GetHashCode(Data(target)->InlineSpan.Chars)));
		NativeClass strings = IL2CPP.DefineClass<byte>("Microsoft.NET.StringTools.dll", "Microsoft.NET.StringTools", "Strings");
		strings.AddMethod(100663314, (target, arguments) => Share(IL2CPP.StringSpan(NotNull(arguments[0], "str")), (IntPtr)arguments[0]));
		strings.AddMethod(100663315, (target, arguments) => Share(*(NativeSpan*)arguments[0], IntPtr.Zero));
	}

	private static InternableStringData* Data(IntPtr target)
	{
		return (InternableStringData*)target;
	}

	private static IntPtr NotNull(void* argument, string name)
	{
		if (argument == null)
		{
			throw new ArgumentNullException(name);
		}
		return (IntPtr)argument;
	}

	private static IntPtr Initialize(IntPtr target, NativeSpan text, IntPtr str)
	{
		Data(target)->InlineSpan = text;
		Data(target)->InlineSpanString = str;
		Data(target)->Spans = IntPtr.Zero;
		Data(target)->Length = text.Length;
		return IntPtr.Zero;
	}

	/// <summary>
	/// The shared native string of the text: the first one asked for, or the given string when the text is new
	/// and a string is given, else a new native string of the text.
	/// </summary>
	private static IntPtr Share(NativeSpan text, IntPtr str)
	{
		ref IntPtr shared = ref CollectionsMarshal.GetValueRefOrAddDefault(SharedStrings, text.ToString(), out bool exists);
		if (!exists)
		{
			shared = str != IntPtr.Zero ? str : IL2CPP.NewString(text.Chars);
		}
		return shared;
	}
}

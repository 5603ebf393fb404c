// Stand-in for the native code of the string-tools assembly inside the game: its classes, their fields and the
// bodies of the methods that src/ invokes, written from the wrapper's names and comments and working on the
// stored text. In a game, the game's own native code takes its place.
using System;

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

	internal static void Define()
	{
		NativeClass internableString = IL2CPP.DefineClass<InternableStringData>("Microsoft.NET.StringTools.dll", "Microsoft.NET.StringTools", "InternableString",
			("_inlineSpan", nameof(InternableStringData.InlineSpan)),
			("_inlineSpanString", nameof(InternableStringData.InlineSpanString)),
			("_spans", nameof(InternableStringData.Spans)),
			("<Length>k__BackingField", nameof(InternableStringData.Length)));
		internableString.AddMethod(100663304, (target, arguments) => Initialize(target, IL2CPP.StringSpan(NotNull(arguments[0], "str")), (IntPtr)arguments[0]));
		internableString.AddMethod(100663305, (target, arguments) => IL2CPP.Box(Data(target)->Length));
		IL2CPP.DefineClass<byte>("Microsoft.NET.StringTools.dll", "Microsoft.NET.StringTools", "Strings");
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
}

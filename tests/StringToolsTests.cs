/*
 * xUnit tests that drive the InternableString and Strings wrappers through the native method
 * bodies. They cover lengths, span rewrapping, text equality, conversions, identity of the stored
 * native string, hash codes, weak interning, and field reads and writes. A null span wrapper fails
 * on the managed side with NullReferenceException, while a null string reaches the native body and
 * comes back as an Il2CppException.
 */
using Il2CppInterop.Runtime;
using Xunit;

namespace Il2CppMicrosoft.NET.StringTools.Tests;

public class StringToolsTests
{
	[Fact]
	public void WrapsStringWithItsLength()
	{
		Assert.Equal(5, new InternableString("hello").Length);
		Assert.Equal(0, new InternableString("").Length);
	}

	[Fact]
	public void WrapsSpanOfAnotherInternableString()
	{
		InternableString fromSpan = new InternableString(new InternableString("hello")._inlineSpan);
		Assert.Equal(5, fromSpan.Length);
		Assert.Equal("hello", fromSpan.ExpensiveConvertToString());
	}

	[Fact]
	public void EqualsComparesText()
	{
		InternableString internable = new InternableString("hello");
		Assert.True(internable.Equals("hello"));
		Assert.False(internable.Equals("help"));
		// The native body checks for a null argument and answers false instead of reading a
		// string.
		Assert.False(internable.Equals(null));
	}

	[Fact]
	public void ConvertsBackToString()
	{
		InternableString internable = new InternableString("hello");
		Assert.Equal("hello", internable.ExpensiveConvertToString());
		Assert.Equal("hello", internable.ToString());
	}

	[Fact]
	public void ReferenceEqualsTestsIdentityOfTheNativeCopy()
	{
		// The wrapper hands the native side a fresh native copy of the argument, so not even the string that was
		// wrapped is the very native string stored; an instance made from a span stores none, as a null string.
		string text = "hello";
		Assert.False(new InternableString(text).ReferenceEquals(text));
		Assert.False(new InternableString(text).ReferenceEquals(null));
		Assert.True(new InternableString(new InternableString(text)._inlineSpan).ReferenceEquals(null));
	}

	[Fact]
	public void GetHashCodeFollowsText()
	{
		InternableString hello = new InternableString("hello");
		// The hash comes from the chars alone, so equal text gives equal hashes within one
		// process, whichever constructor made the instance.
		Assert.Equal(hello.GetHashCode(), new InternableString("hello").GetHashCode());
		Assert.Equal(hello.GetHashCode(), new InternableString(hello._inlineSpan).GetHashCode());
		Assert.NotEqual(hello.GetHashCode(), new InternableString("world").GetHashCode());
	}

	[Fact]
	public void WeakInternReturnsEqualText()
	{
		Assert.Equal("shared", Strings.WeakIntern("shared"));
		Assert.Equal("hello", Strings.WeakIntern(new InternableString("hello")._inlineSpan));
	}

	[Fact]
	public void NativeFieldsAreReadAndWritten()
	{
		InternableString internable = new InternableString("hello");
		Assert.Equal("hello", internable._inlineSpanString);
		// Only the stored string field changes; the span and Length still describe the old text's
		// chars.
		internable._inlineSpanString = "world";
		Assert.Equal("world", internable._inlineSpanString);
		Assert.Null(internable._spans);
		// Reading NativeClassPtr runs List's static constructor first, which looks up the class
		// pointer that il2cpp_object_new allocates a zeroed instance of.
		Il2CppSystem.Collections.Generic.List<Il2CppSystem.ReadOnlyMemory<char>> spans = new Il2CppSystem.Collections.Generic.List<Il2CppSystem.ReadOnlyMemory<char>>(IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<Il2CppSystem.Collections.Generic.List<Il2CppSystem.ReadOnlyMemory<char>>>.NativeClassPtr));
		internable._spans = spans;
		// Compared by pointer, because each read of _spans builds a new wrapper object.
		Assert.Equal(IL2CPP.Il2CppObjectBaseToPtr(spans), IL2CPP.Il2CppObjectBaseToPtr(internable._spans));
		internable._spans = null;
		Assert.Null(internable._spans);
		// Length reads this backing field natively, so 3 shows even though the text has 5 chars.
		internable._Length_k__BackingField = 3;
		Assert.Equal(3, internable.Length);
	}

	[Fact]
	public void NullSpanWrapperFailsInTheWrapper()
	{
		Assert.Throws<System.NullReferenceException>(() => new InternableString((Il2CppSystem.ReadOnlySpan<char>)null));
		Assert.Throws<System.NullReferenceException>(() => Strings.WeakIntern((Il2CppSystem.ReadOnlySpan<char>)null));
	}

	[Fact]
	public void NullStringRaisesTheNativeException()
	{
		// The native ArgumentNullException is boxed with its full type name, which the
		// Il2CppException message puts before the native message.
		Assert.Contains("System.ArgumentNullException", Assert.Throws<Il2CppException>(() => new InternableString((string)null)).Message);
		Assert.Contains("System.ArgumentNullException", Assert.Throws<Il2CppException>(() => Strings.WeakIntern((string)null)).Message);
	}
}

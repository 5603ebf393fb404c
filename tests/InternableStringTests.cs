using Il2CppMicrosoft.NET.StringTools;
using Xunit;

namespace Il2CppMicrosoft.NET.StringTools.Tests;

public class InternableStringTests
{
	[Fact]
	public void WrapsStringWithItsLength()
	{
		Assert.Equal(5, new InternableString("hello").Length);
		Assert.Equal(0, new InternableString("").Length);
	}
}

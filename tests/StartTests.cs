using UnityEngine;
using Xunit;

namespace Tests
{
	public class StartTests : World
	{
		[Fact]
		public void FreshStartShowsMain()
		{
			Start();
			Do("wait 2", "show");
			Assert.Equal("Main", Scene);
			Assert.Contains("scene Main", Output);
		}
	}
}

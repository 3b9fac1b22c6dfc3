/*
 * Checks the exact ToString text of Modifier, Reference and ImageReference, including the empty
 * string they give when nothing is set or a reference lacks a name or URL.
 */
using Xunit;

namespace Fennelio.TexyNet.Tests
{
	public class MarkupTests
	{
		[Fact]
		public void ModifierWritesTooltipClassesAndStylesInOrder()
		{
			var modifier = new Modifier("tip", "a").AddCssClass("b").AddStyle("x:1;").AddStyle("y", "2").AddStyle("z:3");

			// The tooltip goes in parentheses, classes go space-separated in brackets, and styles
			// go in braces, each style ending in one semicolon whether or not it was given with
			// one.
			Assert.Equal(" .(tip)[a b]{x:1;y:2;z:3}", modifier.ToString());
			Assert.Equal(" .[c]", new Modifier().AddCssClass("c").ToString());
			Assert.Equal("", new Modifier().ToString());
		}

		[Fact]
		public void ReferencesWriteTheirLineOrNothing()
		{
			Assert.Equal("[a]: /x", new Reference("a", "/x").ToString());
			Assert.Equal("[home]: /index.html Home .(tip)", new Reference("home", "/index.html", "Home", "tip").ToString());
			Assert.Equal("", new Reference("", "/x").ToString());
			Assert.Equal("", new Reference("a", null).ToString());
			Assert.Equal("[*logo*]: /logo.png .(Logo)", new ImageReference("logo", "/logo.png", "Logo").ToString());
		}
	}
}

/*
 * Tests the Texy class end to end: converting text with the configured provider, settings set in
 * code or read from a configuration section, the PreProcess and PostProcess events, the provider
 * collection's checks, link and image references, and the Texyfy web control. SectionTexy reaches
 * the constructor that takes a section name, so tests can name a missing section or one with
 * another default provider. SentSettings calls XmlRpcTexyProvider's private static
 * GetConfigurationStruct by reflection to see the struct built from a Texy's settings, so it
 * breaks if that method is renamed or its parameters change.
 */
using System;
using System.Collections.Generic;
using System.Configuration.Provider;
using System.IO;
using System.Reflection;
using System.Web.UI;
using CookComputing.XmlRpc;
using Fennelio.TexyNet.Providers;
using Fennelio.TexyNet.Web.UI;
using Xunit;

namespace Fennelio.TexyNet.Tests
{
	public class SectionTexy : Texy
	{
		public SectionTexy(string text, string sectionName) : base(text, sectionName) { }
	}

	/// <summary>
	/// Uppercases the text and ignores the settings, so the output shows that this provider, not
	/// the XML-RPC one, was picked from configuration.
	/// </summary>
	public class UpperCaseProvider : TexyProvider
	{
		public override string Version { get { return "upper"; } }
		public override string Process(string text, ITexySettings settings) { return text.ToUpperInvariant(); }
	}

	/// <summary>
	/// Derives from ProviderBase but not from TexyProvider, which the collection's Add is expected
	/// to reject with ArgumentException.
	/// </summary>
	public class OtherProvider : ProviderBase { }

	public class TexyTests
	{
		private static XmlRpcStruct SentSettings(ITexySettings settings)
		{
			var method = typeof(XmlRpcTexyProvider).GetMethod("GetConfigurationStruct", BindingFlags.NonPublic | BindingFlags.Static);
			// The target is null because the method is looked up as static.
			return (XmlRpcStruct)method.Invoke(null, new object[] { settings });
		}

		[Fact]
		public void ProcessConvertsThroughTheService()
		{
			Assert.Equal("<p>Hello <strong>world</strong></p>", Texy.Process("Hello **world**"));
			Assert.Equal("", Texy.Process(""));
		}

		[Fact]
		public void SettingsSetInCodeChangeTheResultAndEventsFireAroundProcess()
		{
			var texy = new Texy("See \"docs\":guide.html") { SingleLine = true };
			texy.LinkModule.Root = "http://example.org/";
			var events = new List<string>();
			texy.PreProcess += (sender, e) => events.Add("pre");
			texy.PostProcess += (sender, e) => events.Add("post");

			// Root is expected to prefix the relative link target, and SingleLine to drop the
			// paragraph wrapping seen in the other tests.
			Assert.Equal("See <a href=\"http://example.org/guide.html\">docs</a>", texy.Process());
			Assert.Equal(new[] { "pre", "post" }, events);
		}

		[Fact]
		public void ConfigSectionReachesTheSettingsThatAreSent()
		{
			var texy = new Texy("x");

			Assert.True(texy.SafeMode);
			Assert.True(texy.ObfuscateEmail);
			Assert.False(texy.MergeLines);
			Assert.Equal(2, texy.HeadingModule.Top);
			Assert.Equal("/img/", texy.ImageModule.Root);
			Assert.Equal(new[] { "note" }, texy.AllowedClasses);
			Assert.Equal(new[] { "color" }, texy.AllowedStyles);
			var tag = Assert.Single(texy.AllowedTags);
			Assert.Equal("a", tag.Name);
			Assert.Equal(new[] { "href" }, tag.Attributes);

			var sent = SentSettings(texy);
			Assert.Equal(new[] { "note" }, sent["allowedClasses"]);
			var allowedTags = Assert.IsType<XmlRpcStruct>(sent["allowedTags"]);
			Assert.Equal(new[] { "href" }, allowedTags["a"]);
		}

		[Fact]
		public void WithoutSectionTexyFallsBackToTrustMode()
		{
			var texy = new SectionTexy("x", "missing");

			Assert.True(texy.ObfuscateEmail);
			Assert.True(texy.MergeLines);
			Assert.False(texy.SafeMode);
			Assert.IsType<XmlRpcTexyProvider>(texy.Provider);

			var sent = SentSettings(texy);
			// Without a section, the allow lists are expected to be sent as false rather than as
			// empty arrays.
			Assert.Equal(false, sent["allowedClasses"]);
			Assert.Equal(false, sent["allowedTags"]);
		}

		[Fact]
		public void ProviderIsChosenByDefaultProviderName()
		{
			// The custom section names UpperCaseProvider as its default, so abc is expected to
			// come back uppercased.
			Assert.Equal("ABC", new SectionTexy("abc", "fennelio.texy.custom").Process());
			Assert.IsType<XmlRpcTexyProvider>(new SectionTexy("abc", "fennelio.texy.fallback").Provider);

			var texy = new Texy("abc") { Provider = null };
			Assert.Throws<NoProviderException>(() => texy.Process());

			var providers = new TexyProviderCollection();
			Assert.Throws<ArgumentException>(() => providers.Add(new OtherProvider()));
			Assert.Throws<ArgumentNullException>(() => providers.Add(null));
		}

		[Fact]
		public void VersionComesFromTheService()
		{
			Assert.Equal("texy-stand-in 1.0", new Texy().Version);
		}

		[Fact]
		public void ReferencesAreAppendedOnLinesOfTheirOwnAndResolved()
		{
			var texy = new Texy("See \"home\":[home] and [*logo*]");
			texy.LinkModule.References.Add(new Reference("home", "/index.html"));
			texy.ImageModule.References.Add(new ImageReference("logo", "logo.png", "Logo"));

			// The image reference's relative URL logo.png is expected to get the /img/ root that
			// the default section sets, as the configuration test also checks.
			Assert.Equal("<p>See <a href=\"/index.html\">home</a> and <img src=\"/img/logo.png\" alt=\"Logo\" /></p>", texy.Process());
		}

		[Fact]
		public void TexyfyRendersTheConvertedInnerText()
		{
			var control = new Texyfy { Texy = "Hello **world**" };
			var output = new StringWriter();
			control.RenderControl(new HtmlTextWriter(output));

			Assert.Equal("<p>Hello <strong>world</strong></p>", output.ToString());
		}
	}
}

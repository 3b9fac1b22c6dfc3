/*
 * Converts text by calling a remote XML-RPC service through a generated proxy. Process appends
 * link and image references to the text and flattens the settings into an XmlRpcStruct of keyed
 * values. It then sends the text as UTF-8 bytes and decodes the returned bytes the same way. The
 * proxy is created lazily with a built-in default address; Initialize, called when the provider is
 * loaded from configuration, replaces that address with the configured serviceUrl.
 */
using System;
using System.Collections.Specialized;
using System.Text;
using CookComputing.XmlRpc;

namespace Fennelio.TexyNet.Providers
{
	public class XmlRpcTexyProvider : TexyProvider
	{
		/// <summary>
		/// Serves as both the proxy's first address and the serviceUrl fallback in Initialize.
		/// </summary>
		private const string DefaultXmlRpcUrl = "http://xmlrpc.texy.info/";
		
		private ITexyConverter texyConverter;
		/// <summary>
		/// Creates the proxy on first access and reuses it afterwards. A provider built with new
		/// and never initialized talks to the default address.
		/// </summary>
		protected ITexyConverter TexyConverter
		{
			get
			{
				if (texyConverter == null)
				{
					texyConverter = XmlRpcProxyGen.Create<ITexyConverter>();
					texyConverter.Url = DefaultXmlRpcUrl;
				}
				return texyConverter;
			}
		}

		#region Static members

		/// <summary>
		/// Maps settings to the flat key names the service reads. For classes, styles and tags, a
		/// non-empty list wins over the boolean switch. With AllowedClasses = {"left", "right"},
		/// the key allowedClasses holds that array and AllowClasses is not sent; with an empty
		/// list, the key holds the switch. Null settings give an empty struct.
		/// </summary>
		private static XmlRpcStruct GetConfigurationStruct(ITexySettings settings)
		{
			var configuration = new XmlRpcStruct();
			if (settings == null) { return configuration; }
			configuration.Add("safeMode", settings.SafeMode);
			configuration.Add("singleLine", settings.SingleLine);
			if (settings.AllowedClasses.Count == 0)
			{
				configuration.Add("allowedClasses", settings.AllowClasses);
			}
			else
			{
				var allowedClasses = new string[settings.AllowedClasses.Count];
				settings.AllowedClasses.CopyTo(allowedClasses, 0);
				configuration.Add("allowedClasses", allowedClasses);
			}
			if (settings.AllowedStyles.Count == 0)
			{
				configuration.Add("allowedStyles", settings.AllowStyles);
			}
			else
			{
				var allowedStyles = new string[settings.AllowedStyles.Count];
				settings.AllowedStyles.CopyTo(allowedStyles, 0);
				configuration.Add("allowedStyles", allowedStyles);
			}
			if (settings.AllowedTags.Count == 0)
			{
				configuration.Add("allowedTags", settings.AllowTags);
			}
			else
			{
				configuration.Add("allowedTags", GetAllowedTags(settings));
			}
			configuration.Add("obfuscateEmail", settings.ObfuscateEmail);
			configuration.Add("mergeLines", settings.MergeLines);

			// Module values are read without null checks, so every module property must be set;
			// Texy builds all eight in both of its configuration paths.
			configuration.Add("blockModule.allowed.pre", settings.BlockModule.AllowedPre);
			configuration.Add("blockModule.allowed.text", settings.BlockModule.AllowedText);
			configuration.Add("blockModule.allowed.html", settings.BlockModule.AllowedHtml);

			configuration.Add("formatterModule.lineWrap", settings.FormatterModule.LineWrap);
			configuration.Add("formatterModule.indent", settings.FormatterModule.Indent);

			configuration.Add("headingModule.allowed.surrounded", settings.HeadingModule.AllowedSurrounded);
			configuration.Add("headingModule.allowed.underlined", settings.HeadingModule.AllowedUnderlined);
			configuration.Add("headingModule.top", settings.HeadingModule.Top);
			configuration.Add("headingModule.balancing", settings.HeadingModule.Balancing);

			configuration.Add("imageModule.root", settings.ImageModule.Root);
			configuration.Add("imageModule.linkedRoot", settings.ImageModule.LinkedRoot);
			configuration.Add("imageModule.leftClass", settings.ImageModule.LeftClass);
			configuration.Add("imageModule.rightClass", settings.ImageModule.RightClass);
			configuration.Add("imageModule.defaultAlt", settings.ImageModule.DefaultAlt);

			configuration.Add("imageDescModule.boxClass", settings.ImageDescriptionModule.BoxClass);
			configuration.Add("imageDescModule.leftClass", settings.ImageDescriptionModule.LeftClass);
			configuration.Add("imageDescModule.rightClass", settings.ImageDescriptionModule.RightClass);
			
			configuration.Add("linkModule.allowed.link", settings.LinkModule.AllowedLink);
			configuration.Add("linkModule.allowed.email", settings.LinkModule.AllowedEmail);
			configuration.Add("linkModule.allowed.url", settings.LinkModule.AllowedUrl);
			configuration.Add("linkModule.allowed.quickLink", settings.LinkModule.AllowedQuickLink);
			configuration.Add("linkModule.allowed.references", settings.LinkModule.AllowedReferences);
			configuration.Add("linkModule.root", settings.LinkModule.Root);
			configuration.Add("linkModule.emailOnClick", settings.LinkModule.EmailOnClick);
			configuration.Add("linkModule.imageOnClick", settings.LinkModule.ImageOnClick);
			configuration.Add("linkModule.popupOnClick", settings.LinkModule.PopupOnClick);
			configuration.Add("linkModule.forceNoFollow", settings.LinkModule.ForceNoFollow);

			configuration.Add("smiliesModule.allowed", settings.SmiliesModule.Allowed);
			configuration.Add("smiliesModule.root", settings.SmiliesModule.Root);
			configuration.Add("smiliesModule.class", settings.SmiliesModule.CssClass);

			configuration.Add("quoteModule.allowed.line", settings.QuoteModule.AllowedLine);
			configuration.Add("quoteModule.allowed.block", settings.QuoteModule.AllowedBlock);

			return configuration;
		}

		/// <summary>
		/// Appends each reference's ToString() on a new line using AppendLine, which writes
		/// Environment.NewLine. For example, "Hi" with references r1 and r2 becomes "Hi", newline,
		/// r1, newline, r2. An empty list returns the text unchanged.
		/// </summary>
		private static string AddReferences(string text, System.Collections.Generic.IList<Reference> references)
		{
			var buffer = new StringBuilder(text);
			foreach (var reference in references)
			{
				buffer.AppendLine().Append(reference.ToString());
			}
			return buffer.ToString();
		}

		/// <summary>
		/// Builds a struct keyed by tag name: a tag with attributes maps to an array of their
		/// names, and a tag without attributes maps to true. For example, a with href and title
		/// gives a = ["href", "title"], and br with no attributes gives br = true.
		/// </summary>
		private static XmlRpcStruct GetAllowedTags(ITexySettings settings)
		{
			var allowedTags = new XmlRpcStruct();
			foreach (var tag in settings.AllowedTags)
			{
				if (tag.Attributes.Count > 0)
				{
					var attributes = new string[tag.Attributes.Count];
					tag.Attributes.CopyTo(attributes, 0);
					allowedTags.Add(tag.Name, attributes);
				}
				else
				{
					allowedTags.Add(tag.Name, true);
				}
			}
			return allowedTags;
		}

		#endregion

		/// <summary>
		/// NameValueCollection.Add appends to an existing key rather than replacing it, so an empty
		/// serviceUrl entry is removed first. Otherwise the read below would return the
		/// comma-joined ",default" instead of the default address.
		/// </summary>
		public override void Initialize(string name, NameValueCollection config)
		{
			if (string.IsNullOrEmpty(config["serviceUrl"]))
			{
				config.Remove("serviceUrl");
				config.Add("serviceUrl", DefaultXmlRpcUrl);
			}
			base.Initialize(name, config);
			TexyConverter.Url = config["serviceUrl"];
		}

		public override string Process(string text, ITexySettings settings)
		{
			// Null or empty text returns an empty string without contacting the service.
			if (string.IsNullOrEmpty(text)) { return string.Empty; }
			// Link references go in before image references. Both lists are read from the
			// settings' modules, so settings must not be null at this point.
			text = AddReferences(text, settings.LinkModule.References);
			text = AddReferences(text, settings.ImageModule.References);
			var configuration = GetConfigurationStruct(settings);
			// A byte[] travels as XML-RPC base64, and UTF-8 is used in both directions so
			// non-ASCII text keeps its characters.
			var buffer = System.Text.Encoding.UTF8.GetBytes(text);
			buffer = TexyConverter.ToXhtml(buffer, configuration);
			return System.Text.Encoding.UTF8.GetString(buffer);
		}

		/// <summary>
		/// Each read makes a remote call.
		/// </summary>
		public override string Version
		{
			get { return TexyConverter.Version(); }
		}
	}
}

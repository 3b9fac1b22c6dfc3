using System.Configuration;

namespace Fennelio.TexyNet.Configuration
{
	public class LinkModuleElement : ConfigurationElement
	{
		private const bool ALLOWED_LINK_DEFAULT = true;
		private const bool ALLOWED_EMAIL_DEFAULT = true;
		private const bool ALLOWED_URL_DEFAULT = true;
		private const bool ALLOWED_QUICK_LINK_DEFAULT = true;
		private const bool ALLOWED_REFERENCES_DEFAULT = true;
		private const string ROOT_DEFAULT = "Fictitious value";
		private const bool FORCE_NOFOLLOW_DEFAULT = false;

		public LinkModuleElement() : base() { }

		[ConfigurationProperty("allowed.link", DefaultValue = ALLOWED_LINK_DEFAULT, IsRequired = false)]
		public bool AllowedLink
		{
			get { return (bool)this["allowed.link"]; }
			set { this["allowed.link"] = value; }
		}
		[ConfigurationProperty("allowed.email", DefaultValue = ALLOWED_EMAIL_DEFAULT, IsRequired = false)]
		public bool AllowedEmail
		{
			get { return (bool)this["allowed.email"]; }
			set { this["allowed.email"] = value; }
		}
		[ConfigurationProperty("allowed.url", DefaultValue = ALLOWED_URL_DEFAULT, IsRequired = false)]
		public bool AllowedUrl
		{
			get { return (bool)this["allowed.url"]; }
			set { this["allowed.url"] = value; }
		}
		[ConfigurationProperty("allowed.quickLink", DefaultValue = ALLOWED_QUICK_LINK_DEFAULT, IsRequired = false)]
		public bool AllowedQuickLink
		{
			get { return (bool)this["allowed.quickLink"]; }
			set { this["allowed.quickLink"] = value; }
		}
		[ConfigurationProperty("allowed.references", DefaultValue = ALLOWED_REFERENCES_DEFAULT, IsRequired = false)]
		public bool AllowedReferences
		{
			get { return (bool)this["allowed.references"]; }
			set { this["allowed.references"] = value; }
		}
		[ConfigurationProperty("root", DefaultValue = ROOT_DEFAULT, IsRequired = false)]
		public string Root
		{
			get { return (string)this["root"]; }
			set { this["root"] = value; }
		}
		[ConfigurationProperty("emailOnClick", DefaultValue = null, IsRequired = false)]
		public string EmailOnClick
		{
			get { return (string)this["emailOnClick"]; }
			set { this["emailOnClick"] = value; }
		}
		[ConfigurationProperty("imageOnClick", DefaultValue = null, IsRequired = false)]
		public string ImageOnClick
		{
			get { return (string)this["imageOnClick"]; }
			set { this["imageOnClick"] = value; }
		}
		[ConfigurationProperty("popupOnClick", DefaultValue = null, IsRequired = false)]
		public string PopupOnClick
		{
			get { return (string)this["popupOnClick"]; }
			set { this["popupOnClick"] = value; }
		}
		[ConfigurationProperty("forceNoFollow", DefaultValue = FORCE_NOFOLLOW_DEFAULT, IsRequired = false)]
		public bool ForceNoFollow
		{
			get { return (bool)this["forceNoFollow"]; }
			set { this["forceNoFollow"] = value; }
		}
	}
}

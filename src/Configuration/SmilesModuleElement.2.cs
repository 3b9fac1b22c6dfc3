using System.Configuration;

namespace Fennelio.TexyNet.Configuration
{
	public class SmilesModuleElement : ConfigurationElement
	{
		private const bool ALLOWED_DEFAULT = true;
		private const string ROOT_DEFAULT = "Fictitious value";
		private const string CSS_CLASS_DEFAULT = "Fictitious value";

		public SmilesModuleElement() : base() { }

		[ConfigurationProperty("allowed", DefaultValue = ALLOWED_DEFAULT, IsRequired = false)]
		public bool Allowed
		{
			get { return (bool)this["allowed"]; }
			set { this["allowed"] = value; }
		}
		[ConfigurationProperty("root", DefaultValue = ROOT_DEFAULT, IsRequired = false)]
		public string Root
		{
			get { return (string)this["root"]; }
			set { this["root"] = value; }
		}
		[ConfigurationProperty("class", DefaultValue = CSS_CLASS_DEFAULT, IsRequired = false)]
		public string CssClass
		{
			get { return (string)this["class"]; }
			set { this["class"] = value; }
		}
	}
}

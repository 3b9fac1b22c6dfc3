using System.Configuration;

namespace Fennelio.TexyNet.Configuration
{
	public class QuoteModuleElement : ConfigurationElement
	{
		private const bool ALLOWED_LINE_DEFAULT = true;
		private const bool ALLOWED_BLOCK_DEFAULT = true;

		public QuoteModuleElement() : base() { }

		[ConfigurationProperty("allowed.line", DefaultValue = ALLOWED_LINE_DEFAULT, IsRequired = false)]
		public bool AllowedLine
		{
			get { return (bool)this["allowed.line"]; }
			set { this["allowed.line"] = value; }
		}
		[ConfigurationProperty("allowed.block", DefaultValue = ALLOWED_BLOCK_DEFAULT, IsRequired = false)]
		public bool AllowedBlock
		{
			get { return (bool)this["allowed.block"]; }
			set { this["allowed.block"] = value; }
		}
	}
}

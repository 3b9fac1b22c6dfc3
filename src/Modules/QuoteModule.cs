/*
 * Holds the quote switches for lines and blocks, both on by default and optionally overwritten
 * from a configuration element; the provider sends them as quoteModule.allowed.* keys.
 */
namespace Fennelio.TexyNet.Modules
{
	using Configuration;

	public class QuoteModule
	{
		private bool allowedLine;
		private bool allowedBlock;

		public QuoteModule()
		{
			this.allowedBlock = true;
			this.allowedLine = true;
		}

		public QuoteModule(QuoteModuleElement element) : this() { ReadConfiguration(element); }

		private void ReadConfiguration(QuoteModuleElement element)
		{
			// A null element keeps both defaults.
			if (element == null) { return; }
			allowedBlock = element.AllowedBlock;
			allowedLine = element.AllowedLine;
		}

		public bool AllowedLine
		{
			get { return allowedLine; }
			set { allowedLine = value; }
		}
		public bool AllowedBlock
		{
			get { return allowedBlock; }
			set { allowedBlock = value; }
		}
	}
}

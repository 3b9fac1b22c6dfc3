/*
 * Holds the smilies switch, image root and CSS class, which the provider sends as smiliesModule.*
 * keys; a configuration element, when given, overwrites all three.
 */
using Fennelio.TexyNet.Configuration;

namespace Fennelio.TexyNet.Modules
{
	public class SmiliesModule
	{
		private bool allowed;
		private string root;
		private string cssClass;

		/// <summary>
		/// allowed is not assigned here, so it starts false, unlike the link and quote switches;
		/// root and class start empty.
		/// </summary>
		public SmiliesModule()
		{
			this.root = string.Empty;
			this.cssClass = string.Empty;
		}

		public SmiliesModule(SmilesModuleElement element) : this() { ReadConfiguration(element); }

		private void ReadConfiguration(SmilesModuleElement element)
		{
			if (element == null) { return; }
			allowed = element.Allowed;
			root = element.Root;
			cssClass = element.CssClass;
		}

		public bool Allowed
		{
			get { return allowed; }
			set { allowed = value; }
		}

		public string Root
		{
			get { return root; }
			set { root = value; }
		}

		public string CssClass
		{
			get { return cssClass; }
			set { cssClass = value; }
		}
	}
}

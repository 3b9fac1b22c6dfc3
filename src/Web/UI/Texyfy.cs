/*
 * Web control whose inner markup becomes the Texy property. That text is converted with the static
 * Texy.Process and written to the page on render.
 */
using System.Web;
using System.Web.UI;

namespace Fennelio.TexyNet.Web.UI
{
	[PersistChildren(false)]
	[ParseChildren(true, "Texy")]
	[ToolboxData("<{0}:Texyfy runat=\"server\"></{0}:Texyfy>")]
	public class Texyfy : System.Web.UI.Control
	{
		private string texy;

		/// <summary>
		/// Converts on every read, using a new Texy instance each time.
		/// </summary>
		public string Text { get { return Fennelio.TexyNet.Texy.Process(texy); } }
		[PersistenceMode(PersistenceMode.InnerDefaultProperty)]
		public string Texy { get { return texy; } set { texy = value; } }

		protected override void Render(HtmlTextWriter writer)
		{
			writer.Write(Text);
		}
	}
}

// Small stand-in for the partial-update add-on that the pages import, which cannot be had here.
// It holds only the members that the pages use: the mode flag, two empty controls for the markup,
// and a writer that buffers a page's output and writes it out afterwards. The client-side partial
// update itself is not rebuilt, so every page renders as a normal page.
namespace ComfortASP
{
	using System.IO;
	using System.Web.UI;

	/// <summary>
	/// A page whose partial-update mode can be switched on and off. The mode is kept in the
	/// ViewState, so it lasts across postbacks.
	/// </summary>
	public class ComfortASP_Page : Page
	{
		public bool HiddenFormPostBack
		{
			get { return ViewState["HiddenFormPostBack"] != null && (bool)ViewState["HiddenFormPostBack"]; }
			set { ViewState["HiddenFormPostBack"] = value; }
		}
	}

	/// <summary>
	/// Empty control, so that the transfer bar can stand in the markup.
	/// </summary>
	public class ComfortASP_TransferBar : Control
	{
	}

	/// <summary>
	/// Empty control, so that the manager can stand in the markup.
	/// </summary>
	public class ComfortASP_Manager : Control
	{
	}

	/// <summary>
	/// Buffers what a page renders into GetCASPWriter, and RenderCASP writes it to the real writer.
	/// </summary>
	public class ComfortASP_Base
	{
		private StringWriter _Buffer;

		/// <summary>
		/// Starts an empty buffer for the page's output.
		/// </summary>
		public void InitCASP(Page a_Page)
		{
			_Buffer = new StringWriter();
		}

		public HtmlTextWriter GetCASPWriter()
		{
			return new HtmlTextWriter(_Buffer);
		}

		public void RenderCASP(HtmlTextWriter a_HtmlTextWriter)
		{
			a_HtmlTextWriter.Write(_Buffer.ToString());
		}
	}
}

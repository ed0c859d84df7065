/*
 * Hosts the Calculator control on a plain page and routes rendering through a ComfortASP_Base
 * helper. OnInit has InitializeComponent create the helper before handing it the page. Render
 * draws the page into the helper's writer before the helper writes to the real response. The event
 * handlers update labels and the calculator's background color.
 */
namespace testDemo
{
	using System;
	using System.Drawing;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using ComfortASP;

	/// <summary>
	///	Summary description for Example3.
	/// </summary>
	public class Example3 : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Button Button2;
		protected System.Web.UI.WebControls.ListBox ListBox1;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.Panel Panel1;
		protected System.Web.UI.WebControls.Calendar Calendar1;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.Label Label3;
		protected System.Web.UI.WebControls.RadioButtonList RadioButtonList1;
		protected System.Web.UI.WebControls.Panel Panel3;
		protected System.Web.UI.WebControls.Panel Panel4;
		protected System.Web.UI.WebControls.Panel Panel2;
		protected System.Web.UI.WebControls.Label Label4;
		protected System.Web.UI.WebControls.Label Label5;
		protected System.Web.UI.WebControls.Panel Panel5;
		protected System.Web.UI.WebControls.Panel Panel6;
		protected System.Web.UI.WebControls.Panel Panel7;
		protected System.Web.UI.WebControls.Panel Panel8;
		protected System.Web.UI.WebControls.Panel Panel9;		
		protected System.Web.UI.WebControls.Button Button1;
		protected ComfortASP_TransferBar ComfortASP_TransferBar1;
		protected ComfortASP_Manager ComfortASP_Manager1;
		private ComfortASP_Base _ComfortASP_Base;

		
		private void Page_Load(object sender, System.EventArgs e)
		{
			// Today
			DateTime Now = DateTime.Now;
			// The timestamp, with milliseconds, is rebuilt on every request, postbacks included.
			Label5.Text = "Current Time from Server: " + Now.ToLongDateString() + " - " + Now.ToLongTimeString() +"_" + Now.Millisecond.ToString();
			// First Page Visit
			if (!IsPostBack)
			{
				// Set only on the first visit, so postbacks keep the user's color choice.
				RadioButtonList1.SelectedValue = "Silver";
			}
		}

		#region Web Form Designer generated code
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			// Must follow InitializeComponent, which is where _ComfortASP_Base is created.
			_ComfortASP_Base.InitCASP(this);
			base.OnInit(e);
		}
		
		/// <summary>
		///		Required method for Designer support - do not modify
		///		the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    
			this.Button1.Click += new System.EventHandler(this.Button1_Click);
			this.Button2.Click += new System.EventHandler(this.Button2_Click);
			this.RadioButtonList1.SelectedIndexChanged += new System.EventHandler(this.RadioButtonList1_SelectedIndexChanged);
			this.Calendar1.SelectionChanged += new System.EventHandler(this.Calendar1_SelectionChanged);
			this.Load += new System.EventHandler(this.Page_Load);
			this._ComfortASP_Base = new ComfortASP_Base();
		}
		#endregion

		private void Button1_Click(object sender, System.EventArgs e)
		{
			// These buttons only change the label on this page; no setting is switched here.
			Label4.Text  = "ComfortASP.NET is enabled now!";
			Label4.BackColor = Color.FromName("green");
		}

		private void Button2_Click(object sender, System.EventArgs e)
		{
			Label4.Text  = "ComfortASP.NET is disabled now!";
			Label4.BackColor = Color.FromName("red");
		}

		private void Calendar1_SelectionChanged(object sender, System.EventArgs e)
		{
			Label3.Text = Calendar1.SelectedDate.ToLongDateString();
			Label3.BackColor = Color.FromName("Silver");
		}

		private void RadioButtonList1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Relies on a control with ID Calculator1 on this page and uses the selected radio
			// value as a color name.
			Calculator l_Calculator = (Calculator)FindControl("Calculator1");
			l_Calculator.SetBackground(Color.FromName(RadioButtonList1.SelectedValue));
		}				

		protected override void Render(System.Web.UI.HtmlTextWriter a_HtmlTextWriter)
		{ 
			// The page's own output goes to the helper's writer, and only RenderCASP writes to the
			// writer the framework passed in.
			base.Render(_ComfortASP_Base.GetCASPWriter());
			_ComfortASP_Base.RenderCASP(a_HtmlTextWriter);
		}
	}
}

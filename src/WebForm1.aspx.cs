/*
 * Shows the same demo page as Example3 but inherits from ComfortASP_Page instead of wiring a
 * helper into OnInit and Render. The two buttons set the inherited HiddenFormPostBack flag and
 * report its state in Label4. The radio list recolors the Calculator1 control, and the calendar
 * echoes the picked date.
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
	///	Summary description for WebForm1.
	/// </summary>
	public class WebForm1 : ComfortASP_Page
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
		protected ComfortASP_TransferBar ComfortASP_TransferBar1;

		protected System.Web.UI.WebControls.Button Button1;
		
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
		}
		#endregion

		private void Button1_Click(object sender, System.EventArgs e)
		{
			// The flag comes from ComfortASP_Page; the label text and color only report the value
			// just set.
			HiddenFormPostBack = true;
			Label4.Text  = "ComfortASP.NET is enabled now!";
			Label4.BackColor = Color.FromName("green");
		}

		private void Button2_Click(object sender, System.EventArgs e)
		{
			HiddenFormPostBack = false;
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
			// Needs a control with ID Calculator1. SetBackground also stores the color in session,
			// so the calculator keeps it on later requests.
			Calculator l_Calculator = (Calculator)FindControl("Calculator1");
			l_Calculator.SetBackground(Color.FromName(RadioButtonList1.SelectedValue));
		}				
	}
}

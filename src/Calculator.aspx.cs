/*
 * Keeps a four-function integer calculator inside a user control and carries its state across
 * postbacks in session. Page_Load restores the five state fields and the panel color from session.
 * The click handlers then change the fields through AddDigit, DoOp and DoEquals, and OnPreRender
 * writes them back. The page life cycle runs Load, then events, then PreRender, and that order is
 * what keeps each request's changes. Numbers are kept as digit strings and only become BigInteger
 * values when an operator is evaluated.
 */
namespace testDemo
{

	using System;
	using System.Drawing;
	using System.Numerics;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
    using ComfortASP;

	/// <summary>
	///	Summary description for Calculator.
	/// </summary>
	public class Calculator : System.Web.UI.UserControl
	{
		protected System.Web.UI.WebControls.Panel Panel1;
		protected System.Web.UI.WebControls.Button Button_Plus;
		protected System.Web.UI.WebControls.Button Button_Equals;
		protected System.Web.UI.WebControls.Button Button_Clear;
		protected System.Web.UI.WebControls.Button Button_Zero;
		protected System.Web.UI.WebControls.Button Button_Minus;
		protected System.Web.UI.WebControls.Button Button_Three;
		protected System.Web.UI.WebControls.Button Button_Two;
		protected System.Web.UI.WebControls.Button Button_One;
		protected System.Web.UI.WebControls.Button Button_Mult;
		protected System.Web.UI.WebControls.Button Button_Six;
		protected System.Web.UI.WebControls.Button Button_Five;
		protected System.Web.UI.WebControls.Button Button_Four;
		protected System.Web.UI.WebControls.Button Button_Div;
		protected System.Web.UI.WebControls.Button Button_Nine;
		protected System.Web.UI.WebControls.Button Button_Eight;
		protected System.Web.UI.WebControls.TextBox TextBox_Display;
		protected System.Web.UI.WebControls.Button Button_Seven;
	
        /// <summary>
        /// Stores the color in session as well as on the panel, because OnPreRender does not save
        /// it and Page_Load re-applies it only from this key on later requests.
        /// </summary>
        public void SetBackground(Color a_Color)
        {
            Session["Calculator_BackColor"] = a_Color;
            Panel1.BackColor = a_Color;
        }
		/**
		 * Last operation
		 */
		public enum enLastOp
		{
			None,
			Plus,
			Minus,
			Mult,
			Div
		};
		/// <summary>
		/// _Display mirrors the text box. It starts as "0" while _CurrentNumber starts empty, so
		/// the first digit replaces the zero instead of being appended to it.
		/// </summary>
		private string _Display = "0";
		private string _CurrentNumber = string.Empty;
		private string _LastNumber = string.Empty;
		private enLastOp _LastOp = enLastOp.None;
		/// <summary>
		/// Set after an operator or equals so that the next digit starts a new number instead of
		/// extending the shown result.
		/// </summary>
		private bool _ResetNumber = false;

		private void Page_Load(object sender, System.EventArgs e)
		{

			// The session keys carry no control ID, so every Calculator in one session shares
			// these values. A missing key leaves the field default in place, as on the first
			// request.
			if (Session["Display"] != null)
				_Display         = (string)Session["Display"];
			if (Session["CurrentNumber"] != null)
				_CurrentNumber   = (string)Session["CurrentNumber"];
			if (Session["LastNumber"] != null)
				_LastNumber      = (string)Session["LastNumber"];
			if (Session["LastOp"] != null)
				_LastOp          = (enLastOp)Session["LastOp"];
			if (Session["ResetNumber"] != null)
				_ResetNumber     = (bool)Session["ResetNumber"];
			if (Session["Calculator_BackColor"] != null)
				Panel1.BackColor = (Color)Session["Calculator_BackColor"];

			TextBox_Display.Text =_Display;
		}
	
		protected override void OnPreRender(EventArgs e)
		{
			Session["Display"]        = _Display;
			Session["CurrentNumber"]  = _CurrentNumber;
			Session["LastNumber"]     = _LastNumber;
			Session["LastOp"]         = _LastOp;
			Session["ResetNumber"]    = _ResetNumber;
			base.OnPreRender (e);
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
			this.Button_Plus.Click += new System.EventHandler(this.Button_Plus_Click);
			this.Button_Equals.Click += new System.EventHandler(this.Button_Equals_Click);
			this.Button_Clear.Click += new System.EventHandler(this.Button_Clear_Click);
			this.Button_Zero.Click += new System.EventHandler(this.Button_Zero_Click);
			this.Button_Minus.Click += new System.EventHandler(this.Button_Minus_Click);
			this.Button_Three.Click += new System.EventHandler(this.Button_Three_Click);
			this.Button_Two.Click += new System.EventHandler(this.Button_Two_Click);
			this.Button_One.Click += new System.EventHandler(this.Button_One_Click);
			this.Button_Mult.Click += new System.EventHandler(this.Button_Mult_Click);
			this.Button_Six.Click += new System.EventHandler(this.Button_Six_Click);
			this.Button_Five.Click += new System.EventHandler(this.Button_Five_Click);
			this.Button_Four.Click += new System.EventHandler(this.Button_Four_Click);
			this.Button_Div.Click += new System.EventHandler(this.Button_Div_Click);
			this.Button_Nine.Click += new System.EventHandler(this.Button_Nine_Click);
			this.Button_Eight.Click += new System.EventHandler(this.Button_Eight_Click);
			this.Button_Seven.Click += new System.EventHandler(this.Button_Seven_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void Button_Zero_Click(object sender, System.EventArgs e)
		{
			AddDigit("0");
		} 

		private void Button_One_Click(object sender, System.EventArgs e)
		{
			AddDigit("1");
		} 

		private void Button_Two_Click(object sender, System.EventArgs e)
		{
			AddDigit("2");
		} 

		private void Button_Three_Click(object sender, System.EventArgs e)
		{
			AddDigit("3");
		} 

		private void Button_Four_Click(object sender, System.EventArgs e)
		{
			AddDigit("4");
		} 

		private void Button_Five_Click(object sender, System.EventArgs e)
		{
			AddDigit("5");
		} 

		private void Button_Six_Click(object sender, System.EventArgs e)
		{
			AddDigit("6");
		} 

		private void Button_Seven_Click(object sender, System.EventArgs e)
		{
			AddDigit("7");
		} 

		private void Button_Eight_Click(object sender, System.EventArgs e)
		{
			AddDigit("8");
		} 

		private void Button_Nine_Click(object sender, System.EventArgs e)
		{
			AddDigit("9");
		} 

		private void Button_Plus_Click(object sender, System.EventArgs e)
		{
			DoOp(enLastOp.Plus);
		} 

		private void Button_Minus_Click(object sender, System.EventArgs e)
		{
			DoOp(enLastOp.Minus);
		} 

		private void Button_Mult_Click(object sender, System.EventArgs e)
		{
			DoOp(enLastOp.Mult);
		} 

		private void Button_Div_Click(object sender, System.EventArgs e)
		{
			DoOp(enLastOp.Div);
		} 

		private void Button_Clear_Click(object sender, System.EventArgs e)
		{
			// Returns every field to its default; OnPreRender then saves these defaults, so later
			// requests also start afresh.
			_Display      = "0";
			_CurrentNumber= "";
			_LastNumber   = "";
			_LastOp       = enLastOp.None;
			_ResetNumber  = false;
			TextBox_Display.Text = "0";
		} 

		private void Button_Equals_Click(object sender, System.EventArgs e)
		{
			DoEquals();
		} 

		protected void AddDigit(string a_Digit)
		{
			// After an operator or equals, the shown number is discarded on the next digit.
			// Otherwise digits are appended as typed, so 0 then 5 reads "05" until an evaluation
			// reformats it through BigInteger.
			if(_ResetNumber)
			{
				_CurrentNumber = "";
				_ResetNumber=false;
			}
			_CurrentNumber += a_Digit;
			UpdateDisplay();
		} 

		protected void DoOp(enLastOp a_Op)
		{
			// A pending operator is evaluated first only when a second number has been typed since
			// it was chosen. So 2 + 3 + computes 5 and stores it as the new left operand, while
			// two operators in a row just replace the operator.
			if (_LastNumber != string.Empty && !_ResetNumber)
				DoEquals();
			_ResetNumber = true;
			_LastOp      = a_Op;
			// If no digit has been entered, _LastNumber becomes empty, and a later equals does
			// nothing.
			_LastNumber  = _CurrentNumber;

		} 

		protected void UpdateDisplay()
		{
			_Display = _CurrentNumber;
			TextBox_Display.Text = _Display;
		} 
		
		/// <summary>
		/// Does nothing when no operator is pending, so repeated equals is ignored. BigInteger
		/// keeps numbers and results exact however many digits are entered.
		/// </summary>
		protected void DoEquals()
		{
			if(_LastNumber == string.Empty)
				return;
			// The right operand is whatever _CurrentNumber holds, so 4 + = reuses the left number
			// and gives 8.
			if (_LastOp == enLastOp.Plus)
				_CurrentNumber = (BigInteger.Parse(_LastNumber) + BigInteger.Parse(_CurrentNumber)).ToString();
			if (_LastOp == enLastOp.Minus)
				_CurrentNumber = (BigInteger.Parse(_LastNumber) - BigInteger.Parse(_CurrentNumber)).ToString();
			if (_LastOp == enLastOp.Mult)
				_CurrentNumber = (BigInteger.Parse(_LastNumber) * BigInteger.Parse(_CurrentNumber)).ToString();
			// Dividing by zero shows 0 instead of throwing. Other divisions truncate toward zero,
			// so 7 / 2 gives 3 and -7 / 2 gives -3.
			if (_LastOp == enLastOp.Div)
				if (BigInteger.Parse(_CurrentNumber) == 0)
					_CurrentNumber = "0";
				else
					_CurrentNumber = (BigInteger.Parse(_LastNumber) / BigInteger.Parse(_CurrentNumber)).ToString();
			// Clearing the left operand ends the pending operation, so a further equals is ignored
			// and the next digit starts a new number.
			_LastNumber    = string.Empty;
			_ResetNumber   = true;
			UpdateDisplay();
		}
		
	}
}

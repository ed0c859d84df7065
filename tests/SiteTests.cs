/*
 * Tests both pages over HTTP through the site that SiteFixture starts once for the class. Each
 * test opens a new Browser, presses buttons or posts events, then checks the returned HTML.
 * Calculator state and the chosen colour are expected to persist across separate GET requests that
 * share a session cookie.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;
using Xunit;

namespace testDemo.Tests
{
	/// <summary>
	/// The jobs of both pages, driven over HTTP through the served site.
	/// </summary>
	public class SiteTests : IClassFixture<SiteFixture>
	{
		/// <summary>
		/// Form name of the calculator's display text box; Value reads its value attribute.
		/// </summary>
		private const string Display = "Calculator1$TextBox_Display";

		/// <summary>
		/// A new Browser has its own cookie container, so each call starts a new session.
		/// </summary>
		private static Browser Open(string a_Page)
		{
			Browser l_Browser = new Browser();
			l_Browser.Open(a_Page);
			return l_Browser;
		}

		/// <summary>
		/// Ordered to match the key string in Keys: a key's index there picks the button name, e.g.
		/// '+' is index 10, which gives "Plus".
		/// </summary>
		private static readonly string[] Buttons = { "Zero", "One", "Two", "Three", "Four", "Five", "Six", "Seven", "Eight", "Nine", "Plus", "Minus", "Mult", "Div", "Equals", "Clear" };

		private static void Keys(Browser a_Browser, string a_Keys)
		{
			// Each key is a separate postback that sends the button's name and value.
			foreach (char l_Key in a_Keys)
				a_Browser.Press("Calculator1$Button_" + Buttons["0123456789+-*/=C".IndexOf(l_Key)]);
		}

		/// <summary>
		/// The whole page arrives, on Example3 through the add-on's writer.
		/// </summary>
		[Theory]
		[InlineData("WebForm1.aspx")]
		[InlineData("Example3.aspx")]
		public void Opening_ShowsServerTimeSilverAndEveryPart(string a_Page)
		{
			Browser l_Browser = Open(a_Page);
			Assert.Matches("<form [^>]*id=\"Form1\"", l_Browser.Html);
			Assert.Contains("<span id=\"Label5\">Current Time from Server: ", l_Browser.Html);
			Assert.Contains(l_Browser.Inputs(), l_Input => l_Input["id"] == "RadioButtonList1_0" && l_Input.ContainsKey("checked") && l_Input["value"] == "Silver");
			Assert.Contains("id=\"Calendar1\"", l_Browser.Html);
			Assert.Equal("0", l_Browser.Value(Display));
			Assert.EndsWith("</html>", l_Browser.Html.Trim());
		}

		[Theory]
		[InlineData("WebForm1.aspx")]
		[InlineData("Example3.aspx")]
		public void Calculator_ComputesAndKeepsItsStateInTheSession(string a_Page)
		{
			// Each case pairs the keys pressed with the value the display should show afterwards,
			// including chained operators, a repeated equals and division by zero.
			foreach ((string Keys, string Shown) l_Case in new[]
			{
				("12+3=", "15"), ("9-4=", "5"), ("6*7=", "42"), ("8/2=", "4"),
				("2+3*", "5"), ("5+*2=", "10"), ("7+1==", "8"),
				("8/0=", "0"), ("12C", "0"),
				("12345678901+1=", "12345678902"), ("99999*99999=", "9999800001"),
			})
			{
				Browser l_Browser = Open(a_Page);
				// The leading C ensures every case starts from a cleared display.
				Keys(l_Browser, "C" + l_Case.Keys);
				Assert.True(l_Case.Shown == l_Browser.Value(Display), l_Case.Keys + " shows " + l_Browser.Value(Display));
			}
			Browser l_Again = Open(a_Page);
			Keys(l_Again, "C12+");
			// A plain GET in the same session discards the form, so the pending "12+" can only
			// come back from the session.
			l_Again.Open(a_Page);
			Keys(l_Again, "3=");
			Assert.Equal("15", l_Again.Value(Display));
		}

		[Theory]
		[InlineData("WebForm1.aspx")]
		[InlineData("Example3.aspx")]
		public void ColourList_RecoloursTheCalculatorForLaterRequests(string a_Page)
		{
			Browser l_Browser = Open(a_Page);
			// Imitates the radio list's auto postback for the second item.
			l_Browser.Post(("__EVENTTARGET", "RadioButtonList1_1"), ("RadioButtonList1", "Yellow"));
			Assert.Contains("id=\"Calculator1_Panel1\" style=\"background-color:Yellow;\"", l_Browser.Html);
			Keys(l_Browser, "1");
			Assert.Contains("id=\"Calculator1_Panel1\" style=\"background-color:Yellow;\"", l_Browser.Html);
			// A fresh GET still shows Yellow, so the colour outlives the posted form.
			l_Browser.Open(a_Page);
			Assert.Contains("id=\"Calculator1_Panel1\" style=\"background-color:Yellow;\"", l_Browser.Html);
		}

		[Theory]
		[InlineData("WebForm1.aspx")]
		[InlineData("Example3.aspx")]
		public void Calendar_ShowsThePickedDateOnSilver(string a_Page)
		{
			Browser l_Browser = Open(a_Page);
			// Takes the day number from the first calendar link.
			string l_Day = Regex.Match(l_Browser.Html, "__doPostBack\\('Calendar1','(\\d+)'\\)").Groups[1].Value;
			l_Browser.Post(("__EVENTTARGET", "Calendar1"), ("__EVENTARGUMENT", l_Day));
			// The day number counts days from the start of 2000; the fixture's LANG setting lets
			// the server's long date match the invariant format.
			string l_Date = new DateTime(2000, 1, 1).AddDays(int.Parse(l_Day)).ToString("D", CultureInfo.InvariantCulture);
			Assert.Contains("<span id=\"Label3\" style=\"background-color:Silver;\">" + l_Date + "</span>", l_Browser.Html);
		}

		[Theory]
		[InlineData("WebForm1.aspx")]
		[InlineData("Example3.aspx")]
		public void Buttons_ShowEnabledOnGreenAndDisabledOnRed(string a_Page)
		{
			Browser l_Browser = Open(a_Page);
			l_Browser.Press("Button1");
			// (?i) makes the colour and text match case-insensitive.
			Assert.Matches("(?i)<span id=\"Label4\" style=\"background-color:green;\">[^<]*enabled now!</span>", l_Browser.Html);
			l_Browser.Press("Button2");
			Assert.Matches("(?i)<span id=\"Label4\" style=\"background-color:red;\">[^<]*disabled now!</span>", l_Browser.Html);
		}
	}
}

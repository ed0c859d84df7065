using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading;

namespace testDemo.Tests
{
	/// <summary>
	/// Starts the site with the README's start command, waits until its first page has compiled and
	/// answers, and stops the whole process tree at the end.
	/// </summary>
	public class SiteFixture : IDisposable
	{
		private readonly Process _Serve;

		public SiteFixture()
		{
			string l_Root = AppContext.BaseDirectory;
			while (!File.Exists(Path.Combine(l_Root, "serve")))
				l_Root = Path.GetDirectoryName(l_Root.TrimEnd('/'));
			ProcessStartInfo l_Start = new ProcessStartInfo(Path.Combine(l_Root, "serve"))
			{
				WorkingDirectory = l_Root,
				RedirectStandardOutput = true,
				RedirectStandardError = true,
			};
			// The long date that the calendar shows depends on the server's culture.
			l_Start.Environment["LANG"] = "C";
			_Serve = Process.Start(l_Start);
			_Serve.BeginOutputReadLine();
			_Serve.BeginErrorReadLine();
			using HttpClient l_Client = new HttpClient();
			for (DateTime l_Until = DateTime.Now.AddMinutes(5); ; Thread.Sleep(1000))
			{
				try
				{
					if (l_Client.GetAsync(Browser.Site + "WebForm1.aspx").Result.IsSuccessStatusCode)
						return;
				}
				catch (AggregateException) { }
				if (DateTime.Now > l_Until || _Serve.HasExited)
				{
					Dispose();
					throw new InvalidOperationException("the site did not start");
				}
			}
		}

		public void Dispose()
		{
			_Serve.Kill(true);
			_Serve.WaitForExit();
		}
	}

	/// <summary>
	/// Drives one page as a browser would: it keeps the session cookie and posts back the form's
	/// fields (hidden, text and checked radio inputs) together with what the test changes.
	/// </summary>
	public class Browser
	{
		public const string Site = "http://127.0.0.1:8080/";
		private readonly HttpClient _Client = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() })
		{
			BaseAddress = new Uri(Site),
			Timeout = TimeSpan.FromMinutes(3),
		};
		private string _Page;
		public string Html;

		public void Open(string a_Page)
		{
			_Page = a_Page;
			Html = _Client.GetStringAsync(a_Page).Result;
		}

		public List<Dictionary<string, string>> Inputs()
		{
			return Regex.Matches(Html, "<input ([^>]*)>").Select(l_Input =>
				Regex.Matches(l_Input.Groups[1].Value, "(\\w+)=\"([^\"]*)\"").ToDictionary(
					l_Attribute => l_Attribute.Groups[1].Value,
					l_Attribute => WebUtility.HtmlDecode(l_Attribute.Groups[2].Value))).ToList();
		}

		public string Value(string a_Name)
		{
			return Inputs().First(l_Input => l_Input.GetValueOrDefault("name") == a_Name)["value"];
		}

		public void Post(params (string Name, string Value)[] a_Fields)
		{
			Dictionary<string, string> l_Form = new Dictionary<string, string>();
			foreach (Dictionary<string, string> l_Input in Inputs())
				if (l_Input.ContainsKey("name") && (l_Input["type"] == "hidden" || l_Input["type"] == "text" || l_Input.ContainsKey("checked")))
					l_Form[l_Input["name"]] = l_Input.GetValueOrDefault("value", "");
			foreach ((string Name, string Value) l_Field in a_Fields)
				l_Form[l_Field.Name] = l_Field.Value;
			HttpResponseMessage l_Response = _Client.PostAsync(_Page, new FormUrlEncodedContent(l_Form)).Result;
			Html = l_Response.Content.ReadAsStringAsync().Result;
			l_Response.EnsureSuccessStatusCode();
		}

		/// <summary>
		/// Presses a submit button, which sends its name and text.
		/// </summary>
		public void Press(string a_Name)
		{
			Post((a_Name, Value(a_Name)));
		}
	}
}

using System;
using System.Net;
using System.Text.RegularExpressions;

namespace TransitSearch {
	/// <summary>
	/// The fetch and the reading of links that the four search handlers share.
	/// </summary>
	internal static class SearchPage {
		private static readonly Regex Link = new Regex("<a\\s[^>]*href=\"([^\"]*)\"[^>]*>(.*?)</a>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
		/// <summary>
		/// Asks the search service at address for nazwa, escaped, and adds one row for each result
		/// link on the page: Nazwa its text, Adres its address. A failed request adds nothing and
		/// throws nothing.
		/// </summary>
		public static void Fill(System.Windows.Controls.ListView lv, string address, string nazwa) {
			string page;
			try {
				net.Http http = new net.Http();
				page = http.SourceFromHttp(address + Uri.EscapeDataString(nazwa));
			}
			catch {
				return;
			}
			foreach (Match link in Link.Matches(page)) {
				Add row = new Add();
				row.Nazwa = WebUtility.HtmlDecode(link.Groups[2].Value).Trim();
				row.Adres = WebUtility.HtmlDecode(link.Groups[1].Value);
				lv.Items.Add(row);
			}
		}
	}
}

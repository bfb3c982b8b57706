namespace TransitSearch {
	/// <summary>
	/// Searches routes. Only the second search kind offers this source.
	/// </summary>
	internal class RouteSearchHandler {
		private const string SecondaryAddress = "http://www.portal.example/downloader/szukaj.php?serwis=trasa&typ=2&q=";
		public void SearchSecondary(System.Windows.Controls.ListView lv, string nazwa) {
			SearchPage.Fill(lv, SecondaryAddress, nazwa);
		}
	}
}

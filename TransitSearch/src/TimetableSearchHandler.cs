namespace TransitSearch {
	/// <summary>
	/// Searches timetables. SearchPrimary serves the first search kind, SearchSecondary the second.
	/// </summary>
	internal class TimetableSearchHandler {
		private const string PrimaryAddress = "http://www.portal.example/downloader/szukaj.php?serwis=rozklad&typ=1&q=";
		private const string SecondaryAddress = "http://www.portal.example/downloader/szukaj.php?serwis=rozklad&typ=2&q=";
		public void SearchPrimary(System.Windows.Controls.ListView lv, string nazwa) {
			SearchPage.Fill(lv, PrimaryAddress, nazwa);
		}
		public void SearchSecondary(System.Windows.Controls.ListView lv, string nazwa) {
			SearchPage.Fill(lv, SecondaryAddress, nazwa);
		}
	}
}

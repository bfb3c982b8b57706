/*
 * Offers a two-level search choice: TypList gives the type values, WebList gives the service
 * values for a type, and Szukaj passes a name to a handler chosen by type and service. Every value
 * comes from AssemblyGuard.GetString by key and is matched with ordinary string equality, so only
 * exact text selects a branch. Each Szukaj call builds a fresh handler, and the class keeps no
 * state between calls.
 */
namespace TransitSearch {
	public class SearchProvider {
		public string[] TypList() {
			string[] lista = new string[2];
			lista[0] = AssemblyGuard.GetString(-156104966);
			lista[1] = AssemblyGuard.GetString(-156104977);
			return lista;
		}
		public string[] WebList(string typ) {
			// A null or unmatched type returns this empty array rather than null.
			string[] lista = new string[0];
			if (typ != null) {
				if (typ == AssemblyGuard.GetString(-156104966)) {
					lista = new string[2];
					lista[0] = AssemblyGuard.GetString(-156104989);
					lista[1] = AssemblyGuard.GetString(-156105005);
				}
				else if (typ == AssemblyGuard.GetString(-156104977)) {
					lista = new string[3];
					lista[0] = AssemblyGuard.GetString(-156104989);
					lista[1] = AssemblyGuard.GetString(-156105026);
					lista[2] = AssemblyGuard.GetString(-156105005);
				}
			}
			return lista;
		}
		public void Szukaj(System.Windows.Controls.ListView lv, string typ, string serwis, string nazwa) {
			// A null type or service returns without touching the list view; nazwa is passed on as
			// given, even if null.
			if (typ == null || serwis == null) {
				return;
			}
			// The first type routes to SearchPrimary and the second to SearchSecondary; a service
			// with no matching branch does nothing.
			if (typ == AssemblyGuard.GetString(-156104966)) {
				if (serwis == AssemblyGuard.GetString(-156104989)) {
					StopSearchHandler stopHandler = new StopSearchHandler();
					stopHandler.SearchPrimary(lv, nazwa);
				}
				else if (serwis == AssemblyGuard.GetString(-156105044)) {
					LineSearchHandler lineHandler = new LineSearchHandler();
					lineHandler.SearchPrimary(lv, nazwa);
				}
				else if (serwis == AssemblyGuard.GetString(-156105005)) {
					TimetableSearchHandler timetableHandler = new TimetableSearchHandler();
					timetableHandler.SearchPrimary(lv, nazwa);
				}
			}
			else if (typ == AssemblyGuard.GetString(-156104977)) {
				if (serwis == AssemblyGuard.GetString(-156104989)) {
					StopSearchHandler stopHandler = new StopSearchHandler();
					stopHandler.SearchSecondary(lv, nazwa);
				}
				else if (serwis == AssemblyGuard.GetString(-156105026)) {
					RouteSearchHandler routeHandler = new RouteSearchHandler();
					routeHandler.SearchSecondary(lv, nazwa);
				}
				else if (serwis == AssemblyGuard.GetString(-156105044)) {
					LineSearchHandler lineHandler = new LineSearchHandler();
					lineHandler.SearchSecondary(lv, nazwa);
				}
				else if (serwis == AssemblyGuard.GetString(-156105005)) {
					TimetableSearchHandler timetableHandler = new TimetableSearchHandler();
					timetableHandler.SearchSecondary(lv, nazwa);
				}
			}
		}
		public SearchProvider() {
		}
	}
}

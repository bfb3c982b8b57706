/*
 * Holds four string values, each property storing and returning its private field unchanged, with
 * no checks or conversion.
 */
namespace TransitSearch {
	public class Add {
		private string nazwa;
		private string czas;
		private string wielkosc;
		private string adres;
		public string Nazwa {
			get {
				return this.nazwa;
			}
			set {
				this.nazwa = value;
			}
		}
		public string Czas {
			get {
				return this.czas;
			}
			set {
				this.czas = value;
			}
		}
		public string Wielkosc {
			get {
				return this.wielkosc;
			}
			set {
				this.wielkosc = value;
			}
		}
		public string Adres {
			get {
				return this.adres;
			}
			set {
				this.adres = value;
			}
		}
		/// <summary>
		/// All four fields start null until their properties are set.
		/// </summary>
		public Add() {
		}
	}
}

using System;
using System.IO;
using System.Windows.Forms;

namespace SupportAssistent
{
	/// <summary>
	/// Programmstart und Analyse
	/// </summary>
	internal static class Program
	{
		/// <summary>
		/// Der Haupteinstiegspunkt für die Anwendung
		/// </summary>
		[STAThread]
		private static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new SupportAssistentForm());
		}

		/// <summary>
		/// Daten dieses Computers erfassen und als Analysedatei in ein neues Arbeitsverzeichnis schreiben
		/// </summary>
		/// <param name="speicherOrte">Verzeichnis der Analysedatei</param>
		/// <param name="fehlerMeldung">Fehlermeldung</param>
		/// <returns>true, wenn die Analysedatei geschrieben wurde</returns>
		internal static bool Analysiere(out string speicherOrte, out string fehlerMeldung)
		{
			speicherOrte = Funktionen.GetTempDirectory();
			if (!Funktionen.CreateDirectory(speicherOrte, out fehlerMeldung))
			{
				return false;
			}

			var analyseDaten = new AnalyseDatenAlle
			{
				Version = typeof(Program).Assembly.GetName().Version.ToString(),
				ErstellDatum = DateTime.Now,
				ComputerName = Environment.MachineName,
				Systemhersteller = Funktionen.Systemhersteller(),
				Systemmodell = Funktionen.Systemmodell(),
				UserDomainName = Environment.UserDomainName,
				UserName = Funktionen.GetNameAktuellerBenutzer(),
				UserSid = Funktionen.GetSidAktuellerBenutzer(),
				TerminalServerSession = SystemInformation.TerminalServerSession
			};

			string datei = Path.Combine(speicherOrte, "Analyse_" + Funktionen.UtcDatumFuerDateiname(DateTime.UtcNow) + ".xml");
			return Xml.XmlDateiSchreiben(datei, typeof(AnalyseDatenAlle), analyseDaten, out fehlerMeldung);
		}
	}
}

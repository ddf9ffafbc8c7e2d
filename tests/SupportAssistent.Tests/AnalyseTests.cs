/*
 * xUnit tests that run the real analysis on the current machine and compare the XML with live
 * system values. AnalyseLesen runs the analysis, loads the single file and removes the directory.
 * The e-mail test writes temporary program entries under both the machine and user Mail keys and
 * restores the previous defaults afterwards; writing the machine key needs administrator rights.
 * The remaining tests pin error and formatting behaviour of Funktionen and Xml.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using System.Xml.Linq;
using Microsoft.Win32;
using Xunit;

namespace SupportAssistent.Tests
{
	public class AnalyseTests
	{
		/// <summary>
		/// Program.Analysiere ausführen, die geschriebene Analysedatei lesen und das Verzeichnis entfernen
		/// </summary>
		private static XElement AnalyseLesen()
		{
			string speicherOrte;
			string fehlerMeldung;
			bool ergebnis = Program.Analysiere(out speicherOrte, out fehlerMeldung);
			try
			{
				Assert.True(ergebnis, fehlerMeldung);
				// Assert.Single fails unless exactly one analysis file was written; XDocument.Load
				// reads it fully, so the root outlives the deleted file.
				return XDocument.Load(Assert.Single(Directory.GetFiles(speicherOrte, "Analyse_*.xml"))).Root;
			}
			finally
			{
				// Runs even when an assertion fails, so no test directory is left behind.
				Directory.Delete(speicherOrte, true);
			}
		}

		[Fact]
		public void AnalysiereSchreibtAnalysedateiInsNeueVerzeichnis()
		{
			XElement analyse = AnalyseLesen();

			// These checks pin the XML element and attribute names, which differ from the property
			// names.
			Assert.Equal("AnalyseDaten", analyse.Name.LocalName);
			Assert.Equal(Environment.MachineName, (string)analyse.Element("Computername"));
			Assert.False(string.IsNullOrEmpty((string)analyse.Element("Benutzer")));
			Assert.False(string.IsNullOrEmpty((string)analyse.Element("SID")));

			Assert.Equal(Environment.GetEnvironmentVariable("TEMP"), (string)analyse.Element("Betriebssystem").Element("TEMP-Verzeichnis"));
			DriveInfo laufwerk = DriveInfo.GetDrives()[0];
			XElement ersterLaufwerk = analyse.Element("Laufwerke").Element("Laufwerk");
			Assert.Equal(laufwerk.Name, (string)ersterLaufwerk.Attribute("Name"));
			// Expects the first drive to be ready, since unready drives carry no capacity.
			Assert.Equal(Funktionen.BytesToString(laufwerk.TotalSize), (string)ersterLaufwerk.Attribute("SpeicherKapazität"));
			Assert.False(string.IsNullOrEmpty((string)analyse.Element("Arbeitsspeicher").Attribute("Kapazität")));
			// The comparison is order-sensitive, so the file must keep the system's interface
			// order.
			Assert.Equal(NetworkInterface.GetAllNetworkInterfaces().Select(n => n.Description), analyse.Element("Netzwerkkarten").Elements().Select(e => e.Value));
			Rectangle bildschirm = Screen.PrimaryScreen.Bounds;
			// Contains is used because a machine with several monitors lists several resolutions.
			Assert.Contains(bildschirm.Width + " x " + bildschirm.Height, analyse.Element("Anzeige").Elements("Monitor").Select(m => (string)m.Attribute("Auflösung")));
		}

		[Fact]
		public void EmailProgrammDesBenutzerstandardsIstStandardprogramm()
		{
			string mailSchluessel = @"SOFTWARE\Clients\Mail";
			string[] namen = { "SupportAssistentTestMailA", "SupportAssistentTestMailB" };
			string programm = typeof(Program).Assembly.Location;
			using (RegistryKey mail = Registry.LocalMachine.CreateSubKey(mailSchluessel))
			using (RegistryKey benutzerMail = Registry.CurrentUser.CreateSubKey(mailSchluessel))
			{
				// The previous defaults are saved so the finally block can restore them.
				object alterStandard = benutzerMail.GetValue(null);
				object alterMaschinenStandard = mail.GetValue(null);
				try
				{
					mail.CreateSubKey(namen[0] + @"\shell\open\command").SetValue(null, "/nicht/vorhanden.exe /mail");
					mail.CreateSubKey(namen[1] + @"\shell\open\command").SetValue(null, "\"" + programm + "\" /mail");
					// The machine default names A and the user default names B, so B must win.
					mail.SetValue(null, namen[0]);
					benutzerMail.SetValue(null, namen[1]);

					// Only the two test entries are kept, because the real machine may list other
					// programs.
					var programme = AnalyseLesen().Element("E-Mail-Programme").Elements("Programm").Where(p => namen.Contains((string)p.Attribute("Name"), StringComparer.OrdinalIgnoreCase)).ToList();

					Assert.Equal(2, programme.Count);
					XElement standard = Assert.Single(programme, p => (bool)p.Attribute("Standardprogramm"));
					Assert.Equal(namen[1], (string)standard.Attribute("Name"), ignoreCase: true);
					// B quotes the test assembly's path, so its version is that file's
					// FileVersion.
					Assert.Equal(FileVersionInfo.GetVersionInfo(programm).FileVersion, (string)standard.Attribute("Version"));
					Assert.Equal(string.Empty, (string)programme.Single(p => p != standard).Attribute("Version"));
				}
				finally
				{
					foreach (string name in namen)
					{
						// Passing false avoids an exception when the entry was never created.
						mail.DeleteSubKeyTree(name, false);
					}
					StandardZuruecksetzen(mail, alterMaschinenStandard);
					StandardZuruecksetzen(benutzerMail, alterStandard);
				}
			}
		}

		private static void StandardZuruecksetzen(RegistryKey schluessel, object wert)
		{
			if (wert == null)
			{
				// A null saved value means no default value existed before, so it is removed
				// instead of set.
				schluessel.DeleteValue(string.Empty, false);
			}
			else
			{
				schluessel.SetValue(null, wert);
			}
		}
	}

	public class FunktionenTests
	{
		[Fact]
		public void BytesToStringKuerztAufZweiNachkommastellen()
		{
			Assert.Equal("1000 bytes", Funktionen.BytesToString(1000L));
			// 2047 / 1024 = 1.999..., which is cut to 1.99 rather than rounded to 2.00, in the
			// current culture's format.
			Assert.Equal(1.99.ToString(CultureInfo.CurrentCulture) + " KB", Funktionen.BytesToString(2047L));
			// long.MaxValue is about 8 EB, so the largest unit must be reached without overflow.
			Assert.EndsWith(" EB", Funktionen.BytesToString(long.MaxValue));
		}

		[Fact]
		public void UtcDatumFuerDateinameErsetztDoppelpunktUndPlus()
		{
			Assert.Equal(string.Empty, Funktionen.UtcDatumFuerDateiname(null));
			// The local clock digits are kept, with ':' turned into '_'.
			string teil = Funktionen.UtcDatumFuerDateiname(new DateTime(2026, 12, 13, 10, 15, 30, DateTimeKind.Local));
			Assert.StartsWith("2026-12-13T10_15_30", teil);
			Assert.DoesNotContain(":", teil);
			Assert.DoesNotContain("+", teil);
		}

		[Fact]
		public void CreateDirectoryUnterEinerDateiMeldetFehler()
		{
			// GetTempFileName creates a real file, and no directory can be created beneath a file.
			string datei = Path.GetTempFileName();
			try
			{
				string err;
				Assert.False(Funktionen.CreateDirectory(Path.Combine(datei, "neu"), out err));
				Assert.Contains("kann nicht angelegt werden!", err);
			}
			finally
			{
				File.Delete(datei);
			}
		}
	}

	public class XmlTests
	{
		[Fact]
		public void XmlDateiSchreibenInFehlendesVerzeichnisMeldetFehler()
		{
			// The fresh temporary path is never created, so writing into it must fail.
			string datei = Path.Combine(Funktionen.GetTempDirectory(), "Analyse.xml");
			string err;
			Assert.False(Xml.XmlDateiSchreiben(datei, typeof(AnalyseDatenAlle), new AnalyseDatenAlle(), out err));
			Assert.StartsWith("Die XML-Datei \"" + datei + "\" kann nicht erzeugt werden!", err);
		}
	}
}

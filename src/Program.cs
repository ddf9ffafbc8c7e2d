/*
 * Collects facts about this Windows computer and writes them as one XML analysis file, and also
 * starts the Windows Forms window. Analysiere first creates a new working directory and stops with
 * the error text if that fails. It then fills an AnalyseDatenAlle object, with each private Get
 * method reading one source: the environment, WMI, the registry, drives, screens, printers or
 * system files. It then serializes the object into a file in that directory. Only the architecture
 * and WMI lookups catch their own errors; an exception in any other lookup leaves Analysiere.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Management;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using Microsoft.Win32;
using Solratia.dakota;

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
			// Must run before the first window is created, or Windows Forms throws
			// InvalidOperationException.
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
			// The path is assigned before creation, so the caller gets it even when creation
			// fails.
			speicherOrte = Funktionen.GetTempDirectory();
			if (!Funktionen.CreateDirectory(speicherOrte, out fehlerMeldung))
			{
				return false;
			}

			// Each Get method runs here, in the order the initializer lists them, before any file
			// is written.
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
				TerminalServerSession = SystemInformation.TerminalServerSession,
				Betriebssystem = GetBetriebssystem(),
				Laufwerke = GetLaufwerke(),
				ArbeitsSpeicher = GetArbeitsSpeicher(),
				Netzwerkkarten = GetNetzwerkkarten(),
				Anzeige = GetAnzeige(),
				InstallierteDrucker = GetInstallierteDrucker(),
				SicherheitsProgramme = GetSicherheitsProgramme(),
				Cruntime = GetCruntimes(),
				EmailProgramme = GetEmailProgramme()
			};

			// The UTC date part of the name contains no ':' or '+', as the tests check.
			string datei = Path.Combine(speicherOrte, "Analyse_" + Funktionen.UtcDatumFuerDateiname(DateTime.UtcNow) + ".xml");
			// If writing fails, the created directory stays and only false and the message come
			// back.
			return Xml.XmlDateiSchreiben(datei, typeof(AnalyseDatenAlle), analyseDaten, out fehlerMeldung);
		}

		/// <summary>
		/// Daten des Betriebssystems
		/// </summary>
		/// <returns>Betriebssystem</returns>
		private static Betriebssystem GetBetriebssystem()
		{
			string architektur;
			try
			{
				architektur = Funktionen.GetCpuArchitecture();
			}
			catch
			{
				// A failed architecture lookup still yields a usable version text, such as "...
				// (nicht ermittelbar)".
				architektur = "nicht ermittelbar";
			}

			string firewall;
			try
			{
				List<string> firewalls = GetSicherheitsProdukte("FirewallProduct");
				// An empty result gives "unbekannt" and a thrown query gives "nicht ermittelbar",
				// so the file tells "none reported" apart from "query failed".
				firewall = firewalls.Count > 0 ? string.Join(", ", firewalls) : "unbekannt";
			}
			catch
			{
				firewall = "nicht ermittelbar";
			}

			string ieVersion;
			using (RegistryKey ie = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Internet Explorer"))
			{
				// OpenSubKey returns null for a missing key, so every access is null-conditional;
				// svcVersion is preferred, Version is the fallback, and "unbekannt" is used when
				// both are absent.
				ieVersion = (ie?.GetValue("svcVersion") ?? ie?.GetValue("Version"))?.ToString() ?? "unbekannt";
			}

			return new Betriebssystem
			{
				Version = string.Format(DakotaConstant.FormatProvider, "{0} ({1})", Environment.OSVersion.VersionString, architektur),
				Firewall = firewall,
				IeExplorer = ieVersion,
				TempVerzeichnis = Environment.GetEnvironmentVariable("TEMP"),
				TmpVerzeichnis = Environment.GetEnvironmentVariable("TMP"),
				WindowsVerzeichnis = Environment.GetFolderPath(Environment.SpecialFolder.Windows),
				SystemVerzeichnis = Environment.SystemDirectory,
				BenutzerSprache = CultureInfo.CurrentUICulture.Name,
				BetriebssystemSprache = CultureInfo.InstalledUICulture.Name
			};
		}

		/// <summary>
		/// Anzeigenamen der Sicherheitsprodukte aus WMI (root\SecurityCenter2); wirft, wenn WMI nicht antwortet
		/// </summary>
		/// <param name="klassen">WMI-Klassen, z.B. FirewallProduct</param>
		/// <returns>Anzeigenamen</returns>
		private static List<string> GetSicherheitsProdukte(params string[] klassen)
		{
			var namen = new List<string>();
			foreach (string klasse in klassen)
			{
				// Classes are queried in the given order and their names appended, so a product
				// registered under both classes appears twice.
				using (var searcher = new ManagementObjectSearcher(@"root\SecurityCenter2", "SELECT displayName FROM " + klasse))
				{
					// AddRange enumerates the lazy query while the searcher is still open; a
					// missing displayName becomes an empty string through Convert.ToString.
					namen.AddRange(searcher.Get().Cast<ManagementBaseObject>().Select(produkt => Convert.ToString(produkt["displayName"], DakotaConstant.FormatProvider)));
				}
			}

			return namen;
		}

		/// <summary>
		/// Laufwerke des Computers
		/// </summary>
		/// <returns>Laufwerke</returns>
		private static List<Laufwerk> GetLaufwerke()
		{
			var laufwerke = new List<Laufwerk>();
			foreach (DriveInfo drive in DriveInfo.GetDrives())
			{
				var laufwerk = new Laufwerk { Name = drive.Name, Typ = drive.DriveType };
				// Drives that are not ready, such as an empty optical drive, keep only name and
				// type, because their size properties would throw.
				if (drive.IsReady)
				{
					laufwerk.VolumeLabel = drive.VolumeLabel;
					// AvailableFreeSpace honours the current user's disk quota, while
					// TotalFreeSpace does not.
					laufwerk.VerfuegbarerSpeicher = Funktionen.BytesToString(drive.AvailableFreeSpace);
					laufwerk.FreierSpeicher = Funktionen.BytesToString(drive.TotalFreeSpace);
					// Used space is total minus all free space, for example 500 GB total and 120
					// GB free give 380 GB.
					laufwerk.BelegterSpeicher = Funktionen.BytesToString(drive.TotalSize - drive.TotalFreeSpace);
					laufwerk.SpeicherKapazitaet = Funktionen.BytesToString(drive.TotalSize);
				}

				laufwerke.Add(laufwerk);
			}

			return laufwerke;
		}

		/// <summary>
		/// Gesamter und freier Arbeitsspeicher
		/// </summary>
		/// <returns>ArbeitsSpeicher</returns>
		private static ArbeitsSpeicher GetArbeitsSpeicher()
		{
			var computerInfo = new Microsoft.VisualBasic.Devices.ComputerInfo();
			return new ArbeitsSpeicher
			{
				Kapazitaet = Funktionen.BytesToString(computerInfo.TotalPhysicalMemory),
				Frei = Funktionen.BytesToString(computerInfo.AvailablePhysicalMemory)
			};
		}

		/// <summary>
		/// Beschreibungen der Netzwerkkarten
		/// </summary>
		/// <returns>Netzwerkkarten</returns>
		private static List<string> GetNetzwerkkarten()
		{
			// Every interface is listed in the order the system returns it, including loopback and
			// virtual adapters.
			return NetworkInterface.GetAllNetworkInterfaces().Select(netzwerkkarte => netzwerkkarte.Description).ToList();
		}

		/// <summary>
		/// Bildschirmauflösung pro Zoll und die Monitore
		/// </summary>
		/// <returns>Anzeige</returns>
		private static Anzeige GetAnzeige()
		{
			// A Graphics for the null window handle measures the desktop; only the horizontal DPI
			// is reported.
			using (Graphics graphics = Graphics.FromHwnd(IntPtr.Zero))
			{
				return new Anzeige
				{
					Dpi = graphics.DpiX.ToString(DakotaConstant.FormatProvider),
					Monitor = Screen.AllScreens.Select(screen => new Monitor
					{
						Typ = screen.DeviceName,
						Aufloesung = string.Format(DakotaConstant.FormatProvider, "{0} x {1}", screen.Bounds.Width, screen.Bounds.Height)
					}).ToList()
				};
			}
		}

		/// <summary>
		/// Installierte Drucker mit Kennzeichnung des Standarddruckers
		/// </summary>
		/// <returns>InstallierteDrucker</returns>
		private static InstallierteDrucker GetInstallierteDrucker()
		{
			// A new PrinterSettings names the default printer, which is then matched by an exact,
			// case-sensitive comparison.
			string standardDrucker = new PrinterSettings().PrinterName;
			return new InstallierteDrucker
			{
				Drucker = PrinterSettings.InstalledPrinters.Cast<string>().Select(name => new Drucker { Name = name, IstStandardDrucker = name == standardDrucker }).ToList()
			};
		}

		/// <summary>
		/// Virenscanner und Firewalls
		/// </summary>
		/// <returns>SicherheitsProgramme</returns>
		private static SicherheitsProgramme GetSicherheitsProgramme()
		{
			try
			{
				return new SicherheitsProgramme { Name = GetSicherheitsProdukte("AntiVirusProduct", "FirewallProduct") };
			}
			catch
			{
				// On failure the list holds this single marker instead of being empty.
				return new SicherheitsProgramme { Name = new List<string> { "nicht ermittelbar" } };
			}
		}

		/// <summary>
		/// C-Runtime-Dateien im System-Verzeichnis und im 32-Bit-System-Verzeichnis
		/// </summary>
		/// <returns>C-Runtimes</returns>
		private static List<Cruntime> GetCruntimes()
		{
			var cruntimes = new List<Cruntime>();
			// On 32-bit Windows both folders resolve to the same path, and Distinct removes that
			// duplicate; Directory.Exists drops a path that is empty.
			string[] verzeichnisse = { Environment.SystemDirectory, Environment.GetFolderPath(Environment.SpecialFolder.SystemX86) };
			foreach (string verzeichnis in verzeichnisse.Distinct(StringComparer.OrdinalIgnoreCase).Where(Directory.Exists))
			{
				// The two name patterns cannot match the same file, so no DLL is listed twice.
				foreach (string datei in Directory.GetFiles(verzeichnis, "msvc*.dll").Concat(Directory.GetFiles(verzeichnis, "vcruntime*.dll")))
				{
					FileVersionInfo versionInfo = Funktionen.GetFileVersionInfo(datei);
					cruntimes.Add(new Cruntime
					{
						Name = Path.GetFileName(datei),
						Beschreibung = versionInfo.FileDescription,
						Version = versionInfo.FileVersion,
						DateiGroesse = Funktionen.BytesToString(new FileInfo(datei).Length),
						Verzeichnis = verzeichnis
					});
				}
			}

			return cruntimes;
		}

		/// <summary>
		/// Registrierte E-Mail-Programme (HKLM\SOFTWARE\Clients\Mail) mit Version und Kennzeichnung des Standardprogramms
		/// </summary>
		/// <returns>EmailProgramme</returns>
		private static EmailProgramme GetEmailProgramme()
		{
			var programme = new List<EmailProgramm>();
			using (RegistryKey mail = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Clients\Mail"))
			using (RegistryKey benutzerMail = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Clients\Mail"))
			{
				// Der Standard des Benutzers geht dem des Computers vor.
				string standardProgramm = (benutzerMail?.GetValue(null) ?? mail?.GetValue(null)) as string;
				// Programs come only from the machine key; without that key the list is empty.
				foreach (string name in mail?.GetSubKeyNames() ?? new string[0])
				{
					string kommando;
					using (RegistryKey kommandoKey = mail.OpenSubKey(name + @"\shell\open\command"))
					{
						// A missing command key or value becomes an empty string, which gives an
						// empty file name below.
						kommando = (kommandoKey?.GetValue(null) as string ?? string.Empty).Trim();
					}

					// Programmdatei: der Pfad in Anführungszeichen, sonst der Text bis zum ersten Leerzeichen
					string datei = kommando.StartsWith("\"", StringComparison.Ordinal) ? kommando.Substring(1).Split('"')[0] : kommando.Split(' ')[0];
					programme.Add(new EmailProgramm
					{
						Name = name,
						Version = File.Exists(datei) ? Funktionen.GetFileVersionInfo(datei).FileVersion : string.Empty,
						IstStandardProgramm = string.Equals(name, standardProgramm, StringComparison.OrdinalIgnoreCase)
					});
				}
			}

			return new EmailProgramme { Programm = programme };
		}
	}
}

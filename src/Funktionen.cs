using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Management;
using System.Security.Permissions;
using System.Security.Principal;
using System.Windows.Forms;
using Solratia.dakota;

namespace SupportAssistent
{
	/// <summary>
	/// Allgemeine Funktionen
	/// </summary>
	public static class Funktionen
	{
		/// <summary>
		/// CPU-Architektur
		/// </summary>
		/// <returns>Architektur</returns>
		public static string GetCpuArchitecture()
		{
			// https://docs.microsoft.com/en-us/windows/win32/wmisdk/
			ManagementScope scope = new ManagementScope();
			ObjectQuery query = new ObjectQuery("SELECT Architecture FROM Win32_Processor");

			ushort architecture;
			// Create a searcher with the options just created
			using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query))
			using (ManagementObjectCollection ergebnis = searcher.Get())
			// Only the first processor returned by the query is read.
			using (ManagementObjectCollection.ManagementObjectEnumerator mObject = ergebnis.GetEnumerator())
			{
				mObject.MoveNext();
				// WMI delivers Architecture as a boxed uint16, and unboxing needs that exact type, so
				// the cast must stay ushort.
				architecture = (ushort)mObject.Current["Architecture"];
			}

			switch (architecture)
			{
				// https://docs.microsoft.com/en-us/windows/win32/cimwin32prov/win32-processor
				case 0:
					return "x86";
				case 1:
					return "MIPS";
				case 2:
					return "Alpha";
				case 3:
					return "PowerPC";
				case 6:
					return "Itanium";
				case 9:
					return "x64";
				default:
					// Unlisted codes are reported with their raw number, formatted invariantly so
					// the digits never depend on the user's culture.
					return "Unbekannte Architektur (WMI ID " + architecture.ToString(CultureInfo.InvariantCulture) + ")";
			}
		}

		/// <summary>
		/// Erstellt ein neues Temp-Verzeichnis
		/// </summary>
		/// <returns>Pfad Temp-Verzeichnis</returns>
		public static string GetTempDirectory()
		{
			// Only a free path is chosen here; the directory itself is not created.
			string tempDirectory = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

			// nach unique name suchen
			while (Directory.Exists(tempDirectory))
			{
				tempDirectory = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			}

			return tempDirectory;
		}


		/// <summary>
		/// SID des <b>aktuellen</b> Benutzers
		/// </summary>
		/// <returns>SID des aktuellen Benutzers</returns>
		public static string GetSidAktuellerBenutzer()
		{
			WindowsIdentity windowsIdentity;
			try
			{
				windowsIdentity = WindowsIdentity.GetCurrent();
			}
			catch
			{
				windowsIdentity = null;
			}

			// Any failure to read the identity or its SID yields "unbekannt" instead of an
			// exception.
			try
			{
				if (windowsIdentity?.User == null)
				{
					return "unbekannt";
				}

				return windowsIdentity.User.ToString();
			}
			catch
			{ }

			return "unbekannt";
		}



		/// <summary>
		/// Name des <b>aktuellen</b> Benutzers
		/// </summary>
		/// <returns>Name des aktuellen Benutzers</returns>
		public static string GetNameAktuellerBenutzer()
		{
			WindowsIdentity windowsIdentity;
			try
			{
				windowsIdentity = WindowsIdentity.GetCurrent();
			}
			catch
			{
				windowsIdentity = null;
			}

			// Without a WindowsIdentity the name comes from SystemInformation.UserName instead.
			if (windowsIdentity == null)
			{
				return SystemInformation.UserName;
			}

			try
			{
				return windowsIdentity.Name;
			}
			catch
			{
			}

			return SystemInformation.UserName;
		}

		/// <summary>
		/// Verzeichnis erstellen
		/// </summary>
		/// <param name="path">Pfad</param>
		/// <param name="err">Fehlermeldung</param>
		/// <returns>Ergebnis</returns>
		public static bool CreateDirectory(string path, out string err)
		{
			// err stays empty on every successful return, including when the directory already
			// existed.
			err = string.Empty;
			// wenn Verzeichnis existiert, war alles OK
			if (Directory.Exists(path))
			{
				return true;
			}

			try
			{
				Directory.CreateDirectory(path);
				// Checks again after creating, so the method only returns true for a directory
				// that really exists.
				if (!Directory.Exists(path))
				{
					throw new IOException("Das Verzeichnis existiert nach dem Anlegen nicht.");
				}

				return true;
			}
			catch (Exception ex)
			{
				err = string.Format(DakotaConstant.FormatProvider, "Das Verzeichnis \"{0}\" kann nicht angelegt werden! {1}", path, ex.Message);
				return false;
			}
		}

		/// <summary>
		/// Dateinamensteil als String anhand des UTC-Datums erstellen
		/// </summary>
		/// <param name="datum">Datum</param>
		/// <returns>Dateinamensteil</returns>
		public static string UtcDatumFuerDateiname(DateTime? datum)
		{
			if (!datum.HasValue)
			{
				return string.Empty;
			}

			// Colons and '+' are not allowed in Windows file names, so both become underscores;
			// for example "10:15:30+01:00" becomes "10_15_30_01_00".
			return string.Format(DakotaConstant.FormatProvider, "{0:o}", datum).Replace(':', '_').Replace('+', '_');
		}

		/// <summary>
		/// Byteanzeige in lesbare Anzeige wandeln
		/// </summary>
		/// <param name="bytes">Anzahl Bytes</param>
		/// <returns>formatierter String</returns>
		public static string BytesToString(long bytes)
		{
			double newBytes = bytes;

			string[] suffix = { "{0} bytes", "{0,00} KB", "{0,00} MB", "{0,00} GB", "{0,00} TB", "{0,00} PB", "{0,00} EB", "{0,00} ZB", "{0,00} YB" };
			int i;
			// Each step divides by 1024 and truncates to two decimals; for example 1500 gives 146
			// hundredths, so 1.46 KB, and 1536 gives 1.5 KB. The largest long value only reaches
			// the EB entry, so the index never runs past the array.
			for (i = 0; i < suffix.Length && newBytes >= 1024; i++, newBytes = ((long)(100 * newBytes / 1024)) / 100d) { }
			return string.Format(DakotaConstant.FormatProvider, suffix[i], newBytes);
		}

		/// <summary>
		/// Byteanzeige in lesbare Anzeige wandeln
		/// </summary>
		/// <param name="bytes">Anzahl Bytes</param>
		/// <returns>formatierter String</returns>
		public static string BytesToString(ulong bytes)
		{
			double newBytes = bytes;

			string[] suffix = { "{0} bytes", "{0,00} KB", "{0,00} MB", "{0,00} GB", "{0,00} TB", "{0,00} PB", "{0,00} EB", "{0,00} ZB", "{0,00} YB" };
			int i;
			// The same scaling as the long overload; ulong.MaxValue also stops at the EB entry.
			for (i = 0; i < suffix.Length && newBytes >= 1024; i++, newBytes = ((long)(100 * newBytes / 1024)) / 100d) { }
			return string.Format(DakotaConstant.FormatProvider, suffix[i], newBytes);
		}

		/// <summary>
		/// Systemhersteller
		/// </summary>
		/// <returns>Systemhersteller</returns>
		public static string Systemhersteller()
		{
			try
			{
				ManagementScope scope = new ManagementScope();
				ObjectQuery query = new ObjectQuery("SELECT * FROM Win32_ComputerSystem");

				// Create a searcher with the options just created
				ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);

				// Get the collection
				List<ManagementObject> computerSysteme = searcher.Get().Cast<ManagementObject>().ToList();

				if (computerSysteme.Count > 0)
				{
					// A null Manufacturer makes ToString throw, which ends in "nicht ermittelbar".
					return computerSysteme[0]["Manufacturer"].ToString();
				}

				return "unbekannt";
			}
			catch
			{
				return "nicht ermittelbar";
			}
		}

		/// <summary>
		/// Systemmodell
		/// </summary>
		/// <returns>Systemmodell</returns>
		public static string Systemmodell()
		{
			try
			{
				ManagementScope scope = new ManagementScope();
				ObjectQuery query = new ObjectQuery("SELECT * FROM Win32_ComputerSystem");

				// Create a searcher with the options just created
				ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);

				// Get the collection
				List<ManagementObject> computerSysteme = searcher.Get().Cast<ManagementObject>().ToList();

				if (computerSysteme.Count > 0)
				{
					// A null Model makes ToString throw, which ends in "nicht ermittelbar".
					return computerSysteme[0]["Model"].ToString();
				}

				return "unbekannt";
			}
			catch
			{
				return "nicht ermittelbar";
			}
		}

		/// <summary>
		/// Dateiversion
		/// </summary>
		/// <param name="file">Dateiname</param>
		/// <returns>FileVersionInfo</returns>
		[PermissionSet(SecurityAction.LinkDemand, Name="FullTrust")]
		public static FileVersionInfo GetFileVersionInfo(string file)
		{
			 return FileVersionInfo.GetVersionInfo(file);
		}
	}
}

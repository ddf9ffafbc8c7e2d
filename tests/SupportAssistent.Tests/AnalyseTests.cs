using System;
using System.Globalization;
using System.IO;
using System.Xml.Linq;
using Xunit;

namespace SupportAssistent.Tests
{
	public class AnalyseTests
	{
		[Fact]
		public void AnalysiereSchreibtAnalysedateiInsNeueVerzeichnis()
		{
			string speicherOrte;
			string fehlerMeldung;
			bool ergebnis = Program.Analysiere(out speicherOrte, out fehlerMeldung);
			try
			{
				Assert.True(ergebnis, fehlerMeldung);
				XElement analyse = XDocument.Load(Assert.Single(Directory.GetFiles(speicherOrte, "Analyse_*.xml"))).Root;

				Assert.Equal("AnalyseDaten", analyse.Name.LocalName);
				Assert.Equal(Environment.MachineName, (string)analyse.Element("Computername"));
				Assert.False(string.IsNullOrEmpty((string)analyse.Element("Benutzer")));
				Assert.False(string.IsNullOrEmpty((string)analyse.Element("SID")));
			}
			finally
			{
				Directory.Delete(speicherOrte, true);
			}
		}
	}

	public class FunktionenTests
	{
		[Fact]
		public void BytesToStringKuerztAufZweiNachkommastellen()
		{
			Assert.Equal("1000 bytes", Funktionen.BytesToString(1000L));
			Assert.Equal(1.99.ToString(CultureInfo.CurrentCulture) + " KB", Funktionen.BytesToString(2047L));
			Assert.EndsWith(" EB", Funktionen.BytesToString(long.MaxValue));
		}

		[Fact]
		public void UtcDatumFuerDateinameErsetztDoppelpunktUndPlus()
		{
			Assert.Equal(string.Empty, Funktionen.UtcDatumFuerDateiname(null));
			string teil = Funktionen.UtcDatumFuerDateiname(new DateTime(2026, 12, 13, 10, 15, 30, DateTimeKind.Local));
			Assert.StartsWith("2026-12-13T10_15_30", teil);
			Assert.DoesNotContain(":", teil);
			Assert.DoesNotContain("+", teil);
		}

		[Fact]
		public void CreateDirectoryUnterEinerDateiMeldetFehler()
		{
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
			string datei = Path.Combine(Funktionen.GetTempDirectory(), "Analyse.xml");
			string err;
			Assert.False(Xml.XmlDateiSchreiben(datei, typeof(AnalyseDatenAlle), new AnalyseDatenAlle(), out err));
			Assert.StartsWith("Die XML-Datei \"" + datei + "\" kann nicht erzeugt werden!", err);
		}
	}
}

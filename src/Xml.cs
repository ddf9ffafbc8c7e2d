using System;
using System.Xml;
using System.Xml.Serialization;
using Solratia.dakota;

namespace SupportAssistent
{
	/// <summary>
	/// Gemeinsam genutzte Funktionen bezüglich XML
	/// </summary>
	public static class Xml
	{
		/// <summary>
		/// Exception-Meldung zusammenstellen (InnerException-Text anhängen)
		/// </summary>
		/// <param name="ex">Exception</param>
		/// <returns>Exception- und InnerException-Text zusammengestellt</returns>
		private static string GetExceptionMessage(Exception ex)
		{
			var message = new System.Text.StringBuilder(ex.Message);
			// Walks the whole InnerException chain, because XmlSerializer often puts the actual
			// cause in an inner exception.
			for (var innerException = ex; innerException.InnerException != null; innerException = innerException.InnerException)
			{
				message.Append(" ");
				message.Append(innerException.InnerException.Message);
			}

			return message.ToString();
		}

		/// <summary>
		/// XML-Datei schreiben
		/// </summary>
		/// <param name="xmlDatei">XML-Datei</param>
		/// <param name="type">Typ der XML-Struktur</param>
		/// <param name="xmlObjekt">XML-Struktur</param>
		/// <param name="err">Ausgabe Fehlernmeldung</param>
		/// <returns>Rückgabe true=ok false=nok</returns>
		public static bool XmlDateiSchreiben(string xmlDatei, Type type, object xmlObjekt, out string err)
		{
			XmlSerializer xml;

			// Serializer
			err = string.Empty;
			try
			{
				xml   = new XmlSerializer(type);
			}
			catch (Exception ex)
			{
				err = string.Format(DakotaConstant.FormatProvider, "Die XML-Datei \"{0}\" kann nicht erzeugt werden! {1}", xmlDatei, GetExceptionMessage(ex));
				return false;
			}

			// Text-Writer zum Ausgeben erzeugen
			XmlTextWriter writer;
			try
			{
				writer = new XmlTextWriter(xmlDatei, DakotaConstant.StandardEncoding);
			}
			catch (Exception ex)
			{
				err = string.Format(DakotaConstant.FormatProvider, "Die XML-Datei \"{0}\" kann nicht erzeugt werden! {1}", xmlDatei, GetExceptionMessage(ex));
				return false;
			}

			// Disposing the base stream closes the file even when Serialize throws.
			using (writer.BaseStream)
			{
				writer.Formatting = Formatting.Indented;
				writer.IndentChar = '\t';
				// One tab per nesting level.
				writer.Indentation = 1;

				// Speichern
				try
				{
					xml.Serialize(writer, xmlObjekt);
					// Close flushes the writer's buffered output; disposing only the base stream
					// would not, so this call must stay inside the block.
					writer.Close();
				}
				catch (Exception ex)
				{
					err = string.Format(DakotaConstant.FormatProvider, "Die XML-Datei \"{0}\" kann nicht erzeugt werden! {1}", xmlDatei, GetExceptionMessage(ex));
					return false;
				}
			}

			return true;
		}
	}
}

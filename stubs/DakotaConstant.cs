// Stand-in for the maker's library Solratia.dakota, which no registry serves: only the members
// that SupportAssistent calls, with plain values.
using System;
using System.Globalization;
using System.Text;

namespace Solratia.dakota
{
	/// <summary>
	/// Gemeinsame Konstanten (Stand-in)
	/// </summary>
	public static class DakotaConstant
	{
		/// <summary>
		/// Formatierung für string.Format: die Kultur des Benutzers
		/// </summary>
		public static IFormatProvider FormatProvider => CultureInfo.CurrentCulture;

		/// <summary>
		/// Zeichenkodierung der geschriebenen Dateien
		/// </summary>
		public static Encoding StandardEncoding => Encoding.UTF8;
	}
}

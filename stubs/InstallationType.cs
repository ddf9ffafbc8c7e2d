// Stand-in for the maker's library Solratia.dakota, which no registry serves: the enum that
// Installation.InstallationType names. XmlSerializer needs at least one member.
namespace Solratia.dakota.KonfigurationCore
{
	/// <summary>
	/// Art einer Installation (Stand-in)
	/// </summary>
	public enum InstallationType
	{
		Unbekannt = 0
	}
}

/*
 * Declares a single check of whether the required .NET installation is present, answered as true
 * or false.
 */
namespace TORDEREL.IXVORO.Contracts
{
    /// <summary>
    /// Schnittstelle IEnvironment.
    /// <para>Zur Verfügung gestellte Funktionen für die Prüfung der .NET-Installation</para>
    /// </summary>
    public interface IEnvironment
    {
        bool IsDotnetInstalled();
    }
}

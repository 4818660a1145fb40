/*
 * Checks whether a named shortcut exists in a folder, and updates one with its target, icon,
 * arguments and an install flag.
 */
namespace TORDEREL.IXVORO.Contracts
{
    public interface IMyLink
    {

        bool Exists(string folder, string LinkPathName);
        void Update(string folder, string TargetPathName, string IconLocation, string Arguments,
            string LinkPathName, bool install);
    }
}

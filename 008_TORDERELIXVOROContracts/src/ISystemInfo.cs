/*
 * Exposes a single Show call that takes no arguments and returns nothing.
 */
namespace TORDEREL.IXVORO.Contracts
{
    public interface ISystemInfo
    {
        void Show();

    }
}

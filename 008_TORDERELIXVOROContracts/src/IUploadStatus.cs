/*
 * Receives upload events keyed by Auftrag ID: starting, updating with text, and completed with
 * status and return codes, plus a general text notify with a flag.
 */
namespace TORDEREL.IXVORO.Contracts
{
    public interface IUploadStatus
    {
        void UpdateNotify(string text, bool flag);
        void UploadUpdating(string auftragsID, string text);
        void UploadCompleted(string auftragsID, int status, int ret);
        void UploadStarting(string auftragsID);
    }
}

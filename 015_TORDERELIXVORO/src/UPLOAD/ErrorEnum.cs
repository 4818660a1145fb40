/*
 * Exit codes of IXVOROUploadApp.Main besides 0 (success, returned by the upload starter).
 */
namespace TORDEREL.IXVORO.UPLOAD
{
    public enum ErrorEnum
    {
        eCritical = 1,
        eCantStartProgram = 2,
        eCantFindBatchUploadStarter = 3,
        eUnknownError = 4
    }
}

/*
 * Holds only numeric codes with no logic, so the numbers and underlying types themselves are what
 * any caller that casts them relies on.
 */
namespace ScFunction
{
    public enum BufferLengths
    {
        ApplicationName = 16,
        CardName = 256,
        CertificateIn = 4096,
        CertificateOut = 4096,
        CryptBuffer = 256,
        CryptedBuffer = 256,
        ErrorText = 300,
        OsName = 256,
        Random = 1,
        SigCryptInput = 48,
        SigCryptOutput = 384,
        Universal = 4096,
        Unknown = 4096,
        VersionString = 256
    }

    /// <summary>
    /// Slot numbers jump from 17 to 22, so 18 through 21 have no name, and the byte type caps new
    /// slots at 255.
    /// </summary>
    public enum CertificateHierarchies : byte
    {
        UserSign = 0,
        UserCrypt = 1,
        UserCrypt2 = 2,
        UserAuth = 3,
        Ca = 4,
        Regtp = 5,
        ProgInt = 6,
        UserMsLogon = 7,
        Transon = 8,
        UserCryptHist1 = 9,
        UserCryptHist2 = 10,
        UserCryptHist3 = 11,
        UserCryptHist4 = 12,
        UserCryptHist5 = 13,
        UserCryptHist6 = 14,
        UserCryptHist7 = 15,
        UserCryptHist8 = 16,
        UserCryptHist9 = 17,
        UserMachine = 22
    }

    public enum CertificateStructVersions : byte
    {
        SignaturVersionEgal = 0,
        SignaturVersion3 = 2
    }

    /// <summary>
    /// Unnumbered members follow the previous value: UserTranson is 8, 9 is skipped, Attribut1 to
    /// Attribut5 are 10 to 14, and UserMachine is 15.
    /// </summary>
    public enum CertificateTypes : byte
    {
        None,
        User,
        Ca,
        Regtp,
        UserSign,
        UserCrypt,
        UserAppl,
        UserMsLogon,
        UserTranson,
        Attribut1 = 10,
        Attribut2,
        Attribut3,
        Attribut4,
        Attribut5,
        UserMachine
    }

    /// <summary>
    /// Implicit values follow their predecessor: SetMsgBox 2, ReadSoftCas 3, ReadSubCardType 0x19,
    /// CheckMachineCertificate 0x1E.
    /// </summary>
    public enum UniversalFunctions : uint
    {
        CheckPin = 1,
        SetMsgBox,
        ReadSoftCas,
        IsPinInCache = 0x0018,
        ReadSubCardType,
        InitializeMachineCertificate = 0x001D,
        CheckMachineCertificate,
        IsAllowedMachineCertificate = 0x002D
    }
}

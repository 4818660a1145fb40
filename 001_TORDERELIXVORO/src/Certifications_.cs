/*
 * Reads a certificate through an exported function of a native library into a fixed 4096-byte
 * buffer and wraps the bytes in an X509Certificate. The certificate is cached in one static field
 * shared by every instance. The Certificate property creates it on first access, CheckCertificate
 * re-creates it at once, and Reset clears it so the next access reads it again. Read failures,
 * including a nonzero return code from the native call, reach the caller as CryptographyException
 * with MessageIDs.IoNoCertificate.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Cryptography.X509Certificates;

namespace TORDEREL.IXVORO
{
	/// <summary>
	/// Klasse, die für die überprüfung des (Signatur)zertifikates, genutzt wird
	/// </summary>
	class Certifications
	{
		/// <summary>
		/// Size of the output buffer handed to the native call and the initial value of its by-ref
		/// length.
		/// </summary>
		private const int cMaxCertificateLength = 4096;

		#region interpretation des zertifikates 
		// Verzeichnis
		public enum  ApplicationTypes : byte
		{
			// Signaturanwendung
			Sign = 0x00,
			// Verschlüsselungsanwendung
			Crypt = 0x01,
			// Verschlüsselungsanwendung
			Crypt2 = 0x02,
			// Authentifizierungsanwendung
			Auth = 0x03
		}

		/// <summary>
		/// Importfunktion, für die Interpretation des zertifikates
		/// </summary>
		/// <param name="certificateHierarchy"></param>
		/// <param name="certificateType"></param>
		/// <param name="certificateStructVersion"></param>
		/// <param name="certificateConvert"></param>
		/// <param name="certificateIn"></param>
		/// <param name="certificateInLength"></param>
		/// <param name="certificateOut"></param>
		/// <param name="certificateOutLength"></param>
		/// <returns></returns>
		[ DllImport( "DVCCSABase002.DLL", EntryPoint = "DVCCSAbase_ReadCertificates" ) ]
		public  static	extern int	ReadCertificates(
			[MarshalAs( UnmanagedType.I1 ) ] ApplicationTypes certificateHierarchy,
			[MarshalAs( UnmanagedType.I1 ) ] byte certificateType,
			[MarshalAs( UnmanagedType.I1 ) ] byte certificateStructVersion,
			bool   certificateConvert,
			[MarshalAs( UnmanagedType.LPArray, ArraySubType=UnmanagedType.I1 ) ] byte[] certificateIn,
			[MarshalAs( UnmanagedType.U4 ) ] uint certificateInLength,
			[MarshalAs( UnmanagedType.LPArray,	ArraySubType=UnmanagedType.I1, 
				SizeConst=cMaxCertificateLength ) ] byte[] certificateOut,
			[MarshalAs( UnmanagedType.U4 ) ] ref uint   certificateOutLength );


		/// <summary>
		/// Interpretiert das zertifikat 
		/// </summary>
		public static void	ReadCertificates()
		{
			// Same call as in CreateCertificate, but here the return code and the buffer are
			// discarded.
			uint	certificateLength = cMaxCertificateLength;
			byte[]	certificateBuffer = new byte[cMaxCertificateLength];

			// null with length 0 supplies no input certificate; the ref length goes in as the
			// buffer size.
			ReadCertificates( ApplicationTypes.Auth, 0, 0, false, null, 0, certificateBuffer,ref certificateLength );
			return;
		}


		#endregion

		#region functions

		/// <summary>
		/// Constructor
		/// </summary>
		public Certifications()
		{
		}

		/// <summary>
		/// Ermöglicht u.a. einem Testprogramm das vorhandene Zertifikat zu löschen und ein neues zu laden.
		/// </summary>
		public	void Reset()
		{
			// Locks on this instance, but the field it clears is static, so Reset on any instance
			// clears the certificate for all of them.
			lock( this )
			{
				theX509Certificate = null;
			}
		}
		#endregion // functions

		#region external parameters, properties

		/// <summary>
		/// Eigenschaft 
		/// </summary>
		public X509Certificate Certificate
		{
			get
			{
				// Reads on first access; later accesses return the cached object until Reset or
				// CheckCertificate replaces it.
				if( theX509Certificate == null )
				{
					theX509Certificate = CreateCertificate();
				}
				return theX509Certificate;
			}
		}
		#endregion // external parameters, properties

		#region private functions
		private static X509Certificate CreateCertificate()
		{
			try
			{
				uint	certificateLength = cMaxCertificateLength;
				byte[]	certificateBuffer = new byte[cMaxCertificateLength];

				// Requests the Auth hierarchy with type, struct version and conversion all off,
				// and no input data.
				int securityErrorCode = ReadCertificates( ApplicationTypes.Auth, 0, 0, false, null, 0, certificateBuffer,ref certificateLength );

				// Any nonzero code is treated as no certificate being available.
				if( securityErrorCode != 0 )
				{
					throw new CryptographyException( null, MessageIDs.IoNoCertificate );
				}

				// Only the certificateLength bytes the call returned are the certificate.
				Array.Resize( ref certificateBuffer, (int)certificateLength );

				// Das temporär erstellte X509 Zertifikat wird im X509 Objekt zurückgegeben.
				X509Certificate theCert = new X509Certificate( certificateBuffer );

				// X509 Objekt zum Validieren des Zertifikats anzulegen
				return theCert;
			}
			catch( Exception exception )
			{
				// This handler also catches the exception thrown above, so that one is wrapped
				// again. Every failure leaves as CryptographyException with IoNoCertificate, with
				// the caught exception passed to its constructor.
				throw new CryptographyException( exception, MessageIDs.IoNoCertificate );
			}
		}

		/// <summary>
		/// Absichtlich fehlerhafter Code, weil Watchdog diese Methode als überflüssig dokumentiert wird.
		/// Aber sie ist nötig um ggf. den Clienteil der BDI/IXVORO Web-Anwendungen zu authentifizieren!
		/// </summary>
		public	static void	CheckCertificate()
		{
			//	dummy call to CreateCertificate	
			theX509Certificate = CreateCertificate();
		}
			
		/// <summary>
		/// Smart-card PIN check: the authentication certificate can only be read from an unlocked
		/// card, so reading it anew proves card and PIN; otherwise CryptographyException.
		/// </summary>
		public	static void	CheckPin()
		{
			CheckCertificate();
		}

		/// <summary>
		/// The card's id, taken from its authentication certificate: the serial number in hex,
		/// usable as a file name prefix.
		/// </summary>
		public	static string	getSmartcardID()
		{
			return new Certifications().Certificate.GetSerialNumberString();
		}
			
		#endregion // private functions

		#region private data members

		/// <summary>
		/// Static, so one certificate is shared by all instances and by the static
		/// CheckCertificate.
		/// </summary>
		private static X509Certificate theX509Certificate;

		#endregion // private data members
	}
}

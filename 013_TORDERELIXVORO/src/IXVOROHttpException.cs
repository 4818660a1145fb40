/*
 * Custom exceptions that write their message to the shared logger in their constructors, plus a
 * lazily created holder for the service component. Because logging runs when the exception is
 * constructed, an instance that is built but never thrown is still logged. Cancel and timeout
 * exceptions log at L_NOTICE, the folder, cookie and crypto exceptions at L_ERROR, and the HTTP
 * exception uses the logger overloads without a level. ComponentSingleton asks the service
 * provider for IMyComponent once and then returns the cached reference to every later caller.
 */
using System;

namespace TORDEREL.IXVORO
{
    /// <summary>
    /// Exception wenn es ein Problem beim Http Verkehr gibt
    /// </summary>
    [Serializable]
    public class IXVOROHttpException : Exception
    {
        /// <summary>
        /// Stays 0 unless the (uint, string) constructor is used; getErrorNr returns it unchanged.
        /// </summary>
        private uint errorNr;
        public IXVOROHttpException(Exception e, string msg)
            : base(msg, e)
        {
            // The inner exception is passed to the logger as well as to the base class, so its
            // details reach the log even if the caller never reads InnerException.
            LogFile.getLogger().Log(msg, e);
        }

        public IXVOROHttpException(string msg)
            : base(msg)
        {
            LogFile.getLogger().Log(msg);
        }

        /// <summary>
        /// The only constructor that sets errorNr; the other two leave getErrorNr returning 0.
        /// </summary>
        public IXVOROHttpException(uint error, string msg)
            : base(msg)
        {
            errorNr = error;
            LogFile.getLogger().Log(msg);
        }

        public uint getErrorNr()
        {
            return errorNr;
        }
    }

    [Serializable]
    public class IXVOROCancelProgress : Exception
    {
        public IXVOROCancelProgress(string msg)
            : base(msg)
        {
            // Logged at notice level rather than error level, since a user cancel is an expected
            // outcome and not a failure.
            LogFile.getLogger().Log(TORDEREL.IXVORO.Contracts.LevTypes.L_NOTICE, msg );
        }

        
    }
    /// <summary>
    /// Time out Progress
    /// </summary>
    [Serializable]
    public class IXVOROTimeOutProgress : Exception
    {
        public IXVOROTimeOutProgress(string msg)
            : base(msg)
        {
            LogFile.getLogger().Log(TORDEREL.IXVORO.Contracts.LevTypes.L_NOTICE, msg);
        }

    }

    /// <summary>
    /// Thrown when IXVORO could not read Transferfolder
    /// </summary>
    [Serializable]
    public class CantReadTranferFolderException : Exception
    {
        public CantReadTranferFolderException(Exception e, string msg)
            : base(msg, e)
        {
            // Both constructors log at L_ERROR; this one also hands the cause to the logger.
            LogFile.getLogger().Log(TORDEREL.IXVORO.Contracts.LevTypes.L_ERROR, msg, e);
        }

        public CantReadTranferFolderException(string msg)
            : base(msg)
        {
            LogFile.getLogger().Log(TORDEREL.IXVORO.Contracts.LevTypes.L_ERROR, msg);
        }
    }

    /// <summary>
    /// Thrown when IXVORO could not read Cookies
    /// </summary>
    [Serializable]
    public class CantReadCookiesException : Exception
    {
        public CantReadCookiesException(Exception e, string msg)
            : base(msg, e)
        {
            LogFile.getLogger().Log(TORDEREL.IXVORO.Contracts.LevTypes.L_ERROR, msg, e);
        }
    }


    /// <summary>
    /// Thrown when a cryptographic operation fails
    /// </summary>
    [Serializable]
    public class CryptographyException : Exception
    {
        public CryptographyException(Exception e, string msg)
            : base(msg, e)
        {
            LogFile.getLogger().Log(TORDEREL.IXVORO.Contracts.LevTypes.L_ERROR, msg, e);
        }

        public CryptographyException(string msg)
            : base(msg)
        {
            LogFile.getLogger().Log(TORDEREL.IXVORO.Contracts.LevTypes.L_ERROR, msg);
        }
    }

    /// <summary>
    /// thrown by RZAccess
    /// </summary>
    [Serializable]
    public class RZAccessException : Exception
    {
        /// <summary>
        /// Unlike the classes above, this one writes nothing to the log and always carries the same
        /// fixed German text.
        /// </summary>
        public RZAccessException()
            : base("Es ist ein Problem in der RZ-Verarbeitung aufgetreten!")
        {
            
        }

    }
    /// <summary>
    /// thrown by RZAccess
    /// </summary>
    [Serializable]
    public class IXVOROWebException : Exception
    {
        /// <summary>
        /// Private, so outside code must always supply a message.
        /// </summary>
        private IXVOROWebException()
        {
        }

        /// <summary>
        /// The text gets a fixed prefix; for example, msg "timeout" yields "WebException: timeout".
        /// </summary>
        public IXVOROWebException(string msg)
            : base("WebException: " + msg)
        {

        }

    }
    /// <summary>
    /// thrown by general exceptions on program
    /// </summary>
    [Serializable]
    public class IXVOROGeneralException : Exception
    {

        /// <summary>
        /// The text is appended with no separator, so "Timeout" yields "Interne
        /// BelegtransferExceptionTimeout".
        /// </summary>
        public IXVOROGeneralException(string msg)
            : base("Interne BelegtransferException" + msg)
        {

        }
    }

    /// <summary>
    /// class which gets the service component
    /// </summary>
    public class ComponentSingleton
    {
       /// <summary>
       /// private constructor
       /// </summary>
        private ComponentSingleton()
        { 
        }

        /// <summary>
        /// Null until the first getInstance call that gets a non-null result from the service
        /// provider.
        /// </summary>
        private static TORDEREL.IXVORO.Contracts.IMyComponent componente = null;
        private static Object _lockObject = new Object ();

        /// <summary>
        /// static gets instance
        /// </summary>
        public static TORDEREL.IXVORO.Contracts.IMyComponent getInstance()
        {
            // Double-checked locking: the outer test skips the lock once the component is cached,
            // and the inner test stops a second thread that waited on the lock from calling
            // GetService again.
            if (componente == null)
            {
                lock (_lockObject )
                {
                    if (componente == null)
                    {
                        // If GetService returns an object of another type, the cast throws
                        // InvalidCastException; if it returns null, the field stays null and the
                        // next call tries again.
                        componente = (TORDEREL.IXVORO.Contracts.IMyComponent)
                            TORDEREL.IXVORO.ServiceLib.MyServiceProvider.getInstance().GetService(typeof(TORDEREL.IXVORO.Contracts.IMyComponent));
                    }
                }
            }
            return componente;
        }
    }
}

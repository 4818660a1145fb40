/*
 * Declares the logging component: a read-only Level and Enabled, a settable DefaultTraceLevel, and
 * Log overloads that carry any mix of a level (as int or LevTypes), a message text and an
 * Exception.
 */
using System;

namespace TORDEREL.IXVORO.Contracts
{
    /// <summary>
    /// Schnittstelle ILogging.
    /// <para>Schnittstelle für die Loggingkomponente</para>
    /// </summary>
    public interface ILogging
    {
        int Level
        { get; }

        bool Enabled
        { get; }

        int DefaultTraceLevel
        {
            get;
            set;
        }


        void Log();

        void Log(string sMsg);

        void Log(int iLevel);

        void Log(int iLevel, string sMsg);

        void Log(LevTypes Level, string sMsg);

        void Log(Exception ex);

        void Log(string sMsg, Exception ex);

        void Log(int iLevel, string sMsg, Exception ex);

        void Log(LevTypes Level, string sMsg, Exception ex);

    }
}

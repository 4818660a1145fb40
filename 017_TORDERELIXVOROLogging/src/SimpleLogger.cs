/*
 * Provides an ILogging implementation that discards everything. Every Log call and Init does
 * nothing, and the logger reports itself as disabled at level 0.
 */
namespace TORDEREL.IXVORO.Logging
{
    using TORDEREL.IXVORO.Contracts;
    using System;

    internal class SimpleLogger : ILogging
    {
        public int Level
        {
            get
            {
                return 0;
            }
        }

        public bool Enabled
        {
            get
            {
                // Always false, unlike GenericWriter, where Enabled depends on the configured
                // level.
                return false;
            }
        }

        public int DefaultTraceLevel
        {
            get
            {
                return 0;
            }
            // The assigned value is discarded, so DefaultTraceLevel always reads 0.
            set
            {
            }
        }

        public void Log()
        {
        }

        public void Log(string sMsg)
        {
        }

        public void Log(int iLevel)
        {
        }

        public void Log(int iLevel, string sMsg)
        {
        }

        public void Log(LevTypes Level, string sMsg)
        {
        }

        public void Log(Exception ex)
        {
        }

        public void Log(string sMsg, Exception ex)
        {
        }

        public void Log(int iLevel, string sMsg, Exception ex)
        {
        }

        public void Log(LevTypes Level, string sMsg, Exception ex)
        {
        }

        public void Init(string logDir, string progDir)
        {
        }
    }
}

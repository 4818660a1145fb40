/*
 * Holds the level filtering and configuration shared by log writers. Init loads an XML file from
 * the given program folder and reads this writer's Level and ExactLevelMatch settings. Every Log
 * overload funnels into Log(int, string, Exception), which compares the requested level with the
 * configured one and calls the subclass's LogThis only when it passes. Caller details for each
 * entry come from walking the stack.
 */
namespace TORDEREL.IXVORO.Logging
{
    using TORDEREL.IXVORO.Contracts;
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Reflection;
    using System.Xml;

    internal abstract class GenericWriter : ILogger
    {
        /// <summary>
        /// Used by the overloads that take no level; while the configured level stays 0, these
        /// calls are filtered out.
        /// </summary>
        private int m_iDefaultTraceLevel = 40;
        private int m_iLevel;
        /// <summary>
        /// When true, only the configured level itself is logged; otherwise every level up to and
        /// including it is logged.
        /// </summary>
        private bool m_bExactLevelMatch;
        protected string m_sDomain;
        /// <summary>
        /// Stays null when no configuration file exists, leaving level 0 and exact match off.
        /// </summary>
        private XmlDocument m_XmlConfigCache;

        private GenericWriter()
        {
        }

        protected GenericWriter(string sDomain)
        {
            this.m_sDomain = sDomain;
        }

        protected void Init(string sProgDir)
        {
            try
            {
                string sConfigFile = Path.Combine(sProgDir, "TORDEREL.IXVORO.Log.xml");
                if (File.Exists(sConfigFile))
                {
                    this.m_XmlConfigCache = new XmlDocument();
                    this.m_XmlConfigCache.XmlResolver = null;
                    this.m_XmlConfigCache.Load(sConfigFile);
                    string ConfigNodeValue = this.GetConfigNodeValue(Nodes.Level);
                    // An empty or missing setting counts as 0. A non-numeric one throws, is caught
                    // below, and also skips reading ExactLevelMatch.
                    this.m_iLevel = (ConfigNodeValue == "") ? 0 : Convert.ToInt32(ConfigNodeValue);
                    ConfigNodeValue = this.GetConfigNodeValue(Nodes.ExactLevelMatch);
                    this.m_bExactLevelMatch = (ConfigNodeValue == "") ? false : bool.Parse(ConfigNodeValue);
                }
            }
            catch (Exception)
            {
            }
        }

        protected string GetConfigNodeValue(string sConfigNodeName)
        {
            if (this.m_sDomain == null)
            {
                return "";
            }
            return this.GetConfigNodeValue(this.m_sDomain, sConfigNodeName);
        }

        private XmlNode SelectNodeRecursive(XmlNode node, string sConfigNodeName)
        {
            // The .// prefix turns a plain name into a descendant search from each context node.
            if (!sConfigNodeName.StartsWith(".//"))
            {
                sConfigNodeName = ".//" + sConfigNodeName;
            }
            // Walks from the domain node up through its ancestors, so a setting placed in an
            // enclosing element serves all domains below it. Above the domain node only direct
            // children match, so another domain's setting is never taken.
            for (XmlNode n = node; n != null; n = n.ParentNode)
            {
                XmlNode select = n.SelectSingleNode((n == node) ? sConfigNodeName : sConfigNodeName.Substring(3));
                if (select != null)
                {
                    return select;
                }
            }
            return null;
        }

        internal string GetConfigNodeValue(string sDomain, string sConfigNodeName)
        {
            // Domains are matched by their Name attribute; if none matches this writer's domain, a
            // fixed fallback domain is tried.
            XmlNode selectedDomain = this.m_XmlConfigCache.SelectSingleNode(@"//Domain[@Name='" + sDomain + "']");
            if (selectedDomain == null)
            {
                selectedDomain = this.m_XmlConfigCache.SelectSingleNode(@"//Domain[@Name='TORDEREL.IXVORO.Upload']");
            }
            if (selectedDomain != null)
            {
                XmlNode node = this.SelectNodeRecursive(selectedDomain, sConfigNodeName);
                if (node != null)
                {
                    return node.InnerText.Trim();
                }
            }
            return "";
        }

        protected MethodBase GetCallerInfo()
        {
            try
            {
                MethodBase omethod = null;
                StackTrace frames = new StackTrace(true);
                string myNamespace = base.GetType().Namespace;
                // Frame 0 is this method itself. Frames whose declaring type lies in this object's
                // namespace are skipped, and the first one outside it, the code that called into
                // logging, is returned. Any failure yields null.
                for (int i = 0; i < frames.FrameCount; i++)
                {
                    omethod = frames.GetFrame(i).GetMethod();
                    if (omethod.DeclaringType.Namespace != myNamespace)
                    {
                        return omethod;
                    }
                }
            }
            catch (Exception)
            {
            }
            return null;
        }

        protected string GetFormattedCallerInfo()
        {
            try
            {
                // Example: "14:03:22 <domain> Form1.Button_Click"; without caller info, only the
                // culture-formatted long time remains.
                string myName = DateTime.Now.ToString("T");
                MethodBase info = this.GetCallerInfo();
                if (info != null)
                {
                    myName = myName + " " + this.m_sDomain + " " + info.DeclaringType.Name + "." + info.Name;
                }
                return myName;
            }
            catch (Exception)
            {
            }
            return "";
        }

        public void Log()
        {
            this.Log(this.m_iDefaultTraceLevel, "", null);
        }

        public void Log(string sMsg)
        {
            this.Log(this.m_iDefaultTraceLevel, sMsg, null);
        }

        public void Log(int iLevel)
        {
            this.Log(iLevel, "", null);
        }

        public void Log(int iLevel, string sMsg)
        {
            this.Log(iLevel, sMsg, null);
        }

        public void Log(LevTypes Level, string sMsg)
        {
            this.Log((int) Level, sMsg, null);
        }

        public void Log(Exception ex)
        {
            this.Log(this.m_iDefaultTraceLevel, "", ex);
        }

        public void Log(string sMsg, Exception ex)
        {
            this.Log(this.m_iDefaultTraceLevel, sMsg, ex);
        }

        public void Log(LevTypes Level, string sMsg, Exception ex)
        {
            this.Log((int) Level, sMsg, ex);
        }

        public void Log(int iLevel, string sMsg, Exception ex)
        {
            try
            {
                // Example: with configured level 50 and no exact match, levels 40 and 50 are
                // logged but 60 is not; with exact match, only 50 is. A failing LogThis is caught
                // here and doesn't reach the caller.
                if ((this.m_bExactLevelMatch && (iLevel == this.m_iLevel)) || (!this.m_bExactLevelMatch && (iLevel <= this.m_iLevel)))
                {
                    this.LogThis(iLevel, sMsg, ex);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Called only for entries that passed the level check; subclasses do the formatting and
        /// output.
        /// </summary>
        public abstract void LogThis(int iLevel, string sMsg, Exception ex);

        public int Level
        {
            get
            {
                return this.m_iLevel;
            }
        }

        public bool Enabled
        {
            get
            {
                // Checks only the configured level, not the exact-match setting.
                return (this.m_iLevel > 0);
            }
        }

        public int DefaultTraceLevel
        {
            get
            {
                return this.m_iDefaultTraceLevel;
            }
            set
            {
                this.m_iDefaultTraceLevel = value;
            }
        }
    }
}

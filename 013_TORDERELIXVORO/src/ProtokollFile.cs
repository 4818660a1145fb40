/*
 * Keeps a log as an XML file for each combination of ber, mdt and auftrag, with entries stored
 * newest first. Adding an entry reads the whole list, inserts the timestamped text at the front
 * and serializes everything back as a ProtokollObject. All of this runs under one static lock, so
 * concurrent writers in the process do not lose each other's entries. With a provider, the log
 * directory comes from its IMyComponent service; otherwise it comes from the component singleton.
 */
using System;
using System.Xml.Serialization;
using System.IO;
using System.Collections;
using System.Security.Permissions;

using TORDEREL.IXVORO.Contracts;
using TORDEREL.IXVORO.ServiceLib;

namespace TORDEREL.IXVORO
{
    [ServiceAttribute(LazyCreation = true, Promote = true)]
    class ProtokollFile : IMyProtokoll
    {
        /// <summary>
        /// Static, so the lock covers every instance, not just one.
        /// </summary>
        private static object _lockObject = new Object();
        private IServiceProvider provider = null;

        private ProtokollFile()
        {
        
        }
        internal ProtokollFile(System.IServiceProvider myProvider)
        {
            provider = myProvider;
        }

        string IMyProtokoll.GetProtokollFileName(string ber, string mdt, string auftrag)
        {
            return GetProtokollFileName(ber, mdt, auftrag);
        }

        /// <summary>
        /// The log directory is joined without a separator, so it must end with one. For example,
        /// ber A, mdt 7 and auftrag 42 give logdir + "P_A_7_42" + XML_PROTFILE_NAME.
        /// </summary>
        private string GetProtokollFileName(string ber, string mdt, string auftrag)
        {
            if (provider == null)
            {
                return (ComponentSingleton.getInstance().getLogDir() + "P_" + ber + "_" + mdt + "_" + auftrag + Constanten.XML_PROTFILE_NAME);
            }
            else
            {
                IMyComponent component = (IMyComponent)provider.GetService(typeof(IMyComponent));
                
                return (component.getLogDir() + "P_" + ber + "_" + mdt + "_" + auftrag + Constanten.XML_PROTFILE_NAME);
            }
        }

        /// <summary>
        /// Text that already starts with "#0" is kept as it is; otherwise it is tagged, so errorNr
        /// 12 and text "abc" become "#00012F: abc".
        /// </summary>
        void IMyProtokoll.putErrorEntry(int errorNr, string ber, string mdt, string auftrag, string text)
        {
            if (text != null && text.StartsWith("#0"))
            {
                putEntry(ber, mdt, auftrag, text);
            }
            else
            {
                putEntry(ber, mdt, auftrag, "#000" + System.Convert.ToString(errorNr) + "F: " + text);
            }

           
        }

        void IMyProtokoll.putEntry(string ber, string mdt, string auftrag, string text)
        {
            putEntry(ber, mdt, auftrag, text);
        }

        private void putEntry(string ber, string mdt, string auftrag, string text)
        {
            lock (_lockObject)
            {
                try
                {
                    string curText = "";
                    // Lines starting with "****" get no timestamp prefix.
                    if (!text.StartsWith("****"))
                    {
                        curText = DateTime.Now.ToString("dd.MM.yy HH:mm") + " - ";
                    }
                    curText += text;
                    
                    ArrayList arrData = read(ber, mdt, auftrag);
                    if (arrData == null)
                    {
                        arrData = new ArrayList();
                        arrData.Add(curText);
                    }
                    else
                    {
                        // Index 0 holds the newest entry, which lets the trimming in read keep the
                        // most recent half.
                        arrData.Insert(0,curText);
                    }
                    write(ber, mdt, auftrag, arrData);
                }
                catch (Exception ex)
                {
                    // Failures, including a null text or an unreadable file, are only logged;
                    // callers never see an exception.
                    LogFile.getLogger().Log(LevTypes.Error, "putEntry(): " + GetProtokollFileName(ber, mdt, auftrag) , ex);
                }
            }
        }

        private void write(string ber,string mdt, string auftrag, ArrayList arrProtokoll)
        {
            try
            {
                ProtokollObject protokoll = new ProtokollObject();
                protokoll.DateTimeValue = DateTime.Now;
                // Only the stored fields are trimmed; the file name uses ber and mdt untrimmed.
                protokoll.Berater = ber.Trim();
                protokoll.Mandant = mdt.Trim();
                protokoll.AuftragID = auftrag;
                protokoll.Eintraege = arrProtokoll;

                ObjectXMLSerializer.Save(protokoll, GetProtokollFileName(ber, mdt, auftrag));
            }
            catch (Exception ex)
            {
                LogFile.getLogger().Log(LevTypes.Error, "writeProtokoll(): ", ex);
            }
        }

        private void delete(string ber, string mdt, string auftrag)
        {
            try
            {

                string File = GetProtokollFileName(ber, mdt, auftrag);
                if (System.IO.File.Exists(File))
                {
                    System.IO.File.Delete(File);
                }
            }
            catch (Exception ex)
            {
                LogFile.getLogger().Log(LevTypes.Error, "delete(): ", ex);
            }
        }

        private ArrayList read(string ber, string mdt, string auftrag)
        {
            
            if (System.IO.File.Exists(GetProtokollFileName(ber, mdt, auftrag)))
            {
                try
                {
                    ProtokollObject protokoll = new ProtokollObject();

                    protokoll = (ProtokollObject)ObjectXMLSerializer.Load(protokoll, GetProtokollFileName(ber, mdt, auftrag));

                    // When the list exceeds the limit, the older half is dropped. With 11 entries
                    // and a limit of 10, middle is 5 and RemoveRange(6, 5) keeps indices 0 to 5,
                    // the six newest.
                    if (protokoll.Eintraege.Count > Constanten.MAX_PROT_EINTRAEGE)
                    {
                        int middle = protokoll.Eintraege.Count / 2;
                        protokoll.Eintraege.RemoveRange(middle + 1, protokoll.Eintraege.Count - middle - 1);
                    }

                    if (protokoll != null)
                    {
                        return protokoll.Eintraege;
                    }
                }
                catch (Exception ex)
                {
                    LogFile.getLogger().Log(LevTypes.Error, "ProtokollFile.ArrayList read(): ", ex);
                    // putEntry must not write a new list over the history it could not read.
                    throw;
                }
            }
            // Null when no file exists yet, which putEntry treats as the start of a new log.
            return null;
        }
    }

}

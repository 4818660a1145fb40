/*
 * The remembered answers of the id message boxes (IMessageBoxManager): when the user ticks "Diese
 * Meldung nicht mehr anzeigen", MessageBoxEx keeps the answer under the box's id and gives it back
 * without showing the box again. The answers live in this process and are written to and read
 * from the stream the caller passes, as XML:
 *   <MessageResponses><Response Id="3">OK</Response>...</MessageResponses>
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using TORDEREL.IXVORO.ServiceLib;
using TORDEREL.IXVORO.Contracts;

namespace TORDEREL.IXVORO
{
	[Service(LazyCreation = true, Promote = true)]
	internal class MessageBoxManager : IMessageBoxManager
	{
		internal static readonly Dictionary<uint, DialogResult> SavedResponses = new Dictionary<uint, DialogResult>();

		internal MessageBoxManager(IServiceProvider provider)
		{
		}

		public void WriteSavedResponses(Stream stream)
		{
			XElement root = new XElement("MessageResponses");
			lock (SavedResponses)
			{
				foreach (KeyValuePair<uint, DialogResult> r in SavedResponses)
					root.Add(new XElement("Response", new XAttribute("Id", r.Key), r.Value.ToString()));
			}
			root.Save(stream);
		}

		public void ReadSavedResponses(Stream stream)
		{
			XElement root = XElement.Load(stream);
			lock (SavedResponses)
			{
				SavedResponses.Clear();
				foreach (XElement r in root.Elements("Response"))
					SavedResponses[(uint)r.Attribute("Id")] = (DialogResult)Enum.Parse(typeof(DialogResult), r.Value);
			}
		}

		public void ResetAllSavedResponses()
		{
			lock (SavedResponses)
			{
				SavedResponses.Clear();
			}
		}
	}
}

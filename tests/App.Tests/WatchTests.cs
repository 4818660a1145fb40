/*
 * Runs the program's folder-watch mode and its send dialog end to end and checks the result
 * through the `*.fields.txt` records that the server writes into `run.Store`. Each test works in a
 * fresh folder under the user's documents. The watch test starts the program as a separate mono
 * process, which it polls and then kills. The dialog tests run `Main` through
 * `AppTests.OnWindowThread`, act on each form as it appears and call the private send handler by
 * reflection. `Dispose` removes the folder and this class's PDFs from the store, since the store
 * and the `Programm` fixture are shared across the collection.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using TORDEREL.IXVORO.Contracts;
using Xunit;

namespace App.Tests
{
    /// <summary>
    /// Folder watching (/watchDir) and the send dialog of the SendTo shortcut (/d), started as
    /// BelegTransfer.exe starts them, against the stand-in server.
    /// </summary>
    [Collection("Programm")]
    public class WatchTests : IDisposable
    {
        /// <summary>
        /// Title that tells the send dialog apart from the other forms the callbacks are handed,
        /// such as the progress window or a message box.
        /// </summary>
        private const string SendeDialog = "Alle Belege des Verzeichnisses übertragen";
        private readonly Programm run;
        // below the user's documents, so the dialog doesn't ask about the folder
        private readonly string belege = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "WatchTests-" + Guid.NewGuid().ToString("N"));

        public WatchTests(Programm run)
        {
            this.run = run;
            Directory.CreateDirectory(belege);
        }

        public void Dispose()
        {
            Directory.Delete(belege, true);
            // AppTests counts the uploads in the store
            foreach (string f in Directory.GetFiles(run.Store).Where(f => f.Contains("_watch.pdf") || f.Contains("_senden.pdf")))
                File.Delete(f);
        }


        /// <summary>
        /// Returns every upload record in the store, including those of other tests, so callers
        /// pick theirs by `_DATEINAME`. Carriage returns are removed so that the asserts can match
        /// `\n` line ends.
        /// </summary>
        string[] Uploads()
        {
            return Directory.GetFiles(run.Store, "*.fields.txt").Select(f => File.ReadAllText(f).Replace("\r", "")).ToArray();
        }

        [Fact]
        public void A_file_dropped_into_a_watched_folder_is_sent_and_moved_as_the_settings_say()
        {
            string ziel = Path.Combine(run.Temp, "gesendet");
            Directory.CreateDirectory(ziel);
            // Points `moveQuellPfad` at `ziel`. The final asserts expect the sent file to end up
            // below that folder.
            File.WriteAllText(run.DataDir + Constanten.EINSTELLUNGSDATA, "<Einstellungen><moveQuellPfad>" + ziel + "</moveQuellPfad>"
                + "<iTodoWithQuellPfad>1</iTodoWithQuellPfad><iWaittimeBelegZugang>3</iWaittimeBelegZugang></Einstellungen>");
            string beleg = Path.Combine(belege, "watch.pdf");
            // a process of its own: it watches until it is ended
            Process watcher = Process.Start(new ProcessStartInfo("mono", "TORDEREL.IXVORO.BelegTransfer.exe /watchDir \"" + belege + "\" 12345 1 Rechnungseingang")
                { WorkingDirectory = run.Prog, UseShellExecute = false });
            try
            {
                // Gives the separate process time to start watching before the file appears.
                Thread.Sleep(5000);
                File.WriteAllText(beleg, "%PDF-1.4 watch");
                // Polls for at most 60 seconds until `watch.pdf` shows up anywhere below `ziel`,
                // subfolders included, which marks the end of the send and move.
                for (int i = 0; i < 60 && Directory.GetFiles(ziel, "watch.pdf", SearchOption.AllDirectories).Length == 0; i++)
                    Thread.Sleep(1000);
            }
            finally
            {
                // Runs in `finally` so the watcher never outlives the test. `WaitForExit` lets it
                // end before the asserts read the store.
                watcher.Kill();
                watcher.WaitForExit();
            }
            // Exactly one upload of `watch.pdf` must exist, so a second send of the same file
            // would also fail here.
            string feld = Assert.Single(Uploads(), u => u.Contains("_DATEINAME=watch.pdf\n"));
            Assert.Contains("BERATER=12345\nMANDANT=1\n", feld);
            Assert.Contains("BELEGTYP=Rechnungseingang\n", feld);
            // The file must have been moved, not copied.
            Assert.False(File.Exists(beleg));
            Assert.Single(Directory.GetFiles(ziel, "watch.pdf", SearchOption.AllDirectories));
        }

        [Fact]
        public void The_send_dialog_restores_the_last_entry_and_sends_the_folder()
        {
            File.WriteAllText(Path.Combine(belege, "senden.pdf"), "%PDF-1.4 senden");
            // Seeds the remembered last entry in the log folder. The dialog is expected to restore
            // consultant, client and category from it, while its `Verzeichnis` value is not what
            // `txtDirectory` shows: the assert below expects the folder passed with `/d`.
            File.WriteAllText(Path.Combine(run.Get<IMyComponent>().getLogDir(), "BerMdtVerz.xml"), "<AuftragsListe><Berater>12345</Berater><Mandant>2</Mandant>"
                + "<Verzeichnis>/anderes</Verzeichnis><Kategorie>Bank</Kategorie><AuftragsID>4714</AuftragsID></AuftragsListe>");
            string[] eintrag = null;
            bool protokoll = false;
            // The callback is called for each form that opens.
            AppTests.OnWindowThread(() => run.Main("/d", belege), f =>
            {
                if (f.Text != SendeDialog)
                    return; // the progress window closes with the upload
                // Reads the restored fields before sending, in the order of the expected array
                // below.
                eintrag = new[] { "txtBerater", "txtMandant", "txtBelegtypen", "txtDirectory" }.Select(n => ((TextBox)AppTests.Field(f, n)).Text).ToArray();
                // `BeginInvoke` runs the send after the callback has returned, on the form's own
                // thread.
                f.BeginInvoke(new MethodInvoker(() =>
                {
                    // The handler is private, so it is called by reflection with a null sender.
                    f.GetType().GetMethod("btnDatenSenden_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { null, EventArgs.Empty });
                    // Read after the send has finished; the Protokoll button is expected to be
                    // enabled by then.
                    protokoll = ((Button)AppTests.Field(f, "btnProtokoll")).Enabled;
                    // Closing the dialog lets `Main` return.
                    f.Close();
                }));
            });
            // The directory field shows `belege`, not `/anderes` from the saved entry.
            Assert.Equal(new[] { "12345", "2", "Bank", belege }, eintrag);
            string feld = Assert.Single(Uploads(), u => u.Contains("_DATEINAME=senden.pdf\n"));
            Assert.Contains("BERATER=12345\nMANDANT=2\n", feld);
            Assert.Contains("BELEGTYP=Bank\n", feld);
            Assert.Contains("_ANTWORT=IXVORO;0;1;1;0;", feld); // the server took it
            // Set inside the invoked action, so this checks the dialog's state right after
            // sending.
            Assert.True(protokoll);
        }

        [Fact]
        public void An_empty_folder_is_refused_with_the_dialogs_warning()
        {
            // Counted first, so the last assert proves that nothing was uploaded.
            int vorher = Uploads().Length;
            string meldung = null;
            AppTests.OnWindowThread(() => run.Main("/d", belege), f =>
            {
                // The folder is empty. The send handler is driven as in the test above, with
                // consultant and client filled in, so any other form is the warning box.
                if (f.Text == SendeDialog)
                {
                    ((TextBox)AppTests.Field(f, "txtBerater")).Text = "12345";
                    ((TextBox)AppTests.Field(f, "txtMandant")).Text = "1";
                    f.BeginInvoke(new MethodInvoker(() =>
                    {
                        f.GetType().GetMethod("btnDatenSenden_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { null, EventArgs.Empty });
                        f.Close();
                    }));
                }
                else
                {
                    meldung = (string)AppTests.Field(f, "msgbox_text"); // Mono's message box
                    f.Close();
                }
            });
            // The full text of the warning, including the folder path.
            Assert.Equal("Das Verzeichnisse: " + belege + " enthält entweder keine Dateien oder Dateien in einem nicht unterstützten Format!", meldung);
            Assert.Equal(vorher, Uploads().Length);
        }
    }
}

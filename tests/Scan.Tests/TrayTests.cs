/*
 * Drives the real document tray through IBelegtransferScanning.ShowDocumentTray, on an STA thread
 * that runs the tray's message loop. Korb starts that thread and polls with a WinForms timer until
 * a visible DocumentTray shows up. It then runs the test's step on that same thread, closes the
 * tray and rethrows any exception on the test thread. Steps reach the tray's controls through
 * reflection on its fields (thumbnail1, verschlagwortung1). The recorded messages in
 * ScanFolder.Meldungen are cleared per tray and checked for emptiness.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using TORDEREL.IXVORO.Contracts;
using Xunit;

namespace Scan.Tests
{
    /// <summary>
    /// The document tray as IBelegtransferScanning.ShowDocumentTray opens it, driven on its own
    /// window thread: list, indexing (Übernehmen) and the reload of the indexing.
    /// </summary>
    [Collection("Scan")]
    public class TrayTests
    {
        private readonly ScanFolder scan;

        public TrayTests(ScanFolder scan)
        {
            this.scan = scan;
        }

        /// <summary>The stack folder of belegtyp with one TIFF per name.</summary>
        private string Stapel(string belegtyp, params string[] namen)
        {
            // Backslashes become '/', so names appended with + form valid paths on this platform.
            string dir = scan.Ziel(belegtyp).Replace('\\', '/');
            Directory.CreateDirectory(dir);
            foreach (string name in namen)
                using (Bitmap bmp = new Bitmap(200, 280))
                {
                    using (Graphics g = Graphics.FromImage(bmp)) g.Clear(Color.White);
                    bmp.Save(dir + name, ImageFormat.Tiff);
                }
            return dir;
        }

        /// <summary>
        /// Finds public or non-public instance fields, and the helpers below chain it through
        /// nested user controls.
        /// </summary>
        private static object Feld(object o, string name) =>
            o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);

        private static ListView Liste(Form korb) => (ListView)Feld(Feld(korb, "thumbnail1"), "ThumbnailList");

        private static TextBox Belegnummer(Form korb) => (TextBox)Feld(Feld(korb, "verschlagwortung1"), "txtBelegnummer");

        /// <summary>Lets the window thread run for ms (the tray refreshes 200 ms after a selection).</summary>
        private static void Warte(int ms)
        {
            DateTime ende = DateTime.Now.AddMilliseconds(ms);
            // DoEvents keeps the tray's messages and timers running while waiting, and Sleep(10)
            // keeps the loop from spinning.
            while (DateTime.Now < ende) { Application.DoEvents(); Thread.Sleep(10); }
        }

        private static void Waehle(Form korb, params int[] indizes)
        {
            ListView liste = Liste(korb);
            // Clears every selection first, so only the given items end up selected.
            foreach (ListViewItem item in liste.Items) item.Selected = false;
            foreach (int i in indizes) liste.Items[i].Selected = true;
            // Focus goes to the first index, so indizes must not be empty.
            liste.Items[indizes[0]].Focused = true;
            // 600 ms covers the tray's 200 ms refresh after a selection.
            Warte(600);
        }

        /// <summary>Opens the tray of belegtyp, runs schritt on it once it shows, then closes it.</summary>
        private void Korb(string belegtyp, Action<Form> schritt)
        {
            Exception fehler = null;
            // Cleared before the tray opens, so the Assert.Empty checks see only this tray's
            // messages.
            scan.Meldungen.Texte.Clear();
            Thread t = new Thread(() =>
            {
                // Created on the tray's thread, so its ticks run in the message loop that
                // ShowDocumentTray runs there.
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += delegate
                {
                    Form korb = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "DocumentTray" && f.Visible);
                    if (korb == null) return;
                    // Stopped before the step, so a slow step cannot start a second run.
                    timer.Stop();
                    try { Warte(600); schritt(korb); }
                    catch (Exception e) { fehler = e; }
                    // Closes even after a failed step, which lets ShowDocumentTray return and the
                    // thread end.
                    korb.Close();
                };
                timer.Start();
                // If the step has already failed, that first exception is kept over one from the
                // tray call.
                try { scan.Get<IBelegtransferScanning>().ShowDocumentTray(null, "1001", "20", belegtyp); }
                catch (Exception e) { fehler = fehler ?? e; }
            });
            // A background thread that hangs does not keep the test process alive after the 60 s
            // Join gives up.
            t.IsBackground = true;
            // WinForms needs a single-threaded apartment.
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            Assert.True(t.Join(TimeSpan.FromSeconds(60)), "the tray did not close");
            if (fehler != null) throw fehler;
        }

        [Fact]
        public void The_tray_lists_the_tiffs_of_the_stack_in_name_order_with_thumbnails()
        {
            string dir = Stapel("Liste", "c.tif", "d.tif", "a.tif");
            string[] namen = null;
            // The files were created in the order c, d, a, yet the list shows them in name order.
            Korb("Liste", korb => namen = Liste(korb).Items.Cast<ListViewItem>().Select(i => i.Text).ToArray());
            Assert.Equal(new[] { "a.tif", "c.tif", "d.tif" }, namen);
            // One thumbnail per TIFF in the thumb subfolder.
            Assert.Equal(3, Directory.GetFiles(dir + "thumb").Length);
        }

        [Fact]
        public void Indexing_two_receipts_writes_two_idt_files_that_the_next_load_shows()
        {
            string dir = Stapel("Index", "a.tif", "b.tif", "c.tif");
            Korb("Index", korb =>
            {
                // Selecting two items and then Übernehmen indexes both of them, and c.tif stays
                // unindexed.
                Waehle(korb, 0, 1);
                TextBox nummer = Belegnummer(korb);
                nummer.Focus();
                nummer.Text = "R-4711";
                ((Button)Feld(Feld(korb, "verschlagwortung1"), "cmdUebernehmen")).PerformClick();
                Warte(600);
            });
            Assert.True(File.Exists(dir + "a.tif.idt"));
            Assert.True(File.Exists(dir + "b.tif.idt"));
            Assert.False(File.Exists(dir + "c.tif.idt"));

            string nummerB = null;
            int[] marken = null;
            Korb("Index", korb =>
            {
                Waehle(korb, 1);
                nummerB = Belegnummer(korb).Text;
                marken = Liste(korb).Items.Cast<ListViewItem>().Select(i => i.StateImageIndex).ToArray();
            });
            Assert.Equal("R-4711", nummerB);
            // The state image 0 marks an indexed item and -1 one without an .idt.
            Assert.Equal(new[] { 0, 0, -1 }, marken);
            Assert.Empty(scan.Meldungen.Texte);
        }

        [Fact]
        public void A_receipt_indexed_with_a_currency_typed_in_shows_all_its_fields_again()
        {
            Stapel("Waehrung", "a.tif");
            Korb("Waehrung", korb =>
            {
                Waehle(korb, 0);
                object maske = Feld(korb, "verschlagwortung1");
                ComboBox waehrung = (ComboBox)Feld(maske, "cboWaehrung");
                TextBox notiz = (TextBox)Feld(maske, "txtNotiz");
                waehrung.Focus();
                waehrung.Text = "ZAR"; // not among the offered currencies
                notiz.Focus();
                notiz.Text = "Kasse Kapstadt";
                ((Button)Feld(maske, "cmdUebernehmen")).PerformClick();
                Warte(600);
            });
            string notizWieder = null;
            Korb("Waehrung", korb =>
            {
                Waehle(korb, 0);
                notizWieder = ((TextBox)Feld(Feld(korb, "verschlagwortung1"), "txtNotiz")).Text;
            });
            Assert.Equal("Kasse Kapstadt", notizWieder);
            Assert.Empty(scan.Meldungen.Texte);
        }

        [Fact]
        public void A_stack_folder_that_does_not_exist_opens_an_empty_tray_without_an_error()
        {
            int anzahl = -1;
            // The stack folder "Fehlt" is never created, so the tray opens on a folder that does
            // not exist.
            Korb("Fehlt", korb => anzahl = Liste(korb).Items.Count);
            Assert.Equal(0, anzahl);
            // Opening the tray does not create the folder.
            Assert.False(Directory.Exists(scan.Ziel("Fehlt")));
            Assert.Empty(scan.Meldungen.Texte);
        }
    }
}

/*
 * Dialog that copies selected receipt files from a source folder to a target folder, optionally
 * deleting the originals. Init must run before the form is shown: it stores the source folder,
 * file names and header values, fills a default target path and loads the transfer list. The two
 * radio buttons choose whether the target comes from the text box or from the selected
 * transfer-list row, enabling only the matching control. btnExportieren_Click validates that
 * choice, copies the files, records in m_isExported whether a source was deleted, then hides and
 * closes the form.
 */
using System;
using TORDEREL.IXVORO;
using TORDEREL.IXVORO.Contracts;
using TORDEREL.IXVORO.ServiceLib;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace TORDEREL.DMS.Scanning
{
	/// <summary>
	/// Zusammenfassung für BelegExport2.
	/// </summary>
	public class BelegExport2 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btnVerzAuswahl;
		private System.Windows.Forms.Button BtnExit;
		private System.Windows.Forms.Button btnExportieren;
		public System.Windows.Forms.TextBox txtZielVerzeichnis;
		private string m_Berater;
		private string m_Mandant;
		/// <summary>
		/// Names relative to m_QuellDir; the copy appends them directly, so m_QuellDir needs a
		/// trailing separator for the source paths to resolve.
		/// </summary>
		private string[] m_ExportFiles;
		private string m_QuellDir;
		private string m_Belegtyp;
		/// <summary>
		/// Becomes true only once a source file was deleted after copying; callers can read it
		/// after the dialog closes.
		/// </summary>
		public bool m_isExported = false;

		private ILogging logger = (ILogging)MyServiceProvider.getInstance().GetService(typeof(ILogging));
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
		private System.Windows.Forms.RadioButton rdoBelegtransfer;
		private System.Windows.Forms.RadioButton rdoVerzeichnis;
		internal LvSort listView1;
		private System.Windows.Forms.CheckBox chkDeleteQuelle;
		private System.Windows.Forms.ColumnHeader colBerater;
		private System.Windows.Forms.ColumnHeader colMandant;
		private System.Windows.Forms.ColumnHeader colBelegtyp;
		private System.Windows.Forms.ColumnHeader colVerzeichnis;
		private System.Windows.Forms.Label lblAnzahlBelege;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private System.Windows.Forms.ColumnHeader columnHeader5;
		private System.ComponentModel.Container components = null;

		public BelegExport2()
		{
			//
			// Erforderlich für die Windows Form-Designerunterstützung
			//
			InitializeComponent();
		}

		/// <summary>
		/// The target text box is filled only while empty, so a path chosen earlier survives when
		/// the same form is initialised again. The header counts itemsToExport, e.g. three names
		/// give "wurden 3 Belege".
		/// </summary>
		public void Init(string berater, string mandant, string belegtyp, string quellDir, string[] itemsToExport)
		{
			m_QuellDir = quellDir;
			m_ExportFiles = itemsToExport;
			m_Berater = berater;
			m_Mandant = mandant;
			m_Belegtyp = belegtyp;
			// bei erstmaligem Anzeigen Zielverzeichnis initialisieren
			if ("".Equals(txtZielVerzeichnis.Text))
			{
				// The default is the local application data folder, whatever the variable name
				// says.
				string desktop = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
				txtZielVerzeichnis.Text = desktop;
			}

			lblAnzahlBelege.Text = " Für \"" + m_Berater + "/" + m_Mandant + "/" + m_Belegtyp + "\" wurden " + itemsToExport.Length + " Belege zum Export ausgewählt.";
			loadBelegtransferListe();
		}
		
		/// <summary>
		/// Rebuilds the list from scratch with columns advisor, client, category and folder; the
		/// export later reads the folder from column 3. Errors are logged and leave whatever rows
		/// were already added.
		/// </summary>
		private void loadBelegtransferListe()
		{
			try
			{
				listView1.Items.Clear();
				IMyComponent myComp = (IMyComponent) MyServiceProvider.getInstance().GetService(typeof(IMyComponent));
				ArrayList myListe = myComp.ReadFileListe();
				if (myListe != null)
				{
					foreach (ListViewRow lvr in myListe)
					{
						ListViewItem item = new ListViewItem(lvr.berater);
						item.SubItems.Add(lvr.mandant);
						item.SubItems.Add(lvr.kategorie);
						item.SubItems.Add(lvr.verzeichnis);
						listView1.Items.Add(item);
					}
				}
			}
			catch (Exception ex)
			{
				logger.Log(LevTypes.ERROR, "loadBelegtransferListe(): ", ex);
			}
		}
		
		/// <summary>
		/// Die verwendeten Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Vom Windows Form-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(BelegExport2));
			this.btnVerzAuswahl = new System.Windows.Forms.Button();
			this.txtZielVerzeichnis = new System.Windows.Forms.TextBox();
			this.BtnExit = new System.Windows.Forms.Button();
			this.btnExportieren = new System.Windows.Forms.Button();
			this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
			this.rdoBelegtransfer = new System.Windows.Forms.RadioButton();
			this.rdoVerzeichnis = new System.Windows.Forms.RadioButton();
			this.chkDeleteQuelle = new System.Windows.Forms.CheckBox();
			this.listView1 = new LvSort();
			this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.colBerater = new System.Windows.Forms.ColumnHeader();
			this.colMandant = new System.Windows.Forms.ColumnHeader();
			this.colBelegtyp = new System.Windows.Forms.ColumnHeader();
			this.colVerzeichnis = new System.Windows.Forms.ColumnHeader();
			this.lblAnzahlBelege = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// btnVerzAuswahl
			// 
			this.btnVerzAuswahl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnVerzAuswahl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnVerzAuswahl.Image = ((System.Drawing.Image)(resources.GetObject("btnVerzAuswahl.Image")));
			this.btnVerzAuswahl.Location = new System.Drawing.Point(780, 40);
			this.btnVerzAuswahl.Name = "btnVerzAuswahl";
			this.btnVerzAuswahl.Size = new System.Drawing.Size(28, 24);
			this.btnVerzAuswahl.TabIndex = 4;
			this.btnVerzAuswahl.Click += new System.EventHandler(this.btnVerzAuswahl_Click);
			// 
			// txtZielVerzeichnis
			// 
			this.txtZielVerzeichnis.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txtZielVerzeichnis.BackColor = System.Drawing.SystemColors.Window;
			this.txtZielVerzeichnis.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtZielVerzeichnis.Location = new System.Drawing.Point(120, 40);
			this.txtZielVerzeichnis.Multiline = true;
			this.txtZielVerzeichnis.Name = "txtZielVerzeichnis";
			this.txtZielVerzeichnis.Size = new System.Drawing.Size(660, 24);
			this.txtZielVerzeichnis.TabIndex = 3;
			this.txtZielVerzeichnis.Text = "";
			this.txtZielVerzeichnis.WordWrap = false;
			// 
			// BtnExit
			// 
			this.BtnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.BtnExit.BackColor = System.Drawing.SystemColors.Control;
			this.BtnExit.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.BtnExit.DialogResult = System.Windows.Forms.DialogResult.Abort;
			this.BtnExit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.BtnExit.Location = new System.Drawing.Point(8, 390);
			this.BtnExit.Name = "BtnExit";
			this.BtnExit.Size = new System.Drawing.Size(80, 23);
			this.BtnExit.TabIndex = 7;
			this.BtnExit.Text = "&Schließen";
			this.BtnExit.Click += new System.EventHandler(this.BtnExit_Click);
			// 
			// btnExportieren
			// 
			this.btnExportieren.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnExportieren.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnExportieren.Image = ((System.Drawing.Image)(resources.GetObject("btnExportieren.Image")));
			this.btnExportieren.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnExportieren.Location = new System.Drawing.Point(96, 390);
			this.btnExportieren.Name = "btnExportieren";
			this.btnExportieren.Size = new System.Drawing.Size(120, 23);
			this.btnExportieren.TabIndex = 8;
			this.btnExportieren.Text = "Exportieren";
			this.btnExportieren.Click += new System.EventHandler(this.btnExportieren_Click);
			// 
			// folderBrowserDialog1
			// 
			this.folderBrowserDialog1.ShowNewFolderButton = false;
			// 
			// rdoBelegtransfer
			// 
			this.rdoBelegtransfer.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.rdoBelegtransfer.Location = new System.Drawing.Point(4, 68);
			this.rdoBelegtransfer.Name = "rdoBelegtransfer";
			this.rdoBelegtransfer.Size = new System.Drawing.Size(260, 24);
			this.rdoBelegtransfer.TabIndex = 5;
			this.rdoBelegtransfer.Text = "Zielverzeichnis aus Belegtransferliste:";
			this.rdoBelegtransfer.CheckedChanged += new System.EventHandler(this.rdoBelegtransfer_CheckedChanged);
			// 
			// rdoVerzeichnis
			// 
			this.rdoVerzeichnis.Checked = true;
			this.rdoVerzeichnis.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.rdoVerzeichnis.Location = new System.Drawing.Point(4, 40);
			this.rdoVerzeichnis.Name = "rdoVerzeichnis";
			this.rdoVerzeichnis.Size = new System.Drawing.Size(116, 24);
			this.rdoVerzeichnis.TabIndex = 2;
			this.rdoVerzeichnis.TabStop = true;
			this.rdoVerzeichnis.Text = "Zielverzeichnis:";
			this.rdoVerzeichnis.CheckedChanged += new System.EventHandler(this.rdoVerzeichnis_CheckedChanged);
			// 
			// chkDeleteQuelle
			// 
			this.chkDeleteQuelle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.chkDeleteQuelle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.chkDeleteQuelle.Location = new System.Drawing.Point(656, 8);
			this.chkDeleteQuelle.Name = "chkDeleteQuelle";
			this.chkDeleteQuelle.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkDeleteQuelle.Size = new System.Drawing.Size(152, 24);
			this.chkDeleteQuelle.TabIndex = 1;
			this.chkDeleteQuelle.Text = "Quelldateien löschen";
			// 
			// listView1
			// 
			this.listView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.listView1.BackColor = System.Drawing.SystemColors.InactiveBorder;
			this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						 this.columnHeader5,
																						 this.columnHeader2,
																						 this.columnHeader3,
																						 this.columnHeader4});
			this.listView1.Enabled = false;
			this.listView1.FixedStringForLastItem = null;
			this.listView1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.listView1.FullRowSelect = true;
			this.listView1.GridLines = true;
			this.listView1.Location = new System.Drawing.Point(20, 96);
			this.listView1.MultiSelect = false;
			this.listView1.Name = "listView1";
			this.listView1.Order = System.Windows.Forms.SortOrder.None;
			this.listView1.Size = new System.Drawing.Size(788, 288);
			this.listView1.SortColumn = -1;
			this.listView1.TabIndex = 6;
			this.listView1.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader5
			// 
			this.columnHeader5.Text = "Berater";
			this.columnHeader5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.columnHeader5.Width = 64;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "Mandant";
			this.columnHeader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.columnHeader2.Width = 76;
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "Belegtyp";
			this.columnHeader3.Width = 240;
			// 
			// columnHeader4
			// 
			this.columnHeader4.Text = "Verzeichnis";
			this.columnHeader4.Width = 404;
			// 
			// colBerater
			// 
			this.colBerater.Text = "Berater";
			// 
			// colMandant
			// 
			this.colMandant.Text = "Mandant";
			this.colMandant.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.colMandant.Width = 68;
			// 
			// colBelegtyp
			// 
			this.colBelegtyp.Text = "Belegtyp     ";
			this.colBelegtyp.Width = 190;
			// 
			// colVerzeichnis
			// 
			this.colVerzeichnis.Text = "Verzeichnis";
			this.colVerzeichnis.Width = 458;
			// 
			// lblAnzahlBelege
			// 
			this.lblAnzahlBelege.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblAnzahlBelege.Location = new System.Drawing.Point(4, 8);
			this.lblAnzahlBelege.Name = "lblAnzahlBelege";
			this.lblAnzahlBelege.Size = new System.Drawing.Size(644, 23);
			this.lblAnzahlBelege.TabIndex = 1;
			this.lblAnzahlBelege.Text = "Belege wurden ausgewählt";
			// 
			// BelegExport2
			// 
			this.AcceptButton = this.btnExportieren;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.BtnExit;
			this.CausesValidation = false;
			this.ClientSize = new System.Drawing.Size(814, 417);
			this.Controls.Add(this.lblAnzahlBelege);
			this.Controls.Add(this.listView1);
			this.Controls.Add(this.chkDeleteQuelle);
			this.Controls.Add(this.BtnExit);
			this.Controls.Add(this.btnExportieren);
			this.Controls.Add(this.btnVerzAuswahl);
			this.Controls.Add(this.txtZielVerzeichnis);
			this.Controls.Add(this.rdoVerzeichnis);
			this.Controls.Add(this.rdoBelegtransfer);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimizeBox = false;
			this.Name = "BelegExport2";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Belege exportieren";
			this.TopMost = true;
			this.Resize += new System.EventHandler(this.BelegExport2_Resize);
			this.ResumeLayout(false);

		}
		#endregion



		private void BtnExit_Click(object sender, System.EventArgs e)
		{
			Close();
		}


		/// <summary>
		/// Only one radio branch runs because the buttons are exclusive. The target path is the
		/// text box or column 3 of the single selected row.
		/// </summary>
		private void btnExportieren_Click(object sender, System.EventArgs e)
		{
			// Zielverzeichnis-Überprüfung
			String strZielVerzeichnis = "";
			if (rdoVerzeichnis.Checked)
			{
				if ("".Equals(txtZielVerzeichnis.Text))  
				{
					MessageSingleton.getInstance().ShowErrorBox("Das Zielverzeichnis wurde nicht ausgewählt. Bitte wählen Sie ein anderes Verzeichnis!");
					txtZielVerzeichnis.Focus();
					return;
				}
				// Compared without case, trailing separator and separator kind, as the folder
				// browser gives the path without the source folder's trailing backslash.
				if (m_QuellDir.Replace('/', '\\').TrimEnd('\\').ToLower().Equals(txtZielVerzeichnis.Text.Replace('/', '\\').TrimEnd('\\').ToLower()))  
				{
					MessageSingleton.getInstance().ShowErrorBox("Das Zielverzeichnis entspricht dem Quellverzeichnis. Bitte wählen Sie ein anderes Verzeichnis!");
					txtZielVerzeichnis.Focus();
					return;
				}
				strZielVerzeichnis = txtZielVerzeichnis.Text;
			}  
			if (rdoBelegtransfer.Checked)
			{
				if (listView1.SelectedItems.Count == 0)
				{
					MessageSingleton.getInstance().ShowErrorBox("Das Zielverzeichnis wurde nicht ausgewählt. Bitte wählen Sie ein anderes Verzeichnis!");
					listView1.Focus();
					return;
				}
				ListViewItem myLvItem = listView1.SelectedItems[0];
				strZielVerzeichnis = myLvItem.SubItems[3].Text; 
			}

			if (! Directory.Exists(strZielVerzeichnis))
			{
				// CreateDirectory also creates any missing parent folders.
				try
				{
					Directory.CreateDirectory(strZielVerzeichnis);
				}
				catch (Exception ex)
				{
					MessageSingleton.getInstance().ShowErrorBox(ex.Message);
					return;
				}
			}
			int count = 0;
			foreach (string file in m_ExportFiles)
			{
				FileInfo fileSrc = new FileInfo(m_QuellDir + file);
				// Files missing from the source are skipped without a message and are not counted.
				if (fileSrc.Exists)
				{
					try
					{
						// The true argument overwrites a file of the same name already in the
						// target.
						fileSrc.CopyTo(strZielVerzeichnis + "\\" + file, true);
						count++;
						if (chkDeleteQuelle.Checked)
						{
							File.Delete(m_QuellDir + "\\" + file);
							// noch Thumbnail löschen
							m_isExported = true;
							string thumbName = m_QuellDir + "\\thumb\\" + file;
							if (File.Exists(thumbName))
								File.Delete(thumbName);
							if (File.Exists(m_QuellDir + file + ".idt"))
								File.Delete(m_QuellDir + file + ".idt");
						}
					}
					catch (Exception ex)
					{
						// The first failing copy or delete ends the export with its message,
						// leaving already copied files in place and the dialog open.
						MessageSingleton.getInstance().ShowErrorBox(ex.Message);
						return;
					}
				}
			}
			this.Hide();
			// count holds only files actually copied, e.g. five selected with one missing reports
			// 4.
			MessageSingleton.getInstance().ShowWarningBox(count + " Dateien wurden erfolgreich nach: " + strZielVerzeichnis + " exportiert!");
			BtnExit_Click(null, null);
		}


		/// <summary>
		/// Cuts at the last dot, except a dot at index 0 or no dot returns the whole name, e.g.
		/// "a.b.pdf" gives "a.b" and ".ini" stays ".ini".
		/// </summary>
		private string getFileNameWithoutExtension(string filename)
		{
			int filenameLength = filename.LastIndexOf(".");
			if (filenameLength <= 0)
				filenameLength = filename.Length;
			return filename.Substring(0, filenameLength);
		}


		/// <summary>
		/// With no dot, LastIndexOf gives -1, so startIndex becomes 0 and the whole name returns
		/// lower-cased, e.g. "Scan.PDF" gives "pdf" and "Scan" gives "scan".
		/// </summary>
		private string getFileExtension(string filename)
		{
			string extension = "";
			int len = filename.Length;
			int startIndex = filename.LastIndexOf(".") + 1;
			extension = filename.Substring(startIndex, len - startIndex).ToLower();
			return extension;
		}


		/// <summary>
		/// Starts the browser at the current text box path and copies the choice back only on OK,
		/// switching on the new-folder button that the designer left off.
		/// </summary>
		private void btnVerzAuswahl_Click(object sender, System.EventArgs e)
		{
			folderBrowserDialog1.RootFolder = Environment.SpecialFolder.Desktop;
			folderBrowserDialog1.SelectedPath = txtZielVerzeichnis.Text;
			folderBrowserDialog1.ShowNewFolderButton = true;
			if (folderBrowserDialog1.ShowDialog(this) == DialogResult.OK)
			{
				txtZielVerzeichnis.Text = folderBrowserDialog1.SelectedPath;
			}
		}


		/// <summary>
		/// Each handler acts only for the button becoming checked, so one switch toggles the
		/// controls once rather than twice.
		/// </summary>
		private void rdoBelegtransfer_CheckedChanged(object sender, System.EventArgs e)
		{
			if (rdoBelegtransfer.Checked)
			{
				setBelegtranferListeEnabled(true);
			}
		}


		private void rdoVerzeichnis_CheckedChanged(object sender, System.EventArgs e)
		{
			if (rdoVerzeichnis.Checked)
			{
				setBelegtranferListeEnabled(false);
			}
		}

		/// <summary>
		/// Aktiviert oder deaktiviert die entsprechenden Controls in Abhängigkeit von dem
		/// ausgewählten Zielverzeichnis
		/// </summary>
		/// <param name="val">ListBelegtransfer-aktivieren:true, .</param>
		private void setBelegtranferListeEnabled(bool val)
		{
			// Either the text box with its browse button or the transfer list is enabled, never
			// both, and the background colours mark the inactive one.
			txtZielVerzeichnis.Enabled = ! val;
			listView1.Enabled = val;
			if (! val)
			{
				txtZielVerzeichnis.BackColor = SystemColors.Window;
				listView1.BackColor          = SystemColors.InactiveBorder;
			}
			else
			{
				txtZielVerzeichnis.BackColor = SystemColors.InactiveBorder;
				listView1.BackColor          = SystemColors.Window;
			}
			btnVerzAuswahl.Enabled = ! val;
		}

		private void BelegExport2_Resize(object sender, System.EventArgs e)
		{
			// Width -2 makes the folder column fill the remaining width; this is skipped while the
			// form is minimized or the list is empty.
			if (this.WindowState != FormWindowState.Minimized && listView1.Items.Count > 0)
				listView1.Columns[3].Width = -2;
		}
	}
}

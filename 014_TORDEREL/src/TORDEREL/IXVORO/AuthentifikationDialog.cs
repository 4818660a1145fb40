/*
 * The proxy sign-in dialog HttpTransfer shows after asking the user: user, password, proxy host
 * and port, filled in advance from the stored proxy settings (Proxy.xml). "OK" takes the entries,
 * "Abbrechen" or closing the window sets m_bUserCancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TORDEREL.IXVORO
{
	internal class AuthentifikationDialog : Form
	{
		public TextBox txtUser = new TextBox();
		public TextBox txtKennwort = new TextBox();
		public TextBox txtDomain = new TextBox();
		public TextBox txtPort = new TextBox();
		/// <summary>
		/// Only the OK click sets this to false. Abbrechen, Escape through CancelButton and closing
		/// the window all leave it true.
		/// </summary>
		public bool m_bUserCancel = true;

		public AuthentifikationDialog()
		{
			Text = "Proxy-Authentifikation";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterScreen;
			MaximizeBox = MinimizeBox = false;
			ClientSize = new Size(320, 170);
			txtKennwort.PasswordChar = '*';
			string[] labels = { "Benutzer:", "Kennwort:", "Proxy:", "Port:" };
			TextBox[] boxes = { txtUser, txtKennwort, txtDomain, txtPort };
			// Rows are 28 pixels apart, and each label sits 3 pixels below its box. For example,
			// row 2 puts its label at y 69 and its box at y 66.
			for (int i = 0; i < boxes.Length; i++)
			{
				Controls.Add(new Label { Text = labels[i], Location = new Point(10, 13 + i * 28), Size = new Size(90, 20) });
				boxes[i].Location = new Point(105, 10 + i * 28);
				boxes[i].Size = new Size(200, 20);
				Controls.Add(boxes[i]);
			}
			Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(145, 130) };
			Button cancel = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel, Location = new Point(230, 130) };
			// Enter goes through AcceptButton, which clicks ok, so this handler also runs when the
			// user accepts with the keyboard.
			ok.Click += delegate { m_bUserCancel = false; };
			Controls.Add(ok);
			Controls.Add(cancel);
			AcceptButton = ok;
			CancelButton = cancel;
		}

		public void InitDialog()
		{
			string user = "", passwort = "", domain = "", port = "";
			// All four values start as empty strings, so any value the call does not set shows as
			// an empty box.
			FileUtilities.readProxyEinstellung(ref user, ref passwort, ref domain, ref port);
			txtUser.Text = user;
			txtKennwort.Text = passwort;
			txtDomain.Text = domain;
			txtPort.Text = port;
			// The flag is reset so that a reused dialog again counts as cancelled until OK is
			// clicked.
			m_bUserCancel = true;
		}
	}
}

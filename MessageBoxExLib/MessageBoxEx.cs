/*
 * The id message box (IMessageBoxEx). With bSaveAnswer the box offers "Diese Meldung nicht mehr
 * anzeigen"; a ticked answer is kept under the id (MessageBoxManager) and returned from then on
 * without a box. With bTimeout the box closes by itself after TIMEOUT seconds with its default
 * (first) button, so a box raised inside an unattended upload does not stop it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TORDEREL.IXVORO.ServiceLib;
using TORDEREL.IXVORO.Contracts;

namespace TORDEREL.IXVORO
{
	[Service(LazyCreation = true, Promote = true)]
	internal class MessageBoxEx : IMessageBoxEx
	{
		/// <summary>
		/// The timer ticks every 1000 ms, so with 30 the box closes on the 30th tick.
		/// </summary>
		private const int TIMEOUT = 30;

		internal MessageBoxEx(IServiceProvider provider)
		{
		}

		public DialogResult ShowMessageBox(uint id, IWin32Window owner, string text, string header, MessageBoxButtons button,
			MessageBoxIcon icon, bool bTimeout, bool bSaveAnswer)
		{
			DialogResult result;
			// The dictionary is static and shared with MessageBoxManager, hence the lock. A saved
			// answer is used only when bSaveAnswer is set, so a box without it is shown every
			// time.
			lock (MessageBoxManager.SavedResponses)
			{
				if (bSaveAnswer && MessageBoxManager.SavedResponses.TryGetValue(id, out result))
					return result;
			}

			DialogResult[] results;
			string[] labels;
			// results[0] is the default everywhere: the first button, the Accept button, the
			// timeout answer and the fallback. Any other button kind, including OK, gives a single
			// OK button.
			switch (button)
			{
				case MessageBoxButtons.OKCancel: results = new[] { DialogResult.OK, DialogResult.Cancel }; labels = new[] { "OK", "Abbrechen" }; break;
				case MessageBoxButtons.YesNo: results = new[] { DialogResult.Yes, DialogResult.No }; labels = new[] { "Ja", "Nein" }; break;
				case MessageBoxButtons.YesNoCancel: results = new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel }; labels = new[] { "Ja", "Nein", "Abbrechen" }; break;
				case MessageBoxButtons.RetryCancel: results = new[] { DialogResult.Retry, DialogResult.Cancel }; labels = new[] { "Wiederholen", "Abbrechen" }; break;
				case MessageBoxButtons.AbortRetryIgnore: results = new[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore }; labels = new[] { "Abbrechen", "Wiederholen", "Ignorieren" }; break;
				default: results = new[] { DialogResult.OK }; labels = new[] { "OK" }; break;
			}

			using (Form form = new Form())
			{
				form.Text = header;
				form.FormBorderStyle = FormBorderStyle.FixedDialog;
				// Without an owner the box is centred on the screen and kept on top.
				form.StartPosition = owner == null ? FormStartPosition.CenterScreen : FormStartPosition.CenterParent;
				form.MaximizeBox = form.MinimizeBox = false;
				form.TopMost = owner == null;
				Icon image = Symbol(icon);
				int left = image == null ? 12 : 60;
				if (image != null)
					form.Controls.Add(new PictureBox { Image = image.ToBitmap(), Location = new Point(12, 12), Size = new Size(32, 32) });
				Label label = new Label { Text = text, Location = new Point(left, 12), MaximumSize = new Size(440, 0), AutoSize = true };
				form.Controls.Add(label);
				// For example, a label 30 px high gives y = max(52, 54) = 54. The check box goes
				// there, y then becomes 82 if it is shown, and the buttons go at 88.
				int y = Math.Max(52, label.PreferredHeight + 24);
				CheckBox save = new CheckBox { Text = "Diese Meldung nicht mehr anzeigen", Location = new Point(left, y), AutoSize = true, Visible = bSaveAnswer };
				form.Controls.Add(save);
				if (bSaveAnswer)
					y += 28;
				form.ClientSize = new Size(Math.Max(320, left + label.PreferredWidth + 20), y + 40);
				for (int i = 0; i < results.Length; i++)
				{
					// Buttons are right-aligned in 90 px steps: with three buttons and a width of
					// 320, they start at x 50, 140 and 230.
					Button b = new Button { Text = labels[i], DialogResult = results[i], Location = new Point(form.ClientSize.Width - (results.Length - i) * 90, y + 6) };
					form.Controls.Add(b);
					if (i == 0)
						form.AcceptButton = b;
				}
				form.DialogResult = results[0];

				Timer timer = new Timer { Interval = 1000 };
				int rest = TIMEOUT;
				timer.Tick += delegate
				{
					// rest is decremented before the test, so the title counts down 29 to 1 before
					// the box closes.
					if (--rest <= 0)
					{
						timer.Stop();
						form.DialogResult = results[0];
						form.Close();
					}
					else
						form.Text = header + " (" + rest + ")";
				};
				if (bTimeout)
					form.Shown += delegate { timer.Start(); };
				result = owner == null ? form.ShowDialog() : form.ShowDialog(owner);
				timer.Dispose();
				// && binds tighter than ||. None, or a Cancel from the close box when no Cancel
				// button exists (for example YesNo), becomes results[0].
				if (result == DialogResult.None || result == DialogResult.Cancel && Array.IndexOf(results, DialogResult.Cancel) < 0)
					result = results[0];
				// The answer is stored after the mapping above, so a timeout or close-box answer
				// is remembered as the default button's result.
				if (bSaveAnswer && save.Checked)
				{
					lock (MessageBoxManager.SavedResponses)
					{
						MessageBoxManager.SavedResponses[id] = result;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Any other icon, including None, gives null, and the text then starts at x 12 instead of
		/// 60.
		/// </summary>
		private static Icon Symbol(MessageBoxIcon icon)
		{
			switch (icon)
			{
				case MessageBoxIcon.Error: return SystemIcons.Error;
				case MessageBoxIcon.Warning: return SystemIcons.Warning;
				case MessageBoxIcon.Question: return SystemIcons.Question;
				case MessageBoxIcon.Information: return SystemIcons.Information;
				default: return null;
			}
		}
	}
}

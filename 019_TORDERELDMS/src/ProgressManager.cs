/*
 * A non-modal progress window shared by the caller: created, titled, shown, given a number of
 * steps, advanced step by step and closed again (the document tray shows it while it loads).
 */
using System.Drawing;
using System.Windows.Forms;

namespace TORDEREL.DMS.Scanning
{
	/// <summary>
	/// All members are static, so the caller works with one shared dialog at a time; each new
	/// CreateProgressDialog replaces the previous one.
	/// </summary>
	public class ProgressManager
	{
		private static Form m_form;
		private static Label m_label;
		private static ProgressBar m_bar;
		private static Button m_cancel;
		/// <summary>
		/// Starts as an empty array so that m_steps is not null before AddProgress first runs.
		/// </summary>
		private static ProgressData[] m_steps = new ProgressData[0];
		private static ProgressData m_current;

		public static void CreateProgressDialog()
		{
			// Closes and disposes any earlier form first, so the static fields only ever point at
			// the newest dialog.
			CloseProgressDialog();
			m_form = new Form();
			m_form.FormBorderStyle = FormBorderStyle.FixedDialog;
			m_form.StartPosition = FormStartPosition.CenterScreen;
			m_form.ControlBox = false;
			m_form.ShowInTaskbar = false;
			m_form.ClientSize = new Size(320, 110);
			m_label = new Label();
			m_label.SetBounds(10, 10, 300, 40);
			m_bar = new ProgressBar();
			m_bar.SetBounds(10, 52, 300, 18);
			m_cancel = new Button();
			m_cancel.Text = "Abbrechen";
			m_cancel.SetBounds(235, 78, 75, 23);
			// Cancel closes the dialog the same way CloseProgressDialog does; after that,
			// ShowProgressDialog and DialogTitle do nothing until CreateProgressDialog runs again.
			m_cancel.Click += delegate { CloseProgressDialog(); };
			m_form.Controls.AddRange(new Control[] { m_label, m_bar, m_cancel });
		}

		public static string DialogTitle
		{
			get { return m_form == null ? "" : m_form.Text; }
			set { if (m_form != null) m_form.Text = value; }
		}

		public static bool CancelVisible
		{
			get { return m_cancel != null && m_cancel.Visible; }
			set { if (m_cancel != null) m_cancel.Visible = value; }
		}

		public static void ShowProgressDialog(IWin32Window owner)
		{
			if (m_form == null)
				return;
			if (owner != null)
				m_form.Show(owner);
			else
				m_form.Show();
			// DoEvents lets the non-modal form paint while the caller keeps the UI thread busy.
			Application.DoEvents();
		}

		/// <summary>
		/// Setzt die Schritte; start ist der Index des aktuellen Schritts.
		/// </summary>
		public static void AddProgress(ProgressData[] steps, int start)
		{
			m_steps = steps;
			if (m_bar != null)
			{
				m_bar.Maximum = steps.Length;
				// Min keeps Value within Maximum, e.g. 3 steps with start 5 gives Value 3.
				m_bar.Value = System.Math.Min(start, steps.Length);
			}
		}

		public static ProgressData CurrentProgressData
		{
			get { return m_current; }
			set
			{
				m_current = value;
				// A null value is stored, but it leaves the label text unchanged.
				if (m_label != null && value != null)
					m_label.Text = value.Text;
				Application.DoEvents();
			}
		}

		public static void PerformStep()
		{
			// Stops at Maximum, so with 3 steps a fourth call leaves Value at 3.
			if (m_bar != null && m_bar.Value < m_bar.Maximum)
				m_bar.Value++;
			Application.DoEvents();
		}

		public static void CloseProgressDialog()
		{
			if (m_form != null)
			{
				m_form.Close();
				m_form.Dispose();
				// Setting the field to null makes a second close call do nothing.
				m_form = null;
			}
		}
	}
}

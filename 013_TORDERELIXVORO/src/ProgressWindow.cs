/*
 * The progress window of the uploads (IProgressCallback). The upload worker reports on bar 0 (the
 * files of a job) and bar 1 (the bytes of the current file) from its own thread: Begin, SetText,
 * StepTo, Increment, IsAborting, End, Close. The caller queues the work and then calls
 * ShowProgress on its own thread: the window is shown modally there and ShowProgress returns when
 * the worker calls End (at once if the work has already ended), so a program that starts an
 * upload and then shows the progress waits until the upload is done. The worker's values are taken
 * over by a timer on the window's thread. "Abbrechen" or closing the window sets IsAborting; the
 * window stays until the worker ends.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TORDEREL.IXVORO.ServiceLib;
using TORDEREL.IXVORO.Contracts;

namespace TORDEREL.IXVORO
{
	[Service(LazyCreation = true, Promote = true)]
	internal class ProgressWindow : IProgressCallback
	{
		private const int BARS = 2;
		private readonly object _lockObject = new object();
		private int[] minimum = new int[BARS], maximum = new int[BARS], value = new int[BARS];
		private string[] text = { "", "" };
		private volatile bool aborting = false;
		private volatile bool ended = false;
		private volatile bool closeRequested = false;

		internal ProgressWindow(IServiceProvider provider)
		{
			for (int i = 0; i < BARS; i++)
				maximum[i] = 100;
		}

		public void Begin(int index, int minimum, int maximum)
		{
			lock (_lockObject)
			{
				ended = false;
				SetRange(index, minimum, maximum);
				if (index >= 0 && index < BARS)
					value[index] = minimum;
			}
		}

		public void Begin()
		{
			lock (_lockObject)
			{
				ended = false;
				for (int i = 0; i < BARS; i++)
				{
					value[i] = minimum[i];
					text[i] = "";
				}
			}
		}

		public void SetRange(int index, int minimum, int maximum)
		{
			lock (_lockObject)
			{
				if (index < 0 || index >= BARS)
					return;
				this.minimum[index] = minimum;
				this.maximum[index] = Math.Max(minimum, maximum);
			}
		}

		public void SetText(int index, string text)
		{
			lock (_lockObject)
			{
				if (index >= 0 && index < BARS)
					this.text[index] = text ?? "";
			}
		}

		public void StepTo(int index, int val)
		{
			lock (_lockObject)
			{
				if (index >= 0 && index < BARS)
					value[index] = val;
			}
		}

		public void Increment(int index, int val)
		{
			lock (_lockObject)
			{
				if (index >= 0 && index < BARS)
					value[index] += val;
			}
		}

		public bool IsAborting
		{
			get { return aborting; }
		}

		public void End()
		{
			ended = true;
		}

		public void Close()
		{
			closeRequested = true;
		}

		public void ShowProgress()
		{
			if (!ended)
			{
				closeRequested = false;
				using (Form form = CreateForm())
				{
					form.ShowDialog();
				}
			}
			ended = false;
			aborting = false;
		}

		private Form CreateForm()
		{
			Form form = new Form();
			form.Text = MyMessageBox._HEADER_;
			form.FormBorderStyle = FormBorderStyle.FixedDialog;
			form.StartPosition = FormStartPosition.CenterScreen;
			form.ControlBox = false;
			form.ShowInTaskbar = true;
			form.ClientSize = new Size(420, 170);
			Label[] labels = new Label[BARS];
			ProgressBar[] bars = new ProgressBar[BARS];
			for (int i = 0; i < BARS; i++)
			{
				labels[i] = new Label { Location = new Point(10, 8 + i * 70), Size = new Size(400, 34) };
				bars[i] = new ProgressBar { Location = new Point(10, 44 + i * 70), Size = new Size(400, 18) };
				form.Controls.Add(labels[i]);
				form.Controls.Add(bars[i]);
			}
			Button cancel = new Button { Text = "Abbrechen", Location = new Point(335, 143) };
			cancel.Click += delegate { aborting = true; cancel.Enabled = false; };
			form.Controls.Add(cancel);
			form.FormClosing += delegate(object sender, FormClosingEventArgs e)
			{
				if (!ended && !closeRequested)
				{
					aborting = true;
					e.Cancel = true;
				}
			};

			Timer timer = new Timer { Interval = 100 };
			timer.Tick += delegate
			{
				lock (_lockObject)
				{
					for (int i = 0; i < BARS; i++)
					{
						labels[i].Text = text[i];
						bars[i].Minimum = minimum[i];
						bars[i].Maximum = maximum[i];
						bars[i].Value = Math.Max(minimum[i], Math.Min(maximum[i], value[i]));
					}
				}
				if (ended || closeRequested)
				{
					timer.Stop();
					form.Close();
				}
			};
			form.Shown += delegate { timer.Start(); };
			form.Disposed += delegate { timer.Dispose(); };
			return form;
		}
	}
}

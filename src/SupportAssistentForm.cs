/*
 * Shows a small dialog with a marquee progress bar and runs the analysis from Program.Analysiere
 * on a BackgroundWorker as soon as the form is shown. When the analysis ends, it reports the
 * outcome in a message box and closes itself. An AnalyseErgebnis instance is passed from the Shown
 * handler as the worker argument, filled on the worker thread and returned as the result, where
 * its values are copied into the form's Ergebnis and FehlerMeldung properties. The storage
 * location string goes through the _speicherOrte field instead. Closing is refused while the
 * worker is running.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Solratia.dakota;

namespace SupportAssistent
{
	/// <summary>
	/// Dialog
	/// </summary>
	public class SupportAssistentForm : Form
	{
		/// <summary>
		/// Herkunftsverzeichnisse
		/// </summary>
		private string _speicherOrte;

		/// <summary>
		/// Designer-Komponenten
		/// </summary>
		private IContainer components;

		private ProgressBar progressBar;

		private BackgroundWorker backgroundWorker;

		private Label label1;

		/// <summary>
		/// Carries the analysis outcome between the UI thread and the worker thread.
		/// </summary>
		private class AnalyseErgebnis
		{
			public string FehlerMeldung { get; set; }

			public bool Ergebnis { get; set; }
		}

		/// <summary>
		/// Fehlermeldung der Analyse
		/// </summary>
		private string FehlerMeldung { get; set; }

		/// <summary>
		/// Ergebnis der Analyse
		/// </summary>
		private bool Ergebnis { get; set; }

		/// <summary>
		/// Konstruktor
		/// </summary>
		public SupportAssistentForm()
		{
			// The message-box font is set before InitializeComponent so that the font-based
			// autoscaling there measures against it rather than the default font.
			Font messageBoxFont = SystemFonts.MessageBoxFont;
			Font = new Font(messageBoxFont.Name, messageBoxFont.SizeInPoints, messageBoxFont.Style);

			InitializeComponent();
			Icon = Properties.Resources.analyse;
		}

		/// <summary>
		/// Arbeitsverzeichnis anlegen
		/// </summary>
		/// <param name="sender">Objekt</param>
		/// <param name="e">Parameter</param>
		private void BackgroundWorkerDoWork(object sender, DoWorkEventArgs e)
		{
			try
			{
				// Without an AnalyseErgebnis argument no result is set, so the completion handler
				// leaves Ergebnis false and shows the error box.
				var analyseErgebnis = e.Argument as AnalyseErgebnis;
				if (analyseErgebnis == null)
				{
					return;
				}
				string speicherOrte;
				string fehlerMeldung;

				analyseErgebnis.Ergebnis = Program.Analysiere(out speicherOrte, out fehlerMeldung);
				analyseErgebnis.FehlerMeldung = fehlerMeldung;
				// Written on the worker thread and read only in the completion handler, after the
				// work has ended.
				_speicherOrte = speicherOrte;

				e.Result = analyseErgebnis;
			}
			catch (Exception ex)
			{
				// An exception caught here leaves e.Error and e.Result null, so the completion
				// handler keeps these two values and shows this message.
				Ergebnis = false;
				FehlerMeldung = "Die Analyse ist nicht möglich! " + ex.Message;
			}
		}

		/// <summary>
		/// Dialog wird geschlossen
		/// </summary>
		/// <param name="sender">Objekt</param>
		/// <param name="e">Parameter</param>
		private void SupportAssistentFormFormClosing(object sender, FormClosingEventArgs e)
		{
			// Blocks every close, including the user's close button, until the analysis has
			// finished; the Close call at the end of the completion handler succeeds because
			// IsBusy is already false there.
			e.Cancel = backgroundWorker.IsBusy;
		}

		/// <summary>
		/// BackgroudWorker ist gerade fertig gelaufen
		/// </summary>
		/// <param name="sender">Objekt</param>
		/// <param name="e">Parameter</param>
		private void BackgroundWorkerRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			progressBar.Visible = false;
			// An exception that escapes DoWork arrives here and replaces any result values.
			if (e.Error != null)
			{
				Ergebnis = false;
				FehlerMeldung = e.Error.Message;
			}
			else if (!e.Cancelled)
			{
				var analyseErgebnis = e.Result as AnalyseErgebnis;
				if (analyseErgebnis != null)
				{
					Ergebnis = analyseErgebnis.Ergebnis;
					FehlerMeldung = analyseErgebnis.FehlerMeldung;
				}
			}

			// ggf Fehlermeldung
			if (!Ergebnis)
			{
				// A null FehlerMeldung is formatted as empty text.
				string meldung = string.Format(DakotaConstant.FormatProvider, "Die Analysedatei kann nicht erstellt werden! {0}", FehlerMeldung);
				MessageBox.Show(this, meldung, "SupportAssistent dakota 7.2", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			else
			{
				string meldung = string.Format(DakotaConstant.FormatProvider, "Die Analysedatei wurde unter {0}!", _speicherOrte);
				MessageBox.Show(this, meldung, "SupportAssistent dakota 7.2", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}

			// Runs only after the user has dismissed the modal message box.
			Close();
		}

		/// <summary>
		/// Dialog wird gerade angezeigt
		/// </summary>
		/// <param name="sender">Objekt</param>
		/// <param name="e">Parameter</param>
		private void SupportAssistentFormShown(object sender, EventArgs e)
		{
			var analyseErgebnis = new AnalyseErgebnis();
			// Starts the analysis only once the form is visible, so the progress bar can be seen
			// while it runs.
			backgroundWorker.RunWorkerAsync(analyseErgebnis);
		}

		/// <summary>
		/// Verwendete Ressourcen freigeben
		/// </summary>
		/// <param name="disposing">true, wenn verwaltete Ressourcen freigegeben werden sollen</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Steuerelemente anlegen
		/// </summary>
		private void InitializeComponent()
		{
			progressBar = new ProgressBar();
			backgroundWorker = new BackgroundWorker();
			label1 = new Label();
			SuspendLayout();
			//
			// progressBar
			//
			progressBar.Location = new Point(12, 57);
			progressBar.MarqueeAnimationSpeed = 50;
			progressBar.Name = "progressBar";
			progressBar.Size = new Size(390, 23);
			progressBar.Style = ProgressBarStyle.Marquee;
			progressBar.TabIndex = 0;
			//
			// backgroundWorker
			//
			backgroundWorker.WorkerReportsProgress = true;
			backgroundWorker.DoWork += BackgroundWorkerDoWork;
			backgroundWorker.RunWorkerCompleted += BackgroundWorkerRunWorkerCompleted;
			//
			// label1
			//
			label1.AutoSize = true;
			label1.Location = new Point(39, 24);
			label1.Name = "label1";
			label1.Size = new Size(244, 13);
			label1.TabIndex = 1;
			label1.Text = "Bitte etwas Geduld. Die Analysedatei wird erzeugt.";
			//
			// SupportAssistentForm
			//
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(414, 107);
			Controls.Add(label1);
			Controls.Add(progressBar);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "SupportAssistentForm";
			StartPosition = FormStartPosition.CenterScreen;
			Text = "SupportAssistent dakota 7.2";
			FormClosing += SupportAssistentFormFormClosing;
			Shown += SupportAssistentFormShown;
			ResumeLayout(false);
			PerformLayout();
		}
	}
}

/*
 * Modal dialog that refreshes the given device IDs on a BackgroundWorker once the form is shown,
 * updates a label and progress bar after each device, and closes with OK when the worker finishes.
 * The label's designer text is the format pattern, with {0} for devices done and {1} for the
 * total.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using Fenvevo.Account.Services.AccountInfoPolling;


namespace Fenvevo.Account.Applications.AccountInfo
{
    internal sealed partial class RefreshProgressDlg : Form
    {
        private readonly List<String> devices;
        private readonly String messagePattern;

        internal RefreshProgressDlg(List<String> devices)
        {
            InitializeComponent();

            this.devices = devices;
            // The pattern must be read before the label is first overwritten on the next line.
            messagePattern = labelRefreshWS.Text;

            labelRefreshWS.Text = String.Format(messagePattern, 0, devices.Count);
            pbImport.Maximum = devices.Count;

            FormClosing += (s, ev) => backgroundWorker.CancelAsync();
        }

        private void backgroundWorker_DoWork(Object sender, DoWorkEventArgs e)
        {
            Int32 refreshed = 0;
            foreach (String devId in devices)
            {
                if (backgroundWorker.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }

                AccountPolling.RefreshDeviceImmediate(devId,
                    AccountPolling.AccountPollingProperties.AccountList
                    );

                // This reports the count of finished devices, not a percent; with 4 devices it
                // sends 1 to 4, which matches the progress bar Maximum.
                backgroundWorker.ReportProgress(++refreshed);
            }
        }

        private void backgroundWorker_ProgressChanged(Object sender, ProgressChangedEventArgs e)
        {
            if (IsDisposed)
                return;
            labelRefreshWS.Text = String.Format(messagePattern, e.ProgressPercentage, devices.Count);
            pbImport.Value = e.ProgressPercentage;
        }

        private void backgroundWorker_RunWorkerCompleted(Object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled || IsDisposed || !Visible)
                return;

            // OK tells Launch to show the finish message.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void RefreshProgressDlg_Shown(Object sender, EventArgs e)
        {
            // The worker starts on Shown, not in the constructor, so progress reports reach a form
            // that is already on screen.
            backgroundWorker.RunWorkerAsync();
        }
    }
}

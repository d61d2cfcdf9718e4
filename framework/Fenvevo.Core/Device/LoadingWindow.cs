/*
 * Shows a progress dialog while work runs on a background thread that reports back through
 * IProgressSender. OnShown starts the work once the window is visible: either
 * ProcessParamsDelegate on a new thread with the parameters collected so far, or the caller's
 * ProcessTread started with a Hashtable holding the window. Each sender call that touches the
 * window is marshalled to the UI thread by OnUi and dropped once the window is disposed. The
 * finished and canceled flags decide what Cancel does: a first press cancels and fires the event,
 * while a press after that or after the work has ended closes the window.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Fenvevo.Core.Services.Messaging;

namespace Fenvevo.Device.Applications.CommonDeviceProperties
{
    /// <summary>
    /// Error, IconError and Failed rows get the error icon; every other member gets the information
    /// icon.
    /// </summary>
    public enum ProgressSenderIconList
    {
        Ok,
        IconOk,
        Success,
        Done,
        Info,
        Error,
        IconError,
        Failed
    }

    public static class ProgressSenderExtensions
    {
        /// <summary>
        /// A one-column details row.
        /// </summary>
        public static void SendMessage(this IProgressSender sender, string message, ProgressSenderIconList icon)
        {
            // The row holds one cell, so in a list with more columns its other cells stay empty.
            sender.AddDetailsRow(new[] { message }, icon);
        }
    }

    public delegate void ProgressRoutineDelegateParams(IProgressSender sender, object[] parameters);

    /// <summary>
    /// What the work running behind a progress window may tell it; each call may come from the worker thread.
    /// </summary>
    public interface IProgressSender
    {
        bool IsCanceled { get; }
        object Result { get; set; }
        void CloseProgress();
        void ThreadFinished();
        void ThreadFinished(bool fillProgress);
        void OpenDetails();
        void SetHeaderText(string text);
        void SetWindowCaption(string caption);
        void SetProgressMaximum(int maximum);
        void SetProgressType(ProgressBarStyle style);
        void IncrementProgress();
        void IncrementProgress(int step);
        void SendProgress(int value);
        void AddDetailsRow(string[] columns, ProgressSenderIconList icon);
        object InvokeMethod(Delegate method, object[] args);
    }

    /// <summary>
    /// A progress window that runs its work on another thread: a header, a progress bar, a details list (shown once
    /// a row is added) and Cancel.
    /// The work is ProcessParamsDelegate with the added parameters, or ProcessTread started with a Hashtable
    /// holding "progress-sender". Cancel fires LOADING_WINDOW_CANCELED.
    /// </summary>
    public class LoadingWindow : Form, IProgressSender
    {
        public const string EVENT_CANCELED = "LOADING_WINDOW_CANCELED";

        private readonly Label header = new Label();
        private readonly ProgressBar progressBar = new ProgressBar();
        private readonly ListView details = new ListView();
        private readonly Button cancelButton = new Button();
        private readonly List<object> parameters = new List<object>();
        /// <summary>
        /// closeOnCancel and waitAfterCancel decide whether a cancel closes the window at once;
        /// finished is set when the work reports its end, and canceled on the first Cancel press.
        /// They are written only on the UI thread.
        /// </summary>
        private bool closeOnCancel, waitAfterCancel = true, finished, canceled;

        public LoadingWindow()
        {
            Size = new Size(560, 150);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            header.SetBounds(12, 10, 520, 20);
            progressBar.SetBounds(12, 36, 420, 22);
            cancelButton.SetBounds(444, 35, 88, 24);
            cancelButton.Text = LocalizeManager.GetLocalized("Cancel");
            cancelButton.Click += OnCancel;
            details.SetBounds(12, 70, 520, 200);
            details.View = View.Details;
            details.FullRowSelect = true;
            details.Visible = false;
            // Index 0 is the information icon and 1 the error icon, the indexes AddDetailsRow
            // picks.
            details.SmallImageList = new ImageList();
            details.SmallImageList.Images.Add(SystemIcons.Information);
            details.SmallImageList.Images.Add(SystemIcons.Error);
            Controls.AddRange(new Control[] { header, progressBar, cancelButton, details });
        }

        public ProgressRoutineDelegateParams ProcessParamsDelegate { get; set; }
        public Thread ProcessTread { get; set; }
        public bool DisableCancelButton { set { cancelButton.Enabled = !value; } }
        /// <summary>
        /// Only true has an effect: setting false does not hide a details list that is already
        /// shown.
        /// </summary>
        public bool EnanleDetails { set { if (value) OpenDetails(); } }
        public bool IsCanceled { get { return canceled; } }
        public object Result { get; set; }

        public void AddParameter(object parameter) { parameters.Add(parameter); }

        /// <summary>
        /// A window with the caption that runs the routine with the first parameter (more by AddParameter).
        /// </summary>
        public static LoadingWindow CreateProgress(string caption, bool closeOnCancel, bool disableCancel,
                                                   ProgressRoutineDelegateParams routine, object parameter)
        {
            LoadingWindow wnd = new LoadingWindow();
            wnd.Text = caption;
            wnd.IsCloseOnCancel(closeOnCancel);
            wnd.DisableCancelButton = disableCancel;
            wnd.ProcessParamsDelegate = routine;
            wnd.AddParameter(parameter);
            return wnd;
        }
        public void IsCloseOnCancel(bool value) { closeOnCancel = value; }
        public void IsWaitAfterCancel(bool value) { waitAfterCancel = value; }

        /// <summary>
        /// Sets the headers of the details list.
        /// </summary>
        public void SetDetailsColumns(params string[] columns)
        {
            details.Columns.Clear();
            foreach (string column in columns)
                details.Columns.Add(column, 520 / columns.Length);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            if (ProcessParamsDelegate != null)
            {
                // The parameters are copied here, so AddParameter calls made after the window is
                // shown do not reach the routine.
                object[] args = parameters.ToArray();
                Thread thread = new Thread(() => ProcessParamsDelegate(this, args));
                // A background thread does not keep the process alive once the UI exits.
                thread.IsBackground = true;
                thread.Start();
            }
            else if (ProcessTread != null)
            {
                Hashtable data = new Hashtable();
                data["progress-sender"] = this;
                // The thread must not have been started yet, and Thread.Start(object) needs one
                // built with a parameterized start; the Hashtable is its argument.
                ProcessTread.IsBackground = true;
                ProcessTread.Start(data);
            }
        }

        private void OnCancel(object sender, EventArgs e)
        {
            // After the work has ended or a first cancel, the button reads Close and a press only
            // closes.
            if (finished || canceled)
            {
                Close();
                return;
            }
            canceled = true;
            // The worker is told only through IsCanceled and the event, and it has to stop by
            // itself; Result false lets the caller see the cancel.
            Result = false;
            GlobalEventArgs args = new GlobalEventArgs(EVENT_CANCELED);
            EventManagerFactory.GetEventManager().FireEvent(EVENT_CANCELED, this, args);
            // Closing at once needs both closeOnCancel and IsWaitAfterCancel(false). Because
            // waitAfterCancel starts true, by default the window stays open with a Close button
            // until ThreadFinished closes it (when closeOnCancel is set) or the user does.
            if (closeOnCancel && !waitAfterCancel)
                Close();
            else
                cancelButton.Text = LocalizeManager.GetLocalized("Close");
        }

        private void OnUi(Action action)
        {
            // A worker call that arrives after the window was closed and disposed is dropped
            // rather than invoked on a dead handle.
            if (IsDisposed)
                return;
            if (InvokeRequired)
                Invoke(action);
            else
                action();
        }

        public object InvokeMethod(Delegate method, object[] args)
        {
            // Returns the delegate's result on either thread; on the UI thread itself it is called
            // directly through DynamicInvoke.
            return InvokeRequired ? Invoke(method, args) : method.DynamicInvoke(args);
        }

        public void CloseProgress()
        {
            // DialogResult OK tells a caller of ShowDialog that the work ended normally, unlike a
            // cancel or a close by the user.
            OnUi(() => { finished = true; DialogResult = DialogResult.OK; Close(); });
        }

        public void ThreadFinished()
        {
            ThreadFinished(true);
        }

        public void ThreadFinished(bool fillProgress)
        {
            OnUi(() =>
            {
                finished = true;
                // With fillProgress false the bar stays where the work left it.
                if (fillProgress)
                    progressBar.Value = progressBar.Maximum;
                // Continuous replaces a Marquee style, which would otherwise keep moving after the
                // end.
                progressBar.Style = ProgressBarStyle.Continuous;
                cancelButton.Enabled = true;
                cancelButton.Text = LocalizeManager.GetLocalized("Close");
                // A cancel that waited for the work (closeOnCancel with waitAfterCancel) closes
                // the window here, once the work reports its end.
                if (canceled && closeOnCancel)
                    Close();
            });
        }

        public void OpenDetails()
        {
            OnUi(() => { details.Visible = true; Height = 320; });
        }

        public void SetHeaderText(string text) { OnUi(() => header.Text = text); }
        public void SetWindowCaption(string caption) { OnUi(() => Text = caption); }
        /// <summary>
        /// A maximum of 0 or less becomes 1, so the bar always has a range to fill.
        /// </summary>
        public void SetProgressMaximum(int maximum) { OnUi(() => progressBar.Maximum = Math.Max(maximum, 1)); }
        public void SetProgressType(ProgressBarStyle style) { OnUi(() => progressBar.Style = style); }
        public void IncrementProgress() { IncrementProgress(1); }
        /// <summary>
        /// The value stops at Maximum: with Maximum 10 and Value 9, a step of 5 gives 10 instead of
        /// an exception.
        /// </summary>
        public void IncrementProgress(int step) { OnUi(() => progressBar.Value = Math.Min(progressBar.Maximum, progressBar.Value + step)); }
        /// <summary>
        /// The value is clamped to 0 through Maximum: with Maximum 10, SendProgress(-3) shows 0 and
        /// SendProgress(50) shows 10.
        /// </summary>
        public void SendProgress(int value) { OnUi(() => progressBar.Value = Math.Max(0, Math.Min(progressBar.Maximum, value))); }

        public void AddDetailsRow(string[] columns, ProgressSenderIconList icon)
        {
            // The icon is chosen on the calling thread; only the change to the list runs on the UI
            // thread.
            bool error = icon == ProgressSenderIconList.Error || icon == ProgressSenderIconList.IconError || icon == ProgressSenderIconList.Failed;
            OnUi(() =>
            {
                details.Items.Add(new ListViewItem(columns, error ? 1 : 0));
                if (details.Columns.Count > 0) // the last column (a failure's reason) as wide as its text
                    details.AutoResizeColumn(details.Columns.Count - 1, ColumnHeaderAutoResizeStyle.ColumnContent);
            });
            // Each row shows the list and sets the window to 320 high, whether or not the list was
            // already shown.
            OpenDetails();
        }
    }
}

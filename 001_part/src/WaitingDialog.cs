/*
 * Shows a waiting bar while a given Action runs on a BackgroundWorker, then closes itself. The
 * Load handler set up in InitializeComponent hides the title-bar close button, starts the bar and
 * then the worker.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Telerik.WinControls.UI;

sealed class WaitingDialog : RadForm
{
    Action work;

    public WaitingDialog(string title, Action action)
    {
        InitializeComponent();
        Text = title;
        work = action;
    }

    void OnFormLoad(object sender, EventArgs e)
    {
        FormElement.TitleBar.CloseButton.Visibility =
            Telerik.WinControls.ElementVisibility.Hidden;

        waitingBar.StartWaiting();

        worker = new System.ComponentModel.BackgroundWorker();
        worker.DoWork += OnDoWork;
        worker.RunWorkerCompleted += OnWorkCompleted;
        worker.RunWorkerAsync();
    }

    void OnDoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
    {
        work();
    }

    void OnWorkCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
    {
        // An exception from the action is not rethrown; callers see it only as DialogResult.Abort.
        if (e.Error != null)
            DialogResult = DialogResult.Abort;
        // RunWorkerCompleted is raised on the thread that started the worker, so the form is
        // closed on that thread.
        Close();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
            components.Dispose();
        base.Dispose(disposing);
    }

    void InitializeComponent()
    {
        this.waitingBar = new Telerik.WinControls.UI.RadWaitingBar();
        this.indicator = new Telerik.WinControls.UI.WaitingBarIndicatorElement();
        ((System.ComponentModel.ISupportInitialize)(this.waitingBar)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
        this.SuspendLayout();
        // radWaitingBar1
        this.waitingBar.Location = new System.Drawing.Point(20, 19);
        this.waitingBar.Name = "radWaitingBar1";
        this.waitingBar.Size = new System.Drawing.Size(200, 24);
        this.waitingBar.TabIndex = 1;
        this.waitingBar.WaitingIndicators.Add(this.indicator);
        this.indicator.Name = "indicator";
        this.indicator.StretchHorizontally = false;
        // RenamerErrorArgForm
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(240, 62);
        this.Controls.Add(this.waitingBar);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
        this.MaximizeBox = false;
        this.Name = "RenamerErrorArgForm";
        this.RootElement.ApplyShapeToControl = true;
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = string.Empty;
        this.Load += (object sender, EventArgs e) =>
        {
            FormElement.TitleBar.CloseButton.Visibility = Telerik.WinControls.ElementVisibility.Hidden;

            waitingBar.StartWaiting();

            worker = new System.ComponentModel.BackgroundWorker();
            worker.DoWork += OnDoWork;
            worker.RunWorkerCompleted += OnWorkCompleted;
            worker.RunWorkerAsync();
        };
        ((System.ComponentModel.ISupportInitialize)(this.waitingBar)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        this.ResumeLayout(false);

    }

    System.ComponentModel.BackgroundWorker worker;
    System.ComponentModel.IContainer components;
    RadWaitingBar waitingBar;
    WaitingBarIndicatorElement indicator;
}

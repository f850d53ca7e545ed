/*
 * Shows progress as "done / total" and lets the user cancel. Cancel only sets ReportStatic to 1 on
 * the owning viewer, and the batch loop checks it before each file. The window lives on its own
 * thread, so ProcDone and visibility changes marshal themselves onto it and can be called from
 * elsewhere.
 */
using System;
using System.Windows.Forms;

namespace IRViewer
{
    /// <summary>
    /// The progress window of the batch report. It runs its own message loop on a second thread,
    /// so calls from the viewer's thread are handed to that loop.
    /// </summary>
    public partial class FormStopCancel : Form
    {
        private IRViewer parent;

        public FormStopCancel(IRViewer parent)
        {
            InitializeComponent();
            this.parent = parent;
        }

        public string Lan
        {
            set { langugeChange.setLang(value, this, this.GetType()); }
        }

        public int ProcTotal { get; set; }

        //已经生成的个数
        public int ProcDone
        {
            set
            {
                if (this.InvokeRequired)
                {
                    // BeginInvoke queues the setter on the window's thread without waiting, and
                    // there it takes the branch below. ProcTotal is read at that later moment, so
                    // it must be set before progress is reported.
                    this.BeginInvoke(new Action<int>(done => this.ProcDone = done), value);
                    return;
                }
                this.labelProgress.Text = value + " / " + this.ProcTotal;
            }
        }

        protected override void SetVisibleCore(bool value)
        {
            if (this.InvokeRequired)
            {
                // Invoke waits, so a Show or Hide from another thread has finished by the time it
                // returns.
                this.Invoke(new Action<bool>(this.SetVisibleCore), value);
                return;
            }
            base.SetVisibleCore(value);
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Reports no progress itself; the batch loop stops at its next check and deletes the
            // partial document.
            this.parent.ReportStatic = 1;
        }

        private System.Windows.Forms.Label labelProgress;
        private System.Windows.Forms.Button buttonCancel;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormStopCancel));
            this.labelProgress = new System.Windows.Forms.Label();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelProgress
            // 
            this.labelProgress.Location = new System.Drawing.Point(12, 18);
            this.labelProgress.Name = "labelProgress";
            this.labelProgress.Size = new System.Drawing.Size(150, 20);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(170, 14);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(80, 27);
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // FormStopCancel
            // 
            this.ClientSize = new System.Drawing.Size(262, 55);
            this.Controls.Add(this.labelProgress);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormStopCancel";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);
        }
    }
}

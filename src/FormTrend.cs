/*
 * Loads each file into a hidden image control at construction to collect its highest temperature.
 * The whole list goes to the trend renderer once. Later redraws only change the highlighted index
 * or switch between lines and curve. A click is turned back into a file index and handed to the
 * viewer.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PASSV2;

namespace IRViewer
{
    /// <summary>
    /// The trend window: the highest temperature of each file of the folder, with the current file
    /// marked. A click on a point shows that file in the viewer.
    /// </summary>
    public partial class FormTrend : Form
    {
        private IRViewer parent;

        private TrendPicLibrary trendPic = new TrendPicLibrary();

        private List<float> temps = new List<float>();

        private TrendPicLibrary.LineType lineType = TrendPicLibrary.LineType.Lines;

        public FormTrend(List<string> fileNames, IRViewer parent)
        {
            InitializeComponent();
            this.parent = parent;
            foreach (string filename in fileNames)
            {
                // Setting src loads the file into the control, so the GetMaxTemperature call right
                // after reads that file. The path goes through PassWord.Encryption with the
                // file-URL prefix in front.
                this.axIRImageOCX1.src = PassWord.Encryption(@"file:\\\" + filename);
                temps.Add(this.axIRImageOCX1.GetMaxTemperature());
            }
            trendPic.PanelWidth = this.panel1.ClientSize.Width;
            // Leaves room for the panel's horizontal scroll bar, which appears when the auto-sized
            // picture is wider than the panel.
            trendPic.PanelHeight = this.panel1.ClientSize.Height - SystemInformation.HorizontalScrollBarHeight;
            this.pictureBox1.Image = trendPic.getTrendImage(true, temps);
        }

        public void setTrendPicIndex(int index)
        {
            trendPic.CurPointIndex = index;
            this.pictureBox1.Image = trendPic.getTrendImage(false, null, lineType);
            this.pictureBox1.Invalidate();
        }

        //点击最近的点，显示该文件
        private void pictureBox1_MouseClick(object sender, MouseEventArgs e)
        {
            // Reverses the renderer's x layout. With IntervalLeft 20 and PixInterval 30, a click
            // at x = 84 gives (84 - 20) / 30 = 2.13, rounded to index 2. The result is not clamped
            // here, so a click left of the first point gives a negative index.
            parent.setFileIndex((int)Math.Round((double)(e.X - trendPic.IntervalLeft) / trendPic.PixInterval));
        }

        private void checkBoxCurve_CheckedChanged(object sender, EventArgs e)
        {
            lineType = this.checkBoxCurve.Checked ? TrendPicLibrary.LineType.Curve : TrendPicLibrary.LineType.Lines;
            // Keeps the current index so that only the line type changes.
            setTrendPicIndex(trendPic.CurPointIndex);
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.CheckBox checkBoxCurve;
        private AxIRImageOCXLibSingle.AxIRImageOCX axIRImageOCX1;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormTrend));
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.checkBoxCurve = new System.Windows.Forms.CheckBox();
            this.axIRImageOCX1 = new AxIRImageOCXLibSingle.AxIRImageOCX();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.axIRImageOCX1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Location = new System.Drawing.Point(12, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(600, 280);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseClick);
            // 
            // checkBoxCurve
            // 
            this.checkBoxCurve.Location = new System.Drawing.Point(12, 298);
            this.checkBoxCurve.Name = "checkBoxCurve";
            this.checkBoxCurve.Size = new System.Drawing.Size(200, 24);
            resources.ApplyResources(this.checkBoxCurve, "checkBoxCurve");
            this.checkBoxCurve.CheckedChanged += new System.EventHandler(this.checkBoxCurve_CheckedChanged);
            // 
            // axIRImageOCX1
            // 
            this.axIRImageOCX1.Name = "axIRImageOCX1";
            this.axIRImageOCX1.Visible = false;
            // 
            // FormTrend
            // 
            this.ClientSize = new System.Drawing.Size(624, 330);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.checkBoxCurve);
            this.Controls.Add(this.axIRImageOCX1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FormTrend";
            resources.ApplyResources(this, "$this");
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.axIRImageOCX1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

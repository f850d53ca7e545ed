/*
 * Lays out 17 read-only value rows and ten editable field rows in code, labelled from resources.
 * The owner pushes the image values with updateIRData and the stored fields with setSaveData.
 * initOldData then copies those fields into the boxes, and getSaveData returns them after the
 * dialog closes. Only the OK and Batch clicks copy the boxes back.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace IRViewer
{
    /// <summary>
    /// The report dialog: the image's 17 values, read-only, and the ten report fields kept in the
    /// image file. Generate answers OK and Batch answers Yes, both after storing the fields;
    /// Cancel stores nothing.
    /// </summary>
    public partial class ReportData : Form
    {
        /// <summary>
        /// This array is replaced, never filled in place. setSaveData keeps the caller's array, and
        /// a store builds a new one of exactly ten, so the length follows whichever happened last.
        /// </summary>
        private string[] saveData = new string[10];

        public ReportData()
        {
            InitializeComponent();
        }

        //0日期 1环境温度 2辐射率 3设备 4最低温度 5-7矩形 8-10线 11-16点
        public void updateIRData(string[] datas)
        {
            for (int i = 0; i < this.textBoxData.Length; i++)
            {
                // datas needs at least 17 entries. A shorter array throws
                // IndexOutOfRangeException, and entries past index 16 are ignored.
                this.textBoxData[i].Text = datas[i];
            }
        }

        //文件中读取的报告字段，个数可能不是10
        public void setSaveData(string[] datas)
        {
            this.saveData = datas;
        }

        public void initOldData()
        {
            for (int i = 0; i < this.textBoxField.Length; i++)
            {
                // Pads missing fields with empty text and drops any beyond ten. For example, seven
                // stored fields leave boxes 7 to 9 empty.
                this.textBoxField[i].Text = i < this.saveData.Length ? this.saveData[i] : string.Empty;
            }
        }

        public string[] getSaveData()
        {
            return this.saveData;
        }

        public void setlan(string lang)
        {
            langugeChange.setLang(lang, this, this.GetType());
        }

        //生成、批量生成前保存输入
        private void buttonStore_Click(object sender, EventArgs e)
        {
            // Runs before ShowDialog returns, because the modal loop closes the form only after
            // the click is handled. The caller therefore reads the new values.
            this.saveData = Array.ConvertAll(this.textBoxField, box => box.Text);
        }

        private TextBox[] textBoxData = new TextBox[17];
        private TextBox[] textBoxField = new TextBox[10];
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonBatch;
        private System.Windows.Forms.Button buttonCancel;

        //标签与文本框成对，标签文字来自资源 label<名称><序号>.Text
        private TextBox addRow(System.ComponentModel.ComponentResourceManager resources, string name, int x, int y, int width)
        {
            Label label = new Label();
            // The label is 105 wide and drawn 3 pixels lower. The box starts at x + 108, leaving a
            // 3-pixel gap.
            label.Location = new Point(x, y + 3);
            label.Name = "label" + name;
            label.Size = new Size(105, 20);
            resources.ApplyResources(label, label.Name);
            TextBox box = new TextBox();
            box.Location = new Point(x + 108, y);
            box.Name = "textBox" + name;
            box.Size = new Size(width, 20);
            this.Controls.Add(label);
            this.Controls.Add(box);
            return box;
        }

        private Button addButton(System.ComponentModel.ComponentResourceManager resources, string name, int x, DialogResult result)
        {
            Button button = new Button();
            button.DialogResult = result;
            button.Location = new Point(x, 460);
            button.Name = name;
            button.Size = new Size(90, 27);
            resources.ApplyResources(button, name);
            this.Controls.Add(button);
            return button;
        }

        /// <summary>
        /// Rows are 26 pixels apart, so the value rows run from y 12 to 428 on the left and the
        /// fields sit at x 290. The buttons are at y 460, and OK and Batch share the store handler.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportData));
            this.SuspendLayout();
            for (int i = 0; i < this.textBoxData.Length; i++)
            {
                this.textBoxData[i] = addRow(resources, "Data" + i, 12, 12 + 26 * i, 150);
                this.textBoxData[i].ReadOnly = true;
            }
            for (int i = 0; i < this.textBoxField.Length; i++)
            {
                this.textBoxField[i] = addRow(resources, "Field" + i, 290, 12 + 26 * i, 260);
            }
            this.buttonOK = addButton(resources, "buttonOK", 364, System.Windows.Forms.DialogResult.OK);
            this.buttonOK.Click += new System.EventHandler(this.buttonStore_Click);
            this.buttonBatch = addButton(resources, "buttonBatch", 460, System.Windows.Forms.DialogResult.Yes);
            this.buttonBatch.Click += new System.EventHandler(this.buttonStore_Click);
            this.buttonCancel = addButton(resources, "buttonCancel", 556, System.Windows.Forms.DialogResult.Cancel);
            // 
            // ReportData
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(670, 500);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ReportData";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

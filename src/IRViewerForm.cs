/*
 * Hosts two image controls that show a measurement file and its same-named partner side by side,
 * and lets the user step through every file of the same extension in that folder, draw analysis
 * marks, switch palettes and language, and build reports. setFileName is the hub. It decides which
 * control holds the .ima/.sat file (IRControlIndex), reads any saved marks and report fields from
 * that file's trailer through setAnaAndReportData, sizes the window and reapplies the palette.
 * Every navigation path (buttons, arrow keys, mouse wheel, language switch) calls
 * saveAnaReportDataToFile before FileCur moves, so edits land in the file still shown. FileNames,
 * FileCur, IRControlIndex, FileNameAnother and CurColorIndex are shared by most handlers, while
 * language, palette and inversion persist under the current user's registry settings key.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using AxIRImageOCXLibSingle;
using System.Diagnostics;
using IRViewer;
using PASSV2;
using System.Threading;

namespace IRViewer
{
    public partial class IRViewer : Form
    {

        /// <summary>
        /// Palette number 1 to 6, plus ColorTabelCount (6) when inversion is on, so 7 to 12 are the
        /// inverted palettes; for example, the second palette inverted is 8. setColorIndex resets
        /// any value outside 0..12 to 0.
        /// </summary>
        private int CurColorIndex = 1;

        /// <summary>
        /// Which control holds the analysable .ima/.sat file: 1 for axIRImageOCX1, 2 for
        /// axIRImageOCX2. Every analysis, palette and save action is sent to that control alone.
        /// </summary>
        private int IRControlIndex = 1;

        /// <summary>
        /// Partner file found beside the current one (same base name, other extension), or empty
        /// when there is none. It is deleted together with the current file, and when
        /// IRControlIndex is 2 it is the file whose trailer saveAnaReportDataToFile rewrites.
        /// </summary>
        private string FileNameAnother = string.Empty;

        /// <summary>
        /// A single report dialog reused for every file: setAnaAndReportData loads the saved fields
        /// into it and saveAnaReportDataToFile reads them back with getSaveData.
        /// </summary>
        private ReportData RDDialog = new ReportData();

        /// <summary>
        /// Zero-based position of the shown file in FileNames. The controls receive FileCur + 1 as
        /// their index, and several places read -1 as 0.
        /// </summary>
        private int FileCur = 0;

        /// <summary>
        /// Wraps reportStatic; batch report generation sets it back to 0 when it finishes.
        /// </summary>
        public int ReportStatic
        {
            set { reportStatic = value; }
            get { return reportStatic; }
        }

        /// <summary>
        /// Extensions that setFileName accepts, matched against the lower-cased extension; any
        /// other extension gets an unsupported-format message and the display is left unchanged.
        /// </summary>
        private string[] FileExtenion = new string[] { ".ima", ".sat", ".ccd", ".jpg", ".jpeg", ".png", ".gif", ".bmp" };

        /// <summary>
        /// Report fields: 0 date, 1 ambient temperature, 2 emissivity, 3 device, 4 minimum
        /// temperature, 5-7 from GetAnaTemps("R"), 8-10 from "L", 11-16 from "P". The 17 slots
        /// match the indices written by the report handler and updateIrInfo.
        /// </summary>
        private string[] Datas = new string[17];

        /// <summary>
        /// Root key under which the settings subkey holds the lan, colorindex and colorInv values.
        /// </summary>
        private RegistryKey RegKeyLan = Registry.CurrentUser;

        /// <summary>
        /// True when a partner file was found. It selects the wide two-image layout over the
        /// single-image one at the end of setFileName.
        /// </summary>
        bool hasCCD = true;

        /// <summary>
        /// Count of base palettes; adding it to a palette number gives that palette's inverted
        /// variant.
        /// </summary>
        private const int ColorTabelCount = 6;

        /// <summary>
        /// Sorted paths of every file in the current folder with the current file's extension. It
        /// stays null until loadOtherFiles first runs.
        /// </summary>
        private List<string> FileNames;

        /// <summary>
        /// Flipped on every client-size change of the first control. While it is set, setFileName
        /// leaves the window size alone for single images.
        /// </summary>
        bool IsZoom = false;

        /// <summary>
        /// Set after a report dialog run, so the next save writes the trailer even when the marks
        /// have not changed.
        /// </summary>
        bool IsNeedSaveChange = false;

        private const int Edge = 15;//窗口边缘的大小

        /// <summary>
        /// Scratch message text and title, filled in the checked language just before each
        /// MessageBox.
        /// </summary>
        private string MSG;

        private string MSGTitle;

        /// <summary>
        /// Last path that setFileName accepted. Language switches reload it. Being static, it is
        /// shared by every instance of the form.
        /// </summary>
        private static string CurFileName;

        /// <summary>
        /// Mark string as read from the file trailer, with ';' separators. The save step compares
        /// it with the control's current marks to skip unchanged files.
        /// </summary>
        private string OldAnaString = string.Empty;

        #region 构造方法

        /// <summary>
        /// Removing the second control's width makes the form start as a single-image window. The
        /// language is restored before the palette and inversion settings.
        /// </summary>
        public IRViewer()
        {
            InitializeComponent();

            this.initSys();
            this.Width -= this.axIRImageOCX2.Width;
            this.MouseWheel+=new MouseEventHandler(IRViewer_MouseWheel);
            loadLan();
            this.loadOldConfig();
        }
        /// <summary>
        /// Same start-up, then opens args[0], so args must hold at least one element. setFileName
        /// runs before loadOtherFiles, so FileNames is still null and FileCur 0 during the first
        /// load, and loadOtherFiles then sets the real index and navigation buttons.
        /// </summary>
        public IRViewer(string[] args)
        {
            InitializeComponent();
            this.initSys();
            this.Width -= this.axIRImageOCX2.Width;
            this.MouseWheel += new MouseEventHandler(IRViewer_MouseWheel);
            loadLan();
            this.loadOldConfig();
            this.setFileName(args[0]);
            loadOtherFiles(args[0]);
        }
        #endregion

        //dialog界面初始化
        private void initSys(bool BoolType=false)
        {
            // With BoolType false, every toolbar item and the report menu are disabled. With true,
            // all are enabled except Previous/Next, whose state the navigation code owns, and
            // Trend, which needs at least two files. Open is re-enabled in both cases.
            foreach (ToolStripItem tsi in this.toolStrip1.Items)
            {
                if (BoolType)
                {
                    if (tsi.Equals(toolStripButtonPre) || tsi.Equals(toolStripButtonNext)) continue;
                    if(tsi.Equals(toolStripButtonTrend))
                    {
                        if(FileNames==null||FileNames.Count<2)
                        {
                            tsi.Enabled=false;
                            continue;
                        }
                    }
                }
               
                tsi.Enabled = BoolType;
                报告TToolStripMenuItem.Enabled = BoolType;
            }
            this.toolStripButtonOpen.Enabled = true;
        }

        //选择图像
        private void buttonOpen_Click(object sender, EventArgs e)
        {
            // A newly chosen file closes any open trend window, because that window was built on
            // the old file list. It also resets FileCur, so setFileName uses index 1 until
            // loadOtherFiles finds the real position.
            if (this.openFileDialogIR.ShowDialog() == DialogResult.OK)
            {
                if (this.FT != null)
                {
                    this.FT.Close();
                    this.FT = null;
                }

                FileCur = 0;
                setFileName(openFileDialogIR.FileName);
                loadOtherFiles(openFileDialogIR.FileName);
            }
        }

        private void loadOtherFiles(string filename)
        {
            string dir = filename.Substring(0, filename.LastIndexOf(Path.DirectorySeparatorChar));//当前文件的目录
            if (dir.IndexOf(Path.DirectorySeparatorChar) == -1) dir += Path.DirectorySeparatorChar;//如果是盘符，例如：D:，那么要加上"\\"(转义)
            // Only files with the same extension as the opened one are listed, for example every
            // *.ima in the folder. They are sorted with the default string comparison, so the
            // order and the FileCur positions follow file names.
            this.FileNames = new List<string>(Directory.GetFiles(dir, "*" + filename.Substring(filename.LastIndexOf('.'))));
            this.FileNames.Sort();
            // Navigation is set up only for two or more files. A single file leaves Previous/Next
            // disabled, as setFileName's initSys calls left them.
            if (this.FileNames != null && this.FileNames.Count > 1)
            {
                //判断上一张、下一张按钮是否可用
                int i = 0;
                for (; i < FileNames.Count; i++)
                {
                    // The match ignores case. If the path is not in the list, i ends equal to
                    // Count and falls to the last branch, which enables both buttons.
                    if (FileNames[i].ToLower() == filename.ToLower())
                    {
                        FileCur = i;
                        break;
                    }
                }
                // Only Next is enabled at the first file, and only Previous at the second of
                // exactly two files. Any other position enables both; buttonNext_Click and
                // buttonPre_Click turn off the button at an end once it is reached.
                if (i == 0)//当前是0，仅下一个按钮可用
                {
                    this.toolStripButtonNext.Enabled = true;
                }
                else if (i == 1 && FileNames.Count == 2)//当前是1，仅上一个按钮可用
                {
                    this.toolStripButtonPre.Enabled = true;
                }
                else
                {
                    this.toolStripButtonPre.Enabled = this.toolStripButtonNext.Enabled = true;//两个都可用
                }
                // Passes the one-based position to whichever control holds the analysable file.
                if (IRControlIndex == 1)
                {
                    this.axIRImageOCX1.index = (uint)(FileCur + 1);
                }
                else
                {
                    this.axIRImageOCX2.index = (uint)(FileCur + 1);
                }

                if (FileNames.Count > 1)
                {
                    this.toolStripButtonTrend.Enabled = true;
                }
            }
        }

        //下一张图像
        private void buttonNext_Click(object sender, EventArgs e)
        {
            // At or past the end, FileCur is pinned to the last file, that file is reloaded and
            // Next is switched off.
            if (FileCur >= FileNames.Count - 1)//点到最后一张还往后点，值恒定
            {
                FileCur = FileNames.Count - 1;
                setFileName(FileNames[FileCur]);
                this.toolStripButtonNext.Enabled = false;
                this.toolStripButtonPre.Enabled = true;
            }
            else
            {
                // Clamps FileCur + 1 into 0..Count-1. For example, with 5 files and FileCur 3 it
                // becomes 4, the last file, so the branch below disables Next.
                FileCur = FileCur + 1 < 0 ? 0 : (FileCur + 1 > FileNames.Count - 1 ? FileNames.Count - 1 : FileCur + 1);
                if (FileCur == FileNames.Count - 1)
                {
                    setFileName(FileNames[FileCur]);
                    this.toolStripButtonNext.Enabled = false;
                    this.toolStripButtonPre.Enabled = true;
                }
                else
                {
                    setFileName(FileNames[FileCur]);
                    this.toolStripButtonNext.Enabled = true;
                    this.toolStripButtonPre.Enabled = true;
                } 
            }
        }

        //上一张图像
        private void buttonPre_Click(object sender, EventArgs e)
        {
            // At or before the start, FileCur is pinned to 0, the first file is reloaded and
            // Previous is switched off.
            if (FileCur <= 0)
            {
                FileCur = 0;
                setFileName(FileNames[0]);
                this.toolStripButtonNext.Enabled = true;
                this.toolStripButtonPre.Enabled = false;
            }
            else
            {
                // Clamps FileCur - 1 into 0..Count-1. For example, FileCur 1 becomes 0, so the
                // branch below disables Previous.
                FileCur = FileCur - 1 < 0 ? 0 : (FileCur - 1 > FileNames.Count - 1 ? FileNames.Count - 1 : FileCur - 1);
                if (FileCur == 0)
                {
                    setFileName(FileNames[FileCur]);
                    this.toolStripButtonNext.Enabled = true;
                    this.toolStripButtonPre.Enabled = false;
                }
                else
                {
                    setFileName(FileNames[FileCur]);
                    this.toolStripButtonNext.Enabled = true;
                    this.toolStripButtonPre.Enabled = true;
                } 
            }
            
        }

        /// <summary>
        /// 根据menuindex调色版
        /// </summary>
        /// <param name="Menuindex">1-7</param>
        private void setColorIndex(int Menuindex)
        {
            // Menuindex only chooses which menu entry to check: 1-6 for a palette, or 7 for the
            // inversion toggle, which leaves the palette checks untouched. The palette sent to the
            // control always comes from CurColorIndex.
            if(this.CurColorIndex<0||this.CurColorIndex>12)
            {
                this.CurColorIndex = 0;
            }
            if (IRControlIndex == 1)
            {
                // The inversion flag goes along with the index, which already carries the +6
                // offset when inversion is on.
                axIRImageOCX1.SetColorIndex(CurColorIndex, this.调色版取反ToolStripMenuItem.Checked);
            }
            else if(IRControlIndex == 2)
            {
                axIRImageOCX2.SetColorIndex(CurColorIndex, this.调色版取反ToolStripMenuItem.Checked);
            }
            if (Menuindex != 7)
            {
                // Unchecks every drop-down entry except the last (the inversion item), then checks
                // entry Menuindex - 1; for example, Menuindex 4 checks the fourth palette.
                for (int i = 0; i < this.toolStripDropDownButton1.DropDownItems.Count - 1; i++)
                {
                    ((ToolStripMenuItem)this.toolStripDropDownButton1.DropDownItems[i]).Checked = false;
                }
                ((ToolStripMenuItem)this.toolStripDropDownButton1.DropDownItems[Menuindex - 1]).Checked = true;
            }
        }

        /// <summary>
        /// Loads a file and its same-named partner into the two controls, then refreshes layout,
        /// palette, trend window and status bar. A null or empty name, or an unsupported extension,
        /// gets a message in the checked language and leaves the current display as it is. The name
        /// "NoneFile" clears the view after the last file has been deleted.
        /// </summary>
        private void setFileName(string filename)
        {
            if (string.IsNullOrEmpty(filename))
            {
                if (this.中文ToolStripMenuItem.Checked)
                {
                    MSGTitle = "提示";
                    MSG = "错误的文件名.";
                }
                else if (this.中文繁体ToolStripMenuItem.Checked)
                {
                    MSGTitle = "提示";
                    MSG = "錯誤的檔案名.";
                }
                else
                {
                    MSGTitle = "Tips";
                    MSG = "The file name of the error.";
                }
                MessageBox.Show(MSG, MSGTitle);
                return;
            }
            if (filename.Equals("NoneFile"))
            {
                // When the window is already narrow, the add and the subtract cancel out and the
                // width stays the same. Otherwise it shrinks by the second control's width plus
                // Edge.
                if (Width < axIRImageOCX1.Width + axIRImageOCX2.Width / 2)
                {
                    this.Width += this.axIRImageOCX2.Width + Edge;
                }
                this.Width -= this.axIRImageOCX2.Width + Edge;
                this.axIRImageOCX1.src = string.Empty;
                this.initSys();
                return;
            }
            FileNameAnother = string.Empty;
            string exte = Path.GetExtension(filename).ToLower();
            int i = 0;
            // Linear search of the accepted extensions; i reaching the array length means no
            // match.
            for (; i < FileExtenion.Length; i++)
            {
                if (exte.Equals(FileExtenion[i]))
                {
                    break;
                }
            }
            if (i == FileExtenion.Length)
            {
                if (this.中文ToolStripMenuItem.Checked)
                {
                    MSGTitle = "提示";
                    MSG = "不支持的文件格式.";
                }
                else if (this.中文繁体ToolStripMenuItem.Checked)
                {
                    MSGTitle = "提示";
                    MSG = "不支持的檔案格式.";
                }
                else
                {
                    MSGTitle = "Tips";
                    MSG = "Does not support the file format.";
                }
                MessageBox.Show(MSG, MSGTitle);
                return;
            }
            // Disables the tools before loading, so they stay off if no analysable file turns up;
            // the branches below call initSys(true) once one is in place.
            this.initSys();
            CurFileName = filename;
            
            hasCCD = true;
            // An .ima/.sat file goes into control 1 itself. For control 2, a same-named .ccd
            // partner is preferred over a .jpg.
            if (filename.Substring(filename.LastIndexOf('.')).ToLower() == ".ima" || filename.Substring(filename.LastIndexOf('.')).ToLower() == ".sat")
            {
                IRControlIndex = 1;
                this.axIRImageOCX1.SetAdjustType(0);
                // Trailer marks and report fields are read and given to the control before its
                // image source is set.
                this.setAnaAndReportData(axIRImageOCX1, filename);
                this.initSys(true);
                if (File.Exists(filename.Substring(0, filename.LastIndexOf('.')) + ".ccd"))
                {
                    FileNameAnother = filename.Substring(0, filename.LastIndexOf('.')) + ".ccd";
                    // Every path handed to a control's src gets a file:\\\ prefix and passes
                    // through PassWord.Encryption first.
                    this.axIRImageOCX2.src = PassWord.Encryption(@"file:\\\" + filename.Substring(0, filename.LastIndexOf('.')) + ".ccd");
                    this.axIRImageOCX1.index = 0;
                }
                else if(File.Exists(filename.Substring(0, filename.LastIndexOf('.')) + ".jpg"))
                {
                    FileNameAnother = filename.Substring(0, filename.LastIndexOf('.')) + ".jpg";
                    this.axIRImageOCX2.src = PassWord.Encryption(@"file:\\\" + filename.Substring(0, filename.LastIndexOf('.')) + ".jpg");
                    this.axIRImageOCX1.index = 0;
                }
                else
                {
                    hasCCD = false;
                    this.axIRImageOCX1.index = 1;
                }
                this.axIRImageOCX1.src = PassWord.Encryption(@"file:\\\" + filename);
                // Whatever the partner lookup set, control 1's index ends as FileCur + 1, or 1
                // when FileCur is -1.
                this.axIRImageOCX1.index = (uint)(FileCur == -1 ? 1 : FileCur + 1);
            }
            else
            {
                // For a visible-image file the roles swap. Control 1 shows the visible file, and
                // control 2 takes the same-named .ima (else .sat), which becomes the analysable
                // file with IRControlIndex 2.
                this.axIRImageOCX1.src = PassWord.Encryption(@"file:\\\" + filename);
                IRControlIndex = 2;
                this.axIRImageOCX2.SetAdjustType(0);
                this.axIRImageOCX2.index = 0;
                this.initSys(true);
                if (File.Exists(filename.Substring(0, filename.LastIndexOf('.')) + ".ima"))
                {
                    FileNameAnother = filename.Substring(0, filename.LastIndexOf('.')) + ".ima";
                    this.axIRImageOCX2.src = PassWord.Encryption(@"file:\\\" + filename.Substring(0, filename.LastIndexOf('.')) + ".ima");
                    this.axIRImageOCX2.index = (uint)(FileCur + 1);
                    setAnaAndReportData(axIRImageOCX2, FileNameAnother);
                }
                else if (File.Exists(filename.Substring(0, filename.LastIndexOf('.')) + ".sat"))
                {
                    FileNameAnother = filename.Substring(0, filename.LastIndexOf('.')) + ".sat";
                    this.axIRImageOCX2.src = PassWord.Encryption(@"file:\\\" + filename.Substring(0, filename.LastIndexOf('.')) + ".sat");
                    this.axIRImageOCX2.index = (uint)(FileCur + 1);
                    setAnaAndReportData(axIRImageOCX2, FileNameAnother);
                }
                else
                {
                    // Without a partner, every toolbar item but Open is disabled again. The
                    // navigation callers re-enable Previous/Next after this returns.
                    hasCCD = false;
                    this.initSys(false);
                }
            }
            if (hasCCD)
            {
                // A pair gets the fixed 1385 x 610 wide layout. A single image gets 720 x 610,
                // unless zoom mode is on.
                this.Width = 1385;
                this.Height = 610;
                axIRImageOCX1.Refresh();
                axIRImageOCX2.Refresh();
                this.CenterToScreen();
            }
            else
            {
                this.axIRImageOCX1.Refresh();
                if (!IsZoom)
                {
                    this.Height = 610;
                    this.Width = 720;
                    this.CenterToScreen();
                }
            }
            // Values above 6 mean an inverted palette, and subtracting 6 gives the entry to check;
            // for example, 9 checks entry 3.
            if (CurColorIndex > ColorTabelCount)
            {
                setColorIndex(CurColorIndex - ColorTabelCount);
            }
            else
            {
                setColorIndex(CurColorIndex);
            }
            if (FT != null)
            {
                // Keeps an open trend window pointed at the same position, reading -1 as 0.
                FT.setTrendPicIndex(FileCur == -1 ? 0 : FileCur);
            }
            // Shows the analysable control's URL, or the plain path when that URL is empty. Both
            // URLs are then cleared, so the next load starts from empty.
            this.toolStripStatusLabelInfo.Text = (IRControlIndex == 1 ? (axIRImageOCX1.URL == string.Empty ? filename : axIRImageOCX1.URL) : (axIRImageOCX2.URL == string.Empty ? filename : axIRImageOCX2.URL));
            axIRImageOCX1.URL = axIRImageOCX2.URL = string.Empty;
        }

     

        private void buttonExit_Click(object sender, EventArgs e)
        {
            // Environment.Exit ends the process without raising FormClosing, so the save of marks
            // and palette settings in IRViewer_FormClosing does not run on this path.
            Environment.Exit(0);
        }

        private void 关于AToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AboutBox1 abDialog = new AboutBox1();
            // The dialog's language follows whichever language menu item is checked; anything
            // other than the two Chinese entries uses en-us.
            if (this.中文ToolStripMenuItem.Checked)
            {
                abDialog.setlan("zh-CN");
            }
            else if (this.中文繁体ToolStripMenuItem.Checked)
            {
                abDialog.setlan("zh-TW");
            }
            else
            {
                abDialog.setlan("en-us");
            }
            abDialog.ShowDialog();
        }

        private void 打开OToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.buttonOpen_Click(null, null);
        }

        private void 退出EToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.buttonExit_Click(null, null);
        }

        #region 菜单响应函数

        //最大值
        private void toolStripButtonMax_Click(object sender, EventArgs e)
        {
            // Like every analysis tool below, the call goes only to the control named by
            // IRControlIndex; any other value does nothing.
            if (IRControlIndex == 1)
            {
                axIRImageOCX1.ShowMaxPoint(true);
            }
            else if(IRControlIndex == 2)
            {
                axIRImageOCX2.ShowMaxPoint(true);
            }
           
        }

        //最小值
        private void toolStripButtonMin_Click(object sender, EventArgs e)
        {
           
            if (IRControlIndex == 1)
            {
                axIRImageOCX1.ShowMinPoint(true);
            }
            else if (IRControlIndex == 2)
            {
                axIRImageOCX2.ShowMinPoint(true);
            }
            

        }

        //点
        private void toolStripButtonPoint_Click(object sender, EventArgs e)
        {
          
            if (IRControlIndex == 1)
            {
                axIRImageOCX1.AddPoint();
            }
            else if (IRControlIndex == 2)
            {
                axIRImageOCX2.AddPoint();
            }
           
           
        }

        //垂直线
        private void toolStripButtonLine_Click(object sender, EventArgs e)
        {
           
            if (IRControlIndex == 1)
            {
                axIRImageOCX1.AddLine();
            }
            else if (IRControlIndex == 2)
            {
                axIRImageOCX2.AddLine();
            }
            
        }

        //矩形
        private void toolStripButtonRect_Click(object sender, EventArgs e)
        {
            
            if (IRControlIndex == 1)
            {
                axIRImageOCX1.AddRect();
            }
            else if (IRControlIndex == 2)
            {
                axIRImageOCX2.AddRect();
            }
           
            
        }

        //圆形
        private void toolStripButtonCirle_Click(object sender, EventArgs e)
        {
           
            if (IRControlIndex == 1)
            {
                axIRImageOCX1.AddEllipse();
            }
            else if (IRControlIndex == 2)
            {
                axIRImageOCX2.AddEllipse();
            }
           
            
        }

        //线
        private void toolStripButtonPolyLine_Click(object sender, EventArgs e)
        {
            
            if (IRControlIndex == 1)
            {
                axIRImageOCX1.AddPolyline();
            }
            else if (IRControlIndex == 2)
            {
                axIRImageOCX2.AddPolyline();
            }
           
        }

        //折线
        private void toolStripButtonPoly_Click(object sender, EventArgs e)
        {
            if (IRControlIndex == 1)
            {
                axIRImageOCX1.AddPoly();
            }
            else if (IRControlIndex == 2)
            {
                axIRImageOCX2.AddPoly();
            }
        }

        //删除
        private void toolStripButtonDel_Click(object sender, EventArgs e)
        {
           
            if (IRControlIndex == 1)
            {
                axIRImageOCX1.Delete();
            }
            else if (IRControlIndex == 2)
            {
                axIRImageOCX2.Delete();
            }
         
           
        }

        //删除全部
        private void toolStripButtonDelAll_Click(object sender, EventArgs e)
        {
            if (this.中文ToolStripMenuItem.Checked)
            {
                MSGTitle = "提示";
                MSG = "真的要删除全部分析么？";
            }
            else if (this.中文繁体ToolStripMenuItem.Checked)
            {
                MSGTitle = "提示";
                MSG = "真的要刪除全部分析麼？";
            }
            else
            {
                MSGTitle = "Tips";
                MSG = "Really want to delete all analyzes?";
            }
            // All marks are removed only after a Yes; the prompt text follows the checked
            // language.
            DialogResult result = MessageBox.Show(MSG, MSGTitle, MessageBoxButtons.YesNo);
            if (result == DialogResult.Yes) 
            {
                if (IRControlIndex == 1)
                {
                    axIRImageOCX1.DeleteAllAna();
                }
                else if (IRControlIndex == 2)
                {
                    axIRImageOCX2.DeleteAllAna();
                }
               
            }
        }

        //铁红色
        private void 铁红色ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each palette entry stores its base number, adds 6 when inversion is checked, and
            // checks its own menu entry. For example, the rainbow entry with inversion on gives
            // CurColorIndex 8.
            CurColorIndex = 1;
            if (this.调色版取反ToolStripMenuItem.Checked)
            {
                CurColorIndex += ColorTabelCount;
            }
            setColorIndex(1);
        }

        //彩虹色
        private void 彩虹色ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CurColorIndex = 2;
            if (this.调色版取反ToolStripMenuItem.Checked)
            {
                CurColorIndex += ColorTabelCount;
            }
            setColorIndex(2);
        }

        //羽红色
        private void 羽红色ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CurColorIndex = 3;
            if (this.调色版取反ToolStripMenuItem.Checked)
            {
                CurColorIndex += ColorTabelCount;
            }
            setColorIndex(3);
        }

        //灰阶色
        private void 灰阶色ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CurColorIndex = 4;
            if (this.调色版取反ToolStripMenuItem.Checked)
            {
                CurColorIndex += ColorTabelCount;
            }
            setColorIndex(4);
        }

        //花青色
        private void 花青色ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CurColorIndex = 5;
            if (this.调色版取反ToolStripMenuItem.Checked)
            {
                CurColorIndex += ColorTabelCount;
            }
            setColorIndex(5);
        }

        //红棕色
        private void 红棕色ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CurColorIndex = 6;
            if (this.调色版取反ToolStripMenuItem.Checked)
            {
                CurColorIndex += ColorTabelCount;
            }
            setColorIndex(6);
        }

        //调色版取反
        private void 调色版取反ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // CheckOnClick has already flipped Checked when this handler runs, so unchecked means
            // inversion was just turned off and 6 is removed; for example, 8 becomes 2. Menuindex
            // 7 leaves the palette checks alone.
            if (!this.调色版取反ToolStripMenuItem.Checked)
            {
                CurColorIndex -= ColorTabelCount;
            }
            else
            {
                CurColorIndex += ColorTabelCount;
            }
           
            setColorIndex(7);
        }

        //测温范围
        private void toolStripButtonRange_Click(object sender, EventArgs e)
        {
            if (IRControlIndex == 1)
            {
                // These tools send a MenuFunctionEnum code to the control's own MenuFunction
                // instead of calling a dedicated method.
                axIRImageOCX1.MenuFunction((int)MenuFunctionEnum.CLICK_TW_COM);
            }
            else if (IRControlIndex == 2)
            {
                axIRImageOCX2.MenuFunction((int)MenuFunctionEnum.CLICK_TW_COM);
            }
           
           
        }

        //测温设置
        private void toolStripButtonSetPara_Click(object sender, EventArgs e)
        {
            
            if (IRControlIndex == 1)
            {
                axIRImageOCX1.MenuFunction((int)MenuFunctionEnum.CLICK_JCSZ_COM);
            }
            else if(IRControlIndex == 2)
            {
                axIRImageOCX2.MenuFunction((int)MenuFunctionEnum.CLICK_JCSZ_COM);
            }
           
        }

        //温度分析  
        private void toolStripButtonTANA_Click(object sender, EventArgs e)
        {
            
           
            if (IRControlIndex == 1)
            {
                axIRImageOCX1.MenuFunction((int)(MenuFunctionEnum.CLICK_TEANA_COM));
            }
            else if (IRControlIndex == 2)
            {
                axIRImageOCX2.MenuFunction((int)(MenuFunctionEnum.CLICK_TEANA_COM));
            }
          
        }

        //另存为图片
        private void toolStripButtonSaveAs_Click(object sender, EventArgs e)
        {
           
            if (IRControlIndex == 1)
            {
                axIRImageOCX1.MenuFunction((int)MenuFunctionEnum.CLICK_SAVEAS_COM);
            }
            else if(IRControlIndex == 2)
            {
                axIRImageOCX2.MenuFunction((int)MenuFunctionEnum.CLICK_SAVEAS_COM);
            }
           
        }

      

        //添加图片数据的保存方式
        private void toolStripButtonANASaveAs_Click(object sender, EventArgs e)
        {
           
            if (IRControlIndex == 1)
            {
                axIRImageOCX1.MenuFunction((int)MenuFunctionEnum.CLICK_EXTASAVEAS_COM);
            }
            else if (IRControlIndex == 2)
            {
                axIRImageOCX2.MenuFunction((int)MenuFunctionEnum.CLICK_EXTASAVEAS_COM);
            }
            
        }

        //拦截键盘响应
        private void IRViewer_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so the form sees keys before its child controls. The arrow keys
            // navigate only when the matching button is enabled, and that path saves marks first.
            if (e.KeyCode.Equals(Keys.Left))//左方向键，上一张
            {
                e.Handled = true;
                if (this.toolStripButtonPre.Enabled)
                {
                    this.toolStripButtonPre_Click(null, null);
                }
                return;
            }
            if (e.KeyCode.Equals(Keys.Right))//右方向键，下一张
            {
                e.Handled = true;
                if (this.toolStripButtonNext.Enabled)
                {
                    this.toolStripButtonNext_Click(null, null);
                }
                return;
            }
            // Up and Down are consumed without any action.
            if (e.KeyCode.Equals(Keys.Up))
            {
                e.Handled = true;
                return;
            }
            if (e.KeyCode.Equals(Keys.Down))
            {
                e.Handled = true;
                return;
            }
            // F1 to F4 act only while the palette drop-down is enabled. F1 and F3 force inversion
            // off and F2 and F4 force it on, so CurColorIndex becomes 1, 7, 4 or 10 respectively.
            if (e.KeyCode.Equals(Keys.F1))//铁红色
            {
                if (this.toolStripDropDownButton1.Enabled)
                {
                    e.Handled = true;
                    CurColorIndex = 1;
                    this.调色版取反ToolStripMenuItem.Checked = false;
                    setColorIndex(1);
                }
               
                return;
            }
            if (e.KeyCode.Equals(Keys.F2))//铁红色取反
            {
                if (this.toolStripDropDownButton1.Enabled)
                {
                    e.Handled = true;
                    CurColorIndex = 1;
                    this.调色版取反ToolStripMenuItem.Checked = true;
                    if (this.调色版取反ToolStripMenuItem.Checked)
                    {
                        CurColorIndex += ColorTabelCount;
                    }
                    setColorIndex(1);
                }
               
                return;
            }
            if (e.KeyCode.Equals(Keys.F3))//灰阶色
            {
                if (this.toolStripDropDownButton1.Enabled)
                {
                    e.Handled = true;
                    this.调色版取反ToolStripMenuItem.Checked = false;
                    CurColorIndex = 4;
                    setColorIndex(4);
                }
               
                return;
            }
            if (e.KeyCode.Equals(Keys.F4))//灰阶色取反
            {
                if (this.toolStripDropDownButton1.Enabled)
                {
                    e.Handled = true;
                    CurColorIndex = 4;
                    this.调色版取反ToolStripMenuItem.Checked = true;
                    if (this.调色版取反ToolStripMenuItem.Checked)
                    {
                        CurColorIndex += ColorTabelCount;
                    }
                    setColorIndex(4);
                }
            }
        }

        //引导左右上下键
        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Escape ends the process at once, without FormClosing. Returning false for the four
            // arrow keys skips the base class's arrow-key focus movement.
            if (keyData.Equals(Keys.Escape))
            {
                Environment.Exit(0);
            }
            if (keyData.Equals(Keys.Up) || keyData.Equals(Keys.Down))
            {
                return false;
            }
            if (keyData.Equals(Keys.Left) || keyData.Equals(Keys.Right))
            {
                return false;
            }
            return base.ProcessDialogKey(keyData);
        }

        //浏览图像
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            this.buttonOpen_Click(null, null);
        }

        //播放声音
        private void toolStripButtonPlaySound_Click(object sender, EventArgs e)
        {
            if (IRControlIndex == 1)
            {
                axIRImageOCX1.MenuFunction((int)MenuFunctionEnum.CLICK_PLAYSOUND_COM);
            }
            else if (IRControlIndex == 2)
            {
                axIRImageOCX2.MenuFunction((int)MenuFunctionEnum.CLICK_PLAYSOUND_COM);
            }
        }

        #endregion

        //窗体大小改动
        private void IRViewer_Resize(object sender, EventArgs e)
        {
        }

        //ToolStrip菜单响应

        #region 左下右上翻页按钮
        //下一张
        private void toolStripButtonNext_Click(object sender, EventArgs e)
        {
            // Saves before moving, because the save writes into FileNames[FileCur] or
            // FileNameAnother, which must still be the file on screen.
            saveAnaReportDataToFile();
            buttonNext_Click(null, null);
        }

        //上一张
        private void toolStripButtonPre_Click(object sender, EventArgs e)
        {
            saveAnaReportDataToFile();

            buttonPre_Click(null, null);
        } 
        #endregion

        private void toolStripButtonOpen_Click(object sender, EventArgs e)
        {
            this.buttonOpen_Click(null, null);
        }

        //生成报告
        private void 生成报告MToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Every field starts as "-", so any slot the extraction below does not reach shows a
            // dash in the report.
            int i = 0;
            for (; i < Datas.Length; i++)
            {
                Datas[i] = "-";
            }
            string startTime = string.Empty;
            try
            {
                string irinfo;
                string[] irinfoArray;//参数数组
                if (IRControlIndex == 1)//红外图像
                {
                    irinfo = axIRImageOCX1.GetIRInfo();
                    Datas[4] = axIRImageOCX1.GetMinTemperature().ToString("0.00") + "°C";
                    i = 5;
                    string[] m;
                    m = axIRImageOCX1.GetAnaTemps("R").Split(',');
                    // Up to three "R" values go to slots 5-7, three "L" values to 8-10, and six
                    // "P" values to 11-16, with empty entries shown as "-". For example,
                    // "31.2,,30.0" gives 31.2°C, -, 30.0°C.
                    for (int k = 0; k < m.Length; k++)
                    {
                        if (k > 2)
                        {
                            break;
                        }
                        Datas[i++] = (m[k] == string.Empty) ? "-" : m[k] + "°C";
                    }
                    i = 8;
                    m = axIRImageOCX1.GetAnaTemps("L").Split(',');
                    for (int k = 0; k < m.Length; k++)
                    {
                        if (k > 2)
                        {
                            break;
                        }
                        Datas[i++] = (m[k] == string.Empty) ? "-" : m[k] + "°C";
                    }
                    i = 11;
                    m = axIRImageOCX1.GetAnaTemps("P").Split(',');
                    for (int k = 0; k < m.Length; k++)
                    {
                        if (k > 5)
                        {
                            break;
                        }
                        Datas[i++] = (m[k] == string.Empty) ? "-" : m[k] + "°C";
                    }
                }
                else  //光学图像
                {
                    irinfo = axIRImageOCX2.GetIRInfo();
                    // For a visible image only the minimum temperature is taken, and it is not
                    // formatted to two decimals.
                    Datas[4] = axIRImageOCX2.GetMinTemperature() + "°C";
                }
                // Fields 1, 2, 3 and 5 of the comma-split info are used, so it needs at least six
                // entries; with fewer, the exception goes to the catch below and its message is
                // shown.
                irinfoArray = irinfo.Split(',');
                Datas[3] = irinfoArray[1];//设备
                Datas[0] = irinfoArray[2];//日期
                Datas[1] = irinfoArray[5] + "°C";//环境温度
                Datas[2] = irinfoArray[3];//辐射率
                RDDialog.updateIRData(Datas);
                RDDialog.initOldData();
                if (this.中文ToolStripMenuItem.Checked)
                {
                    RDDialog.setlan("zh-CN");
                }
                else if (this.中文繁体ToolStripMenuItem.Checked)
                {
                    RDDialog.setlan("zh-TW");
                }
                else
                {
                    RDDialog.setlan("en-us");
                }
                // OK builds one report for the current file, and Yes builds one for all files.
                // startTime is stamped just before generation, so the error cleanup only touches
                // processes started after it.
                DialogResult result = RDDialog.ShowDialog();
                if (result == DialogResult.OK)
                {
                    startTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff");
                    string filename = toWord();
                    if (File.Exists(filename))
                    {
                        try
                        {
                            // The returned path is opened with its default application only if it
                            // exists; a failure to open it is ignored.
                            Process.Start(filename);
                        }
                        catch (Exception ex)
                        {
                           
                        }
                    }
                }
                else if (result == DialogResult.Yes)
                {
                    //批量生成报告
                    if (FileNames.Count == 1)
                    {
                        startTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff");
                        string filename = toWord();
                        if (File.Exists(filename))
                        {
                            try
                            {
                                Process.Start(filename);
                            }
                            catch (Exception ex)
                            {
                                
                            }
                        }
                        
                    }
                    else
                    {
                        //显示已经生成的图像个数
                        FSC = new FormStopCancel(this);
                        // Any language other than simplified Chinese gives the progress form
                        // en-us.
                        if (!this.中文ToolStripMenuItem.Checked)
                        {
                            FSC.Lan = "en-us";
                        }
                        FSC.ProcTotal = FileNames.Count;
                        //线程开启
                        ThreadBatchReportGenerationCancel = new Thread(new ThreadStart(this.batchReportGenerationCancel));
                        ThreadBatchReportGenerationCancel.Start();
                        startTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff");
                        string filename = toWord2();
                        if (File.Exists(filename))
                        {
                            try
                            {
                                Process.Start(filename);
                            }
                            catch (Exception ex)
                            {
                               
                            }
                        }
                        FSC.Hide();
                        this.ReportStatic = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                // On failure, processes named "WINWORD" that started after startTime are killed
                // and earlier ones are left alone. Errors while doing this are ignored, and the
                // exception message is always shown.
                try
                {
                    Process[] process= Process.GetProcessesByName("WINWORD");//获取word进程
                    foreach(Process p in process)
                    {
                        // An empty startTime means no Word instance belongs to this report, so
                        // none is ended and the message below is still shown.
                        if (startTime.Equals(string.Empty))
                        {
                            break;
                        }
                        if (p.StartTime>DateTime.Parse(startTime))
                        {
                            p.Kill();
                        }
                    }
                }
                catch (Exception)
                { }
                MessageBox.Show(ex.Message);
                return;
            }
            this.BringToFront();
            // Forces the next saveAnaReportDataToFile call to write the trailer, so the report
            // fields just edited in the dialog reach the file.
            IsNeedSaveChange = true;
        }

        //批量生成报告强制关闭
        protected void batchReportGenerationCancel()
        {
            // Runs on the worker thread; ShowDialog blocks that thread until the form closes.
            FSC.ShowDialog();
        }

        #region 删除
        //删  除
        private void toolStripButtonDelFile_Click(object sender, EventArgs e)
        {
            
            if (this.中文ToolStripMenuItem.Checked)
            {
                MSGTitle = "提示";
                MSG = "真的要删除文件么(不可恢复)？";
            }
            else if (this.中文繁体ToolStripMenuItem.Checked)
            {
                MSGTitle = "提示";
                MSG = "真的要刪除檔麼(不可恢復)？";
            }
            else
            {
                MSGTitle = "Tips";
                MSG = "Really want to delete the file (unrecoverable)?";
            }
            DialogResult result = MessageBox.Show(MSG, MSGTitle, MessageBoxButtons.YesNo);
            if (result == DialogResult.Yes) 
            {
                try
                {
                    // Deletes the current file and its partner from disk, then removes the path
                    // from FileNames. FileCur then points at what used to be the next file.
                    if(File.Exists(FileNames[FileCur]))
                    File.Delete(FileNames[FileCur]);//删磁盘上的改路径文件
                    if (File.Exists(this.FileNameAnother))
                        File.Delete(this.FileNameAnother);//删磁盘上的另一张图像
                    this.FileNames.Remove(this.FileNames[FileCur]);//删列表中的路径文件

                   
                    if(this.FileNames.Count==0)//所有的图像都被删除的情况
                    {
                        setFileName("NoneFile");
                    }
                    else
                    {
                        // If the removed file was the last entry, FileCur steps back one. For
                        // example, with 3 files, deleting index 2 leaves FileCur 2, which becomes
                        // 1.
                        if(FileCur<this.FileNames.Count)
                        {
                            setFileName(this.FileNames[this.FileCur]);
                        }
                        else
                        {
                            this.FileCur = this.FileNames.Count - 1;
                            setFileName(this.FileNames[this.FileCur]);
                        }

                        // Button states are set after setFileName, because setFileName's initSys
                        // calls do not decide them.
                        if (this.FileCur == 0)//当前图像现在是第0张
                        {
                            if (this.FileNames.Count == 1)//没有其他图像
                            {
                                this.toolStripButtonNext.Enabled = false;
                                this.toolStripButtonPre.Enabled = false;
                            }
                            else
                            {
                                this.toolStripButtonNext.Enabled = true;
                                this.toolStripButtonPre.Enabled = false;
                            }
                        }
                        else if (FileCur == FileNames.Count - 1)//当前图像是最后一张
                        {
                            this.toolStripButtonNext.Enabled = false;
                            this.toolStripButtonPre.Enabled = true;
                        }
                        else
                        {
                            this.toolStripButtonNext.Enabled = true;
                            this.toolStripButtonPre.Enabled = true;
                        }
                    }
                }
                catch (Exception ex)
                {
                    if (this.中文ToolStripMenuItem.Checked)
                    {
                        MSG = "删除图片发生异常，详细信息：";
                    }
                    else if (this.中文繁体ToolStripMenuItem.Checked)
                    {
                        MSG = "刪除圖片發生異常，詳細資訊：";
                    }
                    else
                    {
                        MSG = "Delete pictures exception occurs, detailed information:";
                    }
                    // The title reuses MSGTitle from the confirmation prompt, so it is already in
                    // the checked language.
                    MessageBox.Show(MSG + ex.Message, MSGTitle);
                }
            }
        }
        #endregion

        private void IRViewer_MouseWheel(object sender, MouseEventArgs e)
        {
            if (e.Delta != 0)
            {
                // A negative Delta goes to the next file and a positive one to the previous file.
                // Each happens only while the matching button is enabled, and both paths save
                // marks first.
                if (e.Delta < 0)
                {
                    //向前滚动
                    if (this.toolStripButtonNext.Enabled)
                    {
                        this.toolStripButtonNext_Click(null, null);
                    }
                }
                else if (e.Delta > 0)
                {
                    //向后滚动
                    if (this.toolStripButtonPre.Enabled)
                    {
                        this.toolStripButtonPre_Click(null, null);
                    }
                }
            }
        }

        private void toolStripButtonReport_Click(object sender, EventArgs e)
        {
            生成报告MToolStripMenuItem_Click(null, null);
        }

        //中文
        private void 中文ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Marks are saved first, because setLanOverMenu clears the first control's source. The
            // choice is then stored as cn, tw or en, and the current file and its folder list are
            // reloaded when the file still exists.
            saveAnaReportDataToFile();
            setLanOverMenu( sender as ToolStripMenuItem, "zh-CN");
            try
            {
                RegistryKey reg = RegKeyLan.CreateSubKey("SoftWare\\CYRENOR\\IRViewer");
                reg.SetValue("lan", "cn");
                reg.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            if (File.Exists(CurFileName))
            {
                this.setFileName(CurFileName);
                loadOtherFiles(CurFileName);
            }
        }

        //中文繁体
        private void 中文繁体ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            saveAnaReportDataToFile();
            setLanOverMenu(sender as ToolStripMenuItem, "zh-tw");
            try
            {
                RegistryKey reg = RegKeyLan.CreateSubKey("SoftWare\\CYRENOR\\IRViewer");
                reg.SetValue("lan", "tw");
                reg.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            if (File.Exists(CurFileName))
            {
                this.setFileName(CurFileName);
                loadOtherFiles(CurFileName);
            }
        }

        //英文
        private void englishToolStripMenuItem_Click(object sender, EventArgs e)
        {
            saveAnaReportDataToFile();
            setLanOverMenu(sender as ToolStripMenuItem, "en-us");
            try
            {
                RegistryKey reg = RegKeyLan.CreateSubKey("SoftWare\\CYRENOR\\IRViewer");
                reg.SetValue("lan", "en");
                reg.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            if (File.Exists(CurFileName))
            {
                this.setFileName(CurFileName);
                loadOtherFiles(CurFileName);
            }
        }

        private void setLanOverMenu(ToolStripMenuItem TSMI, string Lan)
        {
            langugeChange.setLang(Lan, this, this.GetType());//静态类型
            // Makes TSMI the only checked entry among its siblings. The cast in the loop requires
            // every sibling to be a ToolStripMenuItem, as the three language entries are.
            foreach (ToolStripMenuItem TSM in TSMI.GetCurrentParent().Items)
            {
                TSM.Checked = false;
            }
            TSMI.Checked = true;
            // Narrows the window by the second control's width, clears the first control and
            // disables the tools. The callers reload the file afterwards.
            this.Width -= this.axIRImageOCX2.Width;
            this.axIRImageOCX1.src = string.Empty;
            this.initSys();
        }

        /// <summary>
        /// Fills the same report slots as the report handler from the control given by
        /// IRControlIndex. It does not reset Datas to "-" first, so any slot the lists do not reach
        /// keeps its earlier value.
        /// </summary>
        private void updateIrInfo()
        {
            string irinfo;
            if (IRControlIndex == 1)//红外图像
            {
                irinfo = axIRImageOCX1.GetIRInfo();
                Datas[4] = axIRImageOCX1.GetMinTemperature().ToString("0.00") + "°C";
                int i = 5;
                string[] m, n, p;
                m = axIRImageOCX1.GetAnaTemps("R").Split(',');
                for (int k = 0; k < m.Length; k++)
                {
                    if (k > 2)
                    {
                        break;
                    }
                    Datas[i++] = (m[k] == string.Empty) ? "-" : m[k] + "°C";
                }
                i = 8;
                n = axIRImageOCX1.GetAnaTemps("L").Split(',');
                for (int k = 0; k < n.Length; k++)
                {
                    if (k > 2)
                    {
                        break;
                    }
                    Datas[i++] = (n[k] == string.Empty) ? "-" : n[k] + "°C";
                }
                i = 11;
                p = axIRImageOCX1.GetAnaTemps("P").Split(',');
                for (int k = 0; k < p.Length; k++)
                {
                    if (k > 5)
                    {
                        break;
                    }
                    Datas[i++] = (p[k] == string.Empty) ? "-" : p[k] + "°C";
                }
            }
            else  //光学图像
            {
                irinfo = axIRImageOCX2.GetIRInfo();
                Datas[4] = axIRImageOCX2.GetMinTemperature() + "°C";
            }
            string[] irinfoArray = irinfo.Split(',');
            this.Datas[3] = irinfoArray[1];//设备
            this.Datas[0] = irinfoArray[2];//日期
            this.Datas[1] = irinfoArray[5] + "°C";//环境温度
            this.Datas[2] = irinfoArray[3];//辐射率
        }

        /// <summary>
        /// Kills every process named "WINWORD", whatever its start time, then tries to delete
        /// filename. Failures in either step are ignored.
        /// </summary>
        private void killWord(string filename)
        {
            try
            {
                Process[] process = Process.GetProcessesByName("WINWORD");
                foreach (Process p in process)
                {
                    p.Kill();
                }
            }
            catch (Exception)
            { }
            try
            {
                File.Delete(filename);
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        private void loadLan()
        {
            try
            {
                // CreateSubKey opens the settings key, creating it if it is missing. A stored lan
                // of tw or cn selects that language, and any other stored value selects English.
                RegistryKey reg = RegKeyLan.CreateSubKey("SoftWare\\CYRENOR\\IRViewer");
                object regvalue = reg.GetValue("lan");
                if (regvalue != null)
                {
                    switch (regvalue.ToString())
                    {
                        case "tw":
                            setLanOverMenu(中文繁体ToolStripMenuItem, "zh-TW");
                            break;
                        case "cn":
                            setLanOverMenu(中文ToolStripMenuItem, "zh-CN");
                            break;
                        case "en":
                            setLanOverMenu(englishToolStripMenuItem, "en-us");
                            break;
                        default:
                            setLanOverMenu(englishToolStripMenuItem, "en-us");
                            break;
                    }
                }
                else
                {
                    try
                    {
                        // With nothing stored, the installed UI culture decides: zh-CN gives
                        // simplified Chinese, zh-TW or zh-HK gives traditional, and anything else
                        // gives English. The choice is then written back, so later starts use the
                        // stored value.
                        if (System.Globalization.CultureInfo.InstalledUICulture.Name.ToLower().Equals("zh-cn"))
                        {
                            setLanOverMenu(中文ToolStripMenuItem, "zh-CN");
                            reg.SetValue("lan", "cn");
                        }
                        else if (System.Globalization.CultureInfo.InstalledUICulture.Name.ToLower().Equals("zh-tw") || System.Globalization.CultureInfo.InstalledUICulture.Name.ToLower().Equals("zh-hk"))
                        {
                            setLanOverMenu(中文繁体ToolStripMenuItem, "zh-TW");
                            reg.SetValue("lan", "tw");
                        }
                        else
                        {
                            setLanOverMenu(englishToolStripMenuItem, "en-us");
                            reg.SetValue("lan", "en");
                        }
                    }
                    catch (Exception)
                    {

                    }

                }
                reg.Close();
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Writes the marks and report fields back into the current infrared file (for a visible
        /// image, its partner, where setFileName reads them) as a trailer: "moflag:" +
        /// the control's mark string + "*" + the report fields joined by commas. For example, mark
        /// string M and fields a, b give "moflag:M*a,b". Unless IsNeedSaveChange is set, nothing is
        /// written when the marks equal what was loaded or are only "Max-".
        /// </summary>
        private void saveAnaReportDataToFile()
        {
            if (IsNeedSaveChange == false )
            {
                if (IRControlIndex == 1)
                {
                    // The control reports marks with '+' separators while OldAnaString holds ';',
                    // so the stored string is converted before the comparison.
                    if (axIRImageOCX1.GetAllAnaString().Equals(OldAnaString.Replace(';', '+')) || axIRImageOCX1.GetAllAnaString().Equals("Max-"))
                    {
                        return;
                    }
                }
                if (IRControlIndex == 2)
                {
                    if (axIRImageOCX2.GetAllAnaString().Equals(OldAnaString.Replace(';', '+')) || axIRImageOCX2.GetAllAnaString().Equals("Max-"))
                    {
                        return;
                    }
                }
            }
            IsNeedSaveChange = false;
            // Writes only while the report button is enabled, meaning an analysable file is loaded
            // and initSys(true) has run.
            if (toolStripButtonReport.Enabled)
            {
                if (FileCur == -1)
                {
                    FileCur = 0;
                }
                string str = string.Empty;
                if (IRControlIndex == 1)
                {
                    str = axIRImageOCX1.GetAllAnaString();

                }
                else
                {
                    str = axIRImageOCX2.GetAllAnaString();
                }
                FileStream fs = null;
                StreamReader sr = null;
                try
                {
                    //不使用AddWrite，而使用全部读取并覆盖的方式来避免溢出错误
                    fs = File.Open(IRControlIndex == 1 ? FileNames[FileCur] : FileNameAnother, FileMode.Open, FileAccess.ReadWrite, FileShare.None);
                    sr = new StreamReader(fs, Encoding.Default);

                    string srvalue = sr.ReadToEnd();
                    int index = srvalue.IndexOf("moflag:");
                    if (index != -1)
                    {
                        // Cuts off the old trailer by its byte length in the default encoding. For
                        // example, a 1000-byte file with a 40-byte trailer is truncated to 960
                        // bytes before the new trailer is appended.
                        int length = Encoding.Default.GetByteCount(srvalue.Substring(index));
                        fs.SetLength(fs.Length - length);
                    }
                    fs.Seek(fs.Length, SeekOrigin.Begin);
                    string value = "moflag:";
                    byte[] data = Encoding.Default.GetBytes(value);
                    fs.Write(data, 0, data.Length);
                    // The dialog fields follow the marks: the first is preceded by '*' and each
                    // later one by ','.
                    string[] cmpdatas = RDDialog.getSaveData();//修改----加上此后Dialog空间存储的数据是文件中读取的数据
                    for (int i = 0; i < cmpdatas.Length; i++)
                    {
                        if (i == 0)
                        {
                            str += "*" + cmpdatas[i];
                        }
                        else
                        {
                            str += "," + cmpdatas[i];
                        }
                    }
                    byte[] bt = Encoding.Default.GetBytes(str);
                    fs.Write(bt, 0, bt.Length);
                    fs.Close();
                }
                catch (Exception ex)
                {
                    // Any I/O error is shown in a message box, and the finally block closes the
                    // reader and the stream either way.
                    MessageBox.Show(ex.Message);
                }
                finally
                {
                    if (sr != null)
                    {
                        sr.Close();
                    }
                    if (fs != null)
                    {
                        fs.Close();
                    }
                }
            }
        }

        private void IRViewer_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Marks are saved before the palette number and the inversion flag ("1" or "0") are
            // stored for the next start.
            saveAnaReportDataToFile();
            try
            {
                RegistryKey reg = RegKeyLan.CreateSubKey("SoftWare\\CYRENOR\\IRViewer");
                reg.SetValue("colorindex", this.CurColorIndex.ToString());
                reg.SetValue("colorInv", this.调色版取反ToolStripMenuItem.Checked ? "1" : "0");
                reg.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Resets OldAnaString and the dialog's fields to ten empty strings, then reads the whole
        /// file as default-encoding text and looks for the first "moflag:". The text after it is
        /// split on '*'. With exactly two parts, the first becomes the control's marks (with '+'
        /// turned back into ';') and the second, split on commas, becomes the report fields. For
        /// example, "moflag:A+B*x,y" sets Ana to "A;B" and the fields to x and y. Read errors are
        /// ignored.
        /// </summary>
        private void setAnaAndReportData(AxIRImageOCX IROCX,string filename)
        {
            
            OldAnaString = string.Empty;
            string[] cmpdatas = new string[10];
            for (int i = 0; i < cmpdatas.Length; i++)
            {
                cmpdatas[i] = string.Empty;
            }
            RDDialog.setSaveData(cmpdatas);
            FileStream fs = null;
            StreamReader sr = null;
            try
            {
                fs = File.OpenRead(filename);
                sr = new StreamReader(fs, Encoding.Default);
                string src = sr.ReadToEnd();
                int index = src.IndexOf("moflag:");
                if (index == -1)
                {
                    return;
                }
                src = src.Substring(index + 7);
                string[] adr = src.Split('*');
                if (adr.Length == 2)
                {
                    IROCX.Ana = adr[0].Replace('+', ';');
                    OldAnaString = IROCX.Ana;
                    RDDialog.setSaveData(adr[1].Split(','));
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            finally
            {
                if (sr != null)
                {
                    sr.Close();
                }
                if (fs != null)
                {
                    fs.Close();
                }
            }
        }

        //加载配置项
        private void loadOldConfig()
        {
            // A missing value makes ToString on null throw. The catch then keeps the defaults:
            // palette 1 with inversion off.
            try
            {
                RegistryKey reg = RegKeyLan.CreateSubKey("SoftWare\\CYRENOR\\IRViewer");
                object oldcolorIndex = reg.GetValue("colorindex");
                // The stored palette number is applied by the next setFileName through
                // setColorIndex.
                CurColorIndex = int.Parse(oldcolorIndex.ToString());

                oldcolorIndex = reg.GetValue("colorInv");
                this.调色版取反ToolStripMenuItem.Checked = oldcolorIndex.ToString().Equals("1") ? true : false;
                reg.Close();
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }


        /// <summary>
        /// Trend window built on FileNames. A new one is created on each Trend click, and
        /// setFileName keeps its position in step.
        /// </summary>
        private FormTrend FT;
        //趋势曲线
        private void toolStripButtonTrend_Click(object sender, EventArgs e)
        {
            if (this.FT == null)
            {
                this.FT = new FormTrend(this.FileNames,this);
            }
            else//避免当前关闭文件就遮挡图像，重新new 个新实例
            {
                this.FT.Close();
                this.FT = new FormTrend(this.FileNames, this);
            }
            // Points the trend window at the current position, reading -1 as 0, before showing it.
            this.FT.setTrendPicIndex(this.FileCur == -1 ? 0 : this.FileCur);
            this.FT.Show();
            this.FT.Focus();
        }

        //趋势曲线中调用，FileIndex从1开始
        public void setFileIndex(int  index)
        {
            // FileCur is set one below index, and buttonNext_Click then adds one, so FileCur ends
            // equal to index, clamped to the last file, and that file is loaded.
            FileCur = index - 1;
            this.buttonNext_Click(null, null);
        }

        private void axIRImageOCX1_ClientSizeChanged(object sender, EventArgs e)
        {
            // Toggles on every client-size change of the first control. When zoomed, the window
            // takes that control's width and its height plus 108 pixels; otherwise it returns to
            // 720 x 610.
            IsZoom = !IsZoom;
            if (IsZoom)
            {
                this.Width = axIRImageOCX1.Width;
                this.Height = axIRImageOCX1.Height + 108;
            }
            else
            {
                this.Height = 610;
                this.Width = 720;
            }
            this.CenterToScreen();
        }

        /// <summary>
        /// Progress form for batch reports. It is created per batch and shown on
        /// ThreadBatchReportGenerationCancel.
        /// </summary>
        private FormStopCancel FSC;

        /// <summary>
        /// Worker thread that only runs batchReportGenerationCancel.
        /// </summary>
        private Thread ThreadBatchReportGenerationCancel;

        private int reportStatic = 0;//0为未完成报告，1为完成报告

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IRViewer));
            this.openFileDialogIR = new System.Windows.Forms.OpenFileDialog();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.文件FToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.打开OToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.退出EToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.报告TToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.生成报告MToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.帮助HToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.语言ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.中文ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.中文繁体ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.englishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.关于AToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonOpen = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDelFile = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonReport = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonNext = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonPre = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonMax = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonMin = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonPoint = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonLine = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonRect = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonCirle = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonPolyLine = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonPoly = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonDel = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDelAll = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.铁红色ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.彩虹色ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.羽红色ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.灰阶色ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.花青色ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.红棕色ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.调色版取反ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripButtonRange = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSetPara = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonTANA = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonSaveAs = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonANASaveAs = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonPlaySound = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonTrend = new System.Windows.Forms.ToolStripButton();
            this.axIRImageOCX1 = new AxIRImageOCXLibSingle.AxIRImageOCX();
            this.axIRImageOCX2 = new AxIRImageOCXLibSingle.AxIRImageOCX();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axIRImageOCX1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.axIRImageOCX2)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // openFileDialogIR
            // 
            resources.ApplyResources(this.openFileDialogIR, "openFileDialogIR");
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.文件FToolStripMenuItem,
            this.报告TToolStripMenuItem,
            this.帮助HToolStripMenuItem});
            resources.ApplyResources(this.menuStrip1, "menuStrip1");
            this.menuStrip1.Name = "menuStrip1";
            // 
            // 文件FToolStripMenuItem
            // 
            this.文件FToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.打开OToolStripMenuItem,
            this.退出EToolStripMenuItem});
            this.文件FToolStripMenuItem.Name = "文件FToolStripMenuItem";
            resources.ApplyResources(this.文件FToolStripMenuItem, "文件FToolStripMenuItem");
            // 
            // 打开OToolStripMenuItem
            // 
            this.打开OToolStripMenuItem.Name = "打开OToolStripMenuItem";
            resources.ApplyResources(this.打开OToolStripMenuItem, "打开OToolStripMenuItem");
            this.打开OToolStripMenuItem.Click += new System.EventHandler(this.打开OToolStripMenuItem_Click);
            // 
            // 退出EToolStripMenuItem
            // 
            this.退出EToolStripMenuItem.Name = "退出EToolStripMenuItem";
            resources.ApplyResources(this.退出EToolStripMenuItem, "退出EToolStripMenuItem");
            this.退出EToolStripMenuItem.Click += new System.EventHandler(this.退出EToolStripMenuItem_Click);
            // 
            // 报告TToolStripMenuItem
            // 
            this.报告TToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.生成报告MToolStripMenuItem});
            this.报告TToolStripMenuItem.Name = "报告TToolStripMenuItem";
            resources.ApplyResources(this.报告TToolStripMenuItem, "报告TToolStripMenuItem");
            // 
            // 生成报告MToolStripMenuItem
            // 
            this.生成报告MToolStripMenuItem.Name = "生成报告MToolStripMenuItem";
            resources.ApplyResources(this.生成报告MToolStripMenuItem, "生成报告MToolStripMenuItem");
            this.生成报告MToolStripMenuItem.Click += new System.EventHandler(this.生成报告MToolStripMenuItem_Click);
            // 
            // 帮助HToolStripMenuItem
            // 
            this.帮助HToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.语言ToolStripMenuItem,
            this.关于AToolStripMenuItem});
            this.帮助HToolStripMenuItem.Name = "帮助HToolStripMenuItem";
            resources.ApplyResources(this.帮助HToolStripMenuItem, "帮助HToolStripMenuItem");
            // 
            // 语言ToolStripMenuItem
            // 
            this.语言ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.中文ToolStripMenuItem,
            this.中文繁体ToolStripMenuItem,
            this.englishToolStripMenuItem});
            this.语言ToolStripMenuItem.Name = "语言ToolStripMenuItem";
            resources.ApplyResources(this.语言ToolStripMenuItem, "语言ToolStripMenuItem");
            // 
            // 中文ToolStripMenuItem
            // 
            this.中文ToolStripMenuItem.Checked = true;
            this.中文ToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.中文ToolStripMenuItem.Name = "中文ToolStripMenuItem";
            resources.ApplyResources(this.中文ToolStripMenuItem, "中文ToolStripMenuItem");
            this.中文ToolStripMenuItem.Click += new System.EventHandler(this.中文ToolStripMenuItem_Click);
            // 
            // 中文繁体ToolStripMenuItem
            // 
            this.中文繁体ToolStripMenuItem.Name = "中文繁体ToolStripMenuItem";
            resources.ApplyResources(this.中文繁体ToolStripMenuItem, "中文繁体ToolStripMenuItem");
            this.中文繁体ToolStripMenuItem.Click += new System.EventHandler(this.中文繁体ToolStripMenuItem_Click);
            // 
            // englishToolStripMenuItem
            // 
            this.englishToolStripMenuItem.Name = "englishToolStripMenuItem";
            resources.ApplyResources(this.englishToolStripMenuItem, "englishToolStripMenuItem");
            this.englishToolStripMenuItem.Click += new System.EventHandler(this.englishToolStripMenuItem_Click);
            // 
            // 关于AToolStripMenuItem
            // 
            this.关于AToolStripMenuItem.Name = "关于AToolStripMenuItem";
            resources.ApplyResources(this.关于AToolStripMenuItem, "关于AToolStripMenuItem");
            this.关于AToolStripMenuItem.Click += new System.EventHandler(this.关于AToolStripMenuItem_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(24, 25);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonOpen,
            this.toolStripButtonDelFile,
            this.toolStripButtonReport,
            this.toolStripSeparator6,
            this.toolStripButtonNext,
            this.toolStripButtonPre,
            this.toolStripSeparator7,
            this.toolStripButtonMax,
            this.toolStripButtonMin,
            this.toolStripSeparator3,
            this.toolStripButtonPoint,
            this.toolStripButtonLine,
            this.toolStripButtonRect,
            this.toolStripButtonCirle,
            this.toolStripButtonPolyLine,
            this.toolStripButtonPoly,
            this.toolStripSeparator4,
            this.toolStripButtonDel,
            this.toolStripButtonDelAll,
            this.toolStripSeparator1,
            this.toolStripDropDownButton1,
            this.toolStripButtonRange,
            this.toolStripButtonSetPara,
            this.toolStripButtonTANA,
            this.toolStripSeparator2,
            this.toolStripButtonSaveAs,
            this.toolStripButtonANASaveAs,
            this.toolStripSeparator5,
            this.toolStripButtonPlaySound,
            this.toolStripSeparator8,
            this.toolStripButtonTrend});
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            // 
            // toolStripButtonOpen
            // 
            this.toolStripButtonOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonOpen, "toolStripButtonOpen");
            this.toolStripButtonOpen.Name = "toolStripButtonOpen";
            this.toolStripButtonOpen.Click += new System.EventHandler(this.toolStripButtonOpen_Click);
            // 
            // toolStripButtonDelFile
            // 
            this.toolStripButtonDelFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonDelFile, "toolStripButtonDelFile");
            this.toolStripButtonDelFile.Name = "toolStripButtonDelFile";
            this.toolStripButtonDelFile.Click += new System.EventHandler(this.toolStripButtonDelFile_Click);
            // 
            // toolStripButtonReport
            // 
            this.toolStripButtonReport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonReport, "toolStripButtonReport");
            this.toolStripButtonReport.Name = "toolStripButtonReport";
            this.toolStripButtonReport.Click += new System.EventHandler(this.toolStripButtonReport_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            // 
            // toolStripButtonNext
            // 
            this.toolStripButtonNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonNext, "toolStripButtonNext");
            this.toolStripButtonNext.Name = "toolStripButtonNext";
            this.toolStripButtonNext.Click += new System.EventHandler(this.toolStripButtonNext_Click);
            // 
            // toolStripButtonPre
            // 
            this.toolStripButtonPre.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonPre, "toolStripButtonPre");
            this.toolStripButtonPre.Name = "toolStripButtonPre";
            this.toolStripButtonPre.Click += new System.EventHandler(this.toolStripButtonPre_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
            // 
            // toolStripButtonMax
            // 
            this.toolStripButtonMax.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonMax, "toolStripButtonMax");
            this.toolStripButtonMax.Name = "toolStripButtonMax";
            this.toolStripButtonMax.Click += new System.EventHandler(this.toolStripButtonMax_Click);
            // 
            // toolStripButtonMin
            // 
            this.toolStripButtonMin.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonMin, "toolStripButtonMin");
            this.toolStripButtonMin.Name = "toolStripButtonMin";
            this.toolStripButtonMin.Click += new System.EventHandler(this.toolStripButtonMin_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // toolStripButtonPoint
            // 
            this.toolStripButtonPoint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonPoint, "toolStripButtonPoint");
            this.toolStripButtonPoint.Name = "toolStripButtonPoint";
            this.toolStripButtonPoint.Click += new System.EventHandler(this.toolStripButtonPoint_Click);
            // 
            // toolStripButtonLine
            // 
            this.toolStripButtonLine.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonLine, "toolStripButtonLine");
            this.toolStripButtonLine.Name = "toolStripButtonLine";
            this.toolStripButtonLine.Click += new System.EventHandler(this.toolStripButtonLine_Click);
            // 
            // toolStripButtonRect
            // 
            this.toolStripButtonRect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonRect, "toolStripButtonRect");
            this.toolStripButtonRect.Name = "toolStripButtonRect";
            this.toolStripButtonRect.Click += new System.EventHandler(this.toolStripButtonRect_Click);
            // 
            // toolStripButtonCirle
            // 
            this.toolStripButtonCirle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonCirle, "toolStripButtonCirle");
            this.toolStripButtonCirle.Name = "toolStripButtonCirle";
            this.toolStripButtonCirle.Click += new System.EventHandler(this.toolStripButtonCirle_Click);
            // 
            // toolStripButtonPolyLine
            // 
            this.toolStripButtonPolyLine.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonPolyLine, "toolStripButtonPolyLine");
            this.toolStripButtonPolyLine.Name = "toolStripButtonPolyLine";
            this.toolStripButtonPolyLine.Click += new System.EventHandler(this.toolStripButtonPolyLine_Click);
            // 
            // toolStripButtonPoly
            // 
            this.toolStripButtonPoly.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonPoly, "toolStripButtonPoly");
            this.toolStripButtonPoly.Name = "toolStripButtonPoly";
            this.toolStripButtonPoly.Click += new System.EventHandler(this.toolStripButtonPoly_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // toolStripButtonDel
            // 
            this.toolStripButtonDel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonDel, "toolStripButtonDel");
            this.toolStripButtonDel.Name = "toolStripButtonDel";
            this.toolStripButtonDel.Click += new System.EventHandler(this.toolStripButtonDel_Click);
            // 
            // toolStripButtonDelAll
            // 
            this.toolStripButtonDelAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonDelAll, "toolStripButtonDelAll");
            this.toolStripButtonDelAll.Name = "toolStripButtonDelAll";
            this.toolStripButtonDelAll.Click += new System.EventHandler(this.toolStripButtonDelAll_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // toolStripDropDownButton1
            // 
            this.toolStripDropDownButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.铁红色ToolStripMenuItem,
            this.彩虹色ToolStripMenuItem,
            this.羽红色ToolStripMenuItem,
            this.灰阶色ToolStripMenuItem,
            this.花青色ToolStripMenuItem,
            this.红棕色ToolStripMenuItem,
            this.调色版取反ToolStripMenuItem});
            resources.ApplyResources(this.toolStripDropDownButton1, "toolStripDropDownButton1");
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            // 
            // 铁红色ToolStripMenuItem
            // 
            resources.ApplyResources(this.铁红色ToolStripMenuItem, "铁红色ToolStripMenuItem");
            this.铁红色ToolStripMenuItem.Name = "铁红色ToolStripMenuItem";
            this.铁红色ToolStripMenuItem.Click += new System.EventHandler(this.铁红色ToolStripMenuItem_Click);
            // 
            // 彩虹色ToolStripMenuItem
            // 
            resources.ApplyResources(this.彩虹色ToolStripMenuItem, "彩虹色ToolStripMenuItem");
            this.彩虹色ToolStripMenuItem.Name = "彩虹色ToolStripMenuItem";
            this.彩虹色ToolStripMenuItem.Click += new System.EventHandler(this.彩虹色ToolStripMenuItem_Click);
            // 
            // 羽红色ToolStripMenuItem
            // 
            resources.ApplyResources(this.羽红色ToolStripMenuItem, "羽红色ToolStripMenuItem");
            this.羽红色ToolStripMenuItem.Name = "羽红色ToolStripMenuItem";
            this.羽红色ToolStripMenuItem.Click += new System.EventHandler(this.羽红色ToolStripMenuItem_Click);
            // 
            // 灰阶色ToolStripMenuItem
            // 
            resources.ApplyResources(this.灰阶色ToolStripMenuItem, "灰阶色ToolStripMenuItem");
            this.灰阶色ToolStripMenuItem.Name = "灰阶色ToolStripMenuItem";
            this.灰阶色ToolStripMenuItem.Click += new System.EventHandler(this.灰阶色ToolStripMenuItem_Click);
            // 
            // 花青色ToolStripMenuItem
            // 
            resources.ApplyResources(this.花青色ToolStripMenuItem, "花青色ToolStripMenuItem");
            this.花青色ToolStripMenuItem.Name = "花青色ToolStripMenuItem";
            this.花青色ToolStripMenuItem.Click += new System.EventHandler(this.花青色ToolStripMenuItem_Click);
            // 
            // 红棕色ToolStripMenuItem
            // 
            resources.ApplyResources(this.红棕色ToolStripMenuItem, "红棕色ToolStripMenuItem");
            this.红棕色ToolStripMenuItem.Name = "红棕色ToolStripMenuItem";
            this.红棕色ToolStripMenuItem.Click += new System.EventHandler(this.红棕色ToolStripMenuItem_Click);
            // 
            // 调色版取反ToolStripMenuItem
            // 
            this.调色版取反ToolStripMenuItem.CheckOnClick = true;
            this.调色版取反ToolStripMenuItem.Name = "调色版取反ToolStripMenuItem";
            resources.ApplyResources(this.调色版取反ToolStripMenuItem, "调色版取反ToolStripMenuItem");
            this.调色版取反ToolStripMenuItem.Click += new System.EventHandler(this.调色版取反ToolStripMenuItem_Click);
            // 
            // toolStripButtonRange
            // 
            this.toolStripButtonRange.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonRange, "toolStripButtonRange");
            this.toolStripButtonRange.Name = "toolStripButtonRange";
            this.toolStripButtonRange.Click += new System.EventHandler(this.toolStripButtonRange_Click);
            // 
            // toolStripButtonSetPara
            // 
            this.toolStripButtonSetPara.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonSetPara, "toolStripButtonSetPara");
            this.toolStripButtonSetPara.Name = "toolStripButtonSetPara";
            this.toolStripButtonSetPara.Click += new System.EventHandler(this.toolStripButtonSetPara_Click);
            // 
            // toolStripButtonTANA
            // 
            this.toolStripButtonTANA.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonTANA, "toolStripButtonTANA");
            this.toolStripButtonTANA.Name = "toolStripButtonTANA";
            this.toolStripButtonTANA.Click += new System.EventHandler(this.toolStripButtonTANA_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // toolStripButtonSaveAs
            // 
            this.toolStripButtonSaveAs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonSaveAs, "toolStripButtonSaveAs");
            this.toolStripButtonSaveAs.Name = "toolStripButtonSaveAs";
            this.toolStripButtonSaveAs.Click += new System.EventHandler(this.toolStripButtonSaveAs_Click);
            // 
            // toolStripButtonANASaveAs
            // 
            this.toolStripButtonANASaveAs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonANASaveAs, "toolStripButtonANASaveAs");
            this.toolStripButtonANASaveAs.Name = "toolStripButtonANASaveAs";
            this.toolStripButtonANASaveAs.Click += new System.EventHandler(this.toolStripButtonANASaveAs_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // toolStripButtonPlaySound
            // 
            this.toolStripButtonPlaySound.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonPlaySound, "toolStripButtonPlaySound");
            this.toolStripButtonPlaySound.Name = "toolStripButtonPlaySound";
            this.toolStripButtonPlaySound.Click += new System.EventHandler(this.toolStripButtonPlaySound_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            resources.ApplyResources(this.toolStripSeparator8, "toolStripSeparator8");
            // 
            // toolStripButtonTrend
            // 
            this.toolStripButtonTrend.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonTrend, "toolStripButtonTrend");
            this.toolStripButtonTrend.Name = "toolStripButtonTrend";
            this.toolStripButtonTrend.Click += new System.EventHandler(this.toolStripButtonTrend_Click);
            // 
            // axIRImageOCX1
            // 
            resources.ApplyResources(this.axIRImageOCX1, "axIRImageOCX1");
            this.axIRImageOCX1.Name = "axIRImageOCX1";
            this.axIRImageOCX1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axIRImageOCX1.OcxState")));
            this.axIRImageOCX1.ClientSizeChanged += new System.EventHandler(this.axIRImageOCX1_ClientSizeChanged);
            // 
            // axIRImageOCX2
            // 
            resources.ApplyResources(this.axIRImageOCX2, "axIRImageOCX2");
            this.axIRImageOCX2.Name = "axIRImageOCX2";
            this.axIRImageOCX2.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axIRImageOCX2.OcxState")));
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelInfo});
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Name = "statusStrip1";
            // 
            // toolStripStatusLabelInfo
            // 
            this.toolStripStatusLabelInfo.Name = "toolStripStatusLabelInfo";
            resources.ApplyResources(this.toolStripStatusLabelInfo, "toolStripStatusLabelInfo");
            // 
            // IRViewer
            // 
            this.AllowDrop = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.axIRImageOCX1);
            this.Controls.Add(this.axIRImageOCX2);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "IRViewer";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.IRViewer_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.IRViewer_KeyDown);
            this.Resize += new System.EventHandler(this.IRViewer_Resize);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axIRImageOCX1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.axIRImageOCX2)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.OpenFileDialog openFileDialogIR;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 文件FToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 打开OToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 退出EToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 帮助HToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 关于AToolStripMenuItem;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButtonMax;
        private System.Windows.Forms.ToolStripButton toolStripButtonMin;
        private System.Windows.Forms.ToolStripButton toolStripButtonPoint;
        private System.Windows.Forms.ToolStripButton toolStripButtonLine;
        private System.Windows.Forms.ToolStripButton toolStripButtonRect;
        private System.Windows.Forms.ToolStripButton toolStripButtonCirle;
        private System.Windows.Forms.ToolStripButton toolStripButtonPolyLine;
        private System.Windows.Forms.ToolStripButton toolStripButtonPoly;
        private System.Windows.Forms.ToolStripButton toolStripButtonDel;
        private System.Windows.Forms.ToolStripButton toolStripButtonDelAll;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton1;
        private System.Windows.Forms.ToolStripMenuItem 铁红色ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 彩虹色ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 羽红色ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 灰阶色ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 花青色ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 红棕色ToolStripMenuItem;
        /// <summary>
        /// CheckOnClick is set on this item, which is why its click handler reads Checked as the
        /// new state.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem 调色版取反ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton toolStripButtonRange;
        private System.Windows.Forms.ToolStripButton toolStripButtonSetPara;
        private System.Windows.Forms.ToolStripButton toolStripButtonTANA;
        private System.Windows.Forms.ToolStripButton toolStripButtonSaveAs;
        private System.Windows.Forms.ToolStripButton toolStripButtonANASaveAs;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton toolStripButtonPlaySound;
        /// <summary>
        /// Second image control. It carries the partner file and is visible only in the wide
        /// layout.
        /// </summary>
        private AxIRImageOCXLibSingle.AxIRImageOCX axIRImageOCX2;
        /// <summary>
        /// First image control. Its ClientSizeChanged event drives the zoom layout.
        /// </summary>
        private AxIRImageOCXLibSingle.AxIRImageOCX axIRImageOCX1;
        private System.Windows.Forms.ToolStripButton toolStripButtonNext;
        private System.Windows.Forms.ToolStripButton toolStripButtonPre;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripButton toolStripButtonOpen;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem 报告TToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 生成报告MToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton toolStripButtonDelFile;
        private System.Windows.Forms.ToolStripButton toolStripButtonReport;
        private System.Windows.Forms.ToolStripMenuItem 语言ToolStripMenuItem;
        /// <summary>
        /// Checked at design time, so simplified Chinese messages are used until loadLan picks the
        /// stored or system language.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem 中文ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem englishToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripButton toolStripButtonTrend;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelInfo;
        private System.Windows.Forms.ToolStripMenuItem 中文繁体ToolStripMenuItem;
    }
}

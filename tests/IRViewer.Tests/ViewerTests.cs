/*
 * Checks the main window's file handling, browsing, marks, palette persistence and zoom by driving
 * its private handlers through Ui and reading its fields, its image panes and the sample files. An
 * image with a partner shows it in the second pane, which widens the window to 1385 pixels; a lone
 * image leaves the width at 720. Marks are saved into the .ima file after "moflag:", joined by
 * "+", with the report fields after "*". They are read back into a pane's Ana joined by ";".
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AxIRImageOCXLibSingle;
using Xunit;
using static IRViewer.Tests.Ui;

namespace IRViewer.Tests
{
    public class ViewerTests : SampleTest
    {
        /// <summary>
        /// Tells whether a named tool strip item is enabled.
        /// </summary>
        private static bool Enabled(Form viewer, string item) { return Get<ToolStripItem>(viewer, item).Enabled; }

        [Fact]
        public void StartsEmptyAtOnePaneWidthOrOpensTheGivenFile()
        {
            using (Form viewer = Start())
            {
                // With no file open, Open is the only enabled button on toolStrip1, and the window
                // is narrower than the two panes side by side.
                Assert.Equal(new[] { "toolStripButtonOpen" }, Get<ToolStrip>(viewer, "toolStrip1").Items.Cast<ToolStripItem>().Where(i => i.Enabled).Select(i => i.Name));
                Assert.True(viewer.Width < Get<AxIRImageOCX>(viewer, "axIRImageOCX1").Width + Get<AxIRImageOCX>(viewer, "axIRImageOCX2").Width);
            }
            using (Form viewer = Start(Sample("site2.ima")))
            {
                Assert.Equal(Sample("site2.ima"), Status(viewer));
                Assert.StartsWith("IMA,IR-CAM S1,", Get<AxIRImageOCX>(viewer, "axIRImageOCX1").GetIRInfo());
            }
        }

        [Fact]
        public void OpenShowsThePartnerAndListsTheFolder()
        {
            using (Form viewer = Start())
            {
                // setFileName shows one file and loadOtherFiles lists its folder; the test calls
                // them in that order.
                Call(viewer, "setFileName", Sample("site1.ima"));
                Call(viewer, "loadOtherFiles", Sample("site1.ima"));
                Assert.Equal(1385, viewer.Width);
                Assert.NotEqual("", Get<AxIRImageOCX>(viewer, "axIRImageOCX2").src);
                // Only the .ima files are listed, in name order, so site1.jpg is left out.
                Assert.Equal(new[] { "site1.ima", "site2.ima", "site3.ima", "site4.ima" }, Get<List<string>>(viewer, "FileNames").Select(Path.GetFileName));
                // Previous is disabled while the first file in the list is shown.
                Assert.False(Enabled(viewer, "toolStripButtonPre"));
                Assert.True(Enabled(viewer, "toolStripButtonNext") && Enabled(viewer, "toolStripButtonTrend") && Enabled(viewer, "toolStripButtonReport"));

                Call(viewer, "setFileName", Sample("site3.ima"));
                Call(viewer, "loadOtherFiles", Sample("site3.ima"));
                // site3 has no partner, so the window shrinks back to one pane, and a middle file
                // enables both Previous and Next.
                Assert.Equal(720, viewer.Width);
                Assert.True(Enabled(viewer, "toolStripButtonPre") && Enabled(viewer, "toolStripButtonNext"));
            }
        }

        [Fact]
        public void OpenRefusesAnUnsupportedOrEmptyName()
        {
            using (Form viewer = Start(Sample("site2.ima")))
            {
                File.WriteAllText(Sample("notes.txt"), "x");
                var shown = new List<string>();
                foreach (string name in new[] { Sample("notes.txt"), "" })
                {
                    // Answer closes only one window, so it is armed again before each call.
                    Answer(box => { shown.Add(box.Text); box.Close(); });
                    Call(viewer, "setFileName", name);
                }
                // Both a .txt file and an empty name bring up a Tips box, and the file on show
                // stays site2.
                Assert.Equal(new[] { "Tips", "Tips" }, shown);
                Assert.Equal(Sample("site2.ima"), Status(viewer));
            }
        }

        [Fact]
        public void BrowsingSavesTheMarksLeftBehindAndReadsThemBack()
        {
            using (Form viewer = Start(Sample("site1.ima")))
            {
                Click(viewer, "toolStripButtonMin_Click");
                // Moving on writes the marks of the file left behind into that file.
                Click(viewer, "toolStripButtonNext_Click");
                Assert.Equal(Sample("site2.ima"), Status(viewer));
                Assert.EndsWith("moflag:Max-+Min-*,,,,,,,,,", File.ReadAllText(Sample("site1.ima")));

                Click(viewer, "IRViewer_KeyDown", new KeyEventArgs(Keys.Right));
                Assert.Equal(Sample("site3.ima"), Status(viewer));
                // A wheel delta of +120 steps one file back, to site2, so the Left key then
                // reaches site1.
                Call(viewer, "IRViewer_MouseWheel", null, new MouseEventArgs(MouseButtons.None, 0, 0, 0, 120));
                Click(viewer, "IRViewer_KeyDown", new KeyEventArgs(Keys.Left));
                Assert.Equal(Sample("site1.ima"), Status(viewer));
                Assert.False(Enabled(viewer, "toolStripButtonPre"));
                // The marks saved as "Max-+Min-" come back into the pane as "Max-;Min-".
                Assert.Equal("Max-;Min-", Get<AxIRImageOCX>(viewer, "axIRImageOCX1").Ana);
            }
        }

        [Fact]
        public void ClosingKeepsTheMarksReportFieldsAndPalette()
        {
            // Starting from "0" means one click of the invert item leaves it checked.
            Settings().SetValue("colorInv", "0");
            using (Form viewer = Start(Sample("site2.ima")))
            {
                Get<ReportData>(viewer, "RDDialog").setSaveData(new[] { "R-7", "ACME" });
                Click(viewer, "toolStripButtonMin_Click");
                Click(viewer, "彩虹色ToolStripMenuItem_Click");
                // PerformClick goes through the item's own click path, which toggles its Checked
                // state.
                Get<ToolStripMenuItem>(viewer, "调色版取反ToolStripMenuItem").PerformClick();
                viewer.Close();
            }
            // Closing saves the marks and the two report fields into the file, and palette index 8
            // into the registry.
            Assert.EndsWith("moflag:Max-+Min-*R-7,ACME", File.ReadAllText(Sample("site2.ima")));
            Assert.Equal("8", Settings().GetValue("colorindex"));
            using (Form viewer = Start(Sample("site2.ima")))
            {
                Assert.Equal(new[] { "R-7", "ACME" }, Get<ReportData>(viewer, "RDDialog").getSaveData());
                Assert.Equal("Max-;Min-", Get<AxIRImageOCX>(viewer, "axIRImageOCX1").Ana);
                Assert.True(Get<ToolStripMenuItem>(viewer, "彩虹色ToolStripMenuItem").Checked);
                Assert.True(Get<ToolStripMenuItem>(viewer, "调色版取反ToolStripMenuItem").Checked);
                // These steps run the 铁红色 handler and the F1 key on the restored window and close
                // it again; nothing after them is asserted.
                Click(viewer, "铁红色ToolStripMenuItem_Click");
                Click(viewer, "IRViewer_KeyDown", new KeyEventArgs(Keys.F1));
                viewer.Close();
            }
        }

        [Fact]
        public void MarkToolsActOnThePaneHoldingTheInfraredImage()
        {
            using (Form viewer = Start(Sample("site1.jpg")))
            {
                // When a .jpg is opened, the infrared image sits in the second pane, and the mark
                // tools act on that pane.
                AxIRImageOCX ir = Get<AxIRImageOCX>(viewer, "axIRImageOCX2");
                Click(viewer, "toolStripButtonMin_Click");
                foreach (string tool in new[] { "Point", "Line", "Rect", "Cirle", "PolyLine", "Poly" })
                {
                    Click(viewer, "toolStripButton" + tool + "_Click");
                    // Each drag from 10,10 to 600,400 becomes the image coordinates 0,0,14,10, and
                    // a point keeps only its start, 0,0.
                    Drag(ir, 10, 10, 600, 400);
                }
                // Each tool adds one mark after Max and Min, in click order, with the prefixes P,
                // L, R, E, PL and PG.
                Assert.Equal("Max-;Min-;P-0,0;L-0,0,14,10;R-0,0,14,10;E-0,0,14,10;PL-0,0,14,10;PG-0,0,14,10", ir.Ana);
                Assert.Equal("61.0", ir.GetAnaTemps("R"));
                // Delete removes the last mark, PG, which leaves PL at the end.
                Click(viewer, "toolStripButtonDel_Click");
                Assert.EndsWith(";PL-0,0,14,10", ir.Ana);
                // Switching language saves the marks, so the file now ends with PL, followed by
                // the empty report fields.
                Click(viewer, "englishToolStripMenuItem_Click");
                Assert.EndsWith("+PL-0,0,14,10*,,,,,,,,,", File.ReadAllText(Sample("site1.ima")));

                // Answering No to the delete-all question keeps every mark.
                Answer(box => Press(box, DialogResult.No));
                Click(viewer, "toolStripButtonDelAll_Click");
                Assert.NotEqual("", ir.Ana);
                Answer(box => Press(box, DialogResult.Yes));
                Click(viewer, "toolStripButtonDelAll_Click");
                Assert.Equal("", ir.Ana);
                // Delete-all clears only the second pane, and the first pane keeps its own Max
                // mark.
                Assert.Equal("Max-", Get<AxIRImageOCX>(viewer, "axIRImageOCX1").Ana);
            }
        }

        [Fact]
        public void ControlFunctionsReachTheControlAsTheirCommands()
        {
            using (Form viewer = Start(Sample("site2.ima")))
            {
                var shown = new List<string>();
                foreach (string tool in new[] { "Range", "SetPara", "TANA", "SaveAs", "ANASaveAs", "PlaySound" })
                {
                    Answer(box => { shown.Add(box.Text); box.Close(); });
                    Click(viewer, "toolStripButton" + tool + "_Click");
                }
                // Each button's click brings up a box titled "MenuFunction 1" to "MenuFunction 6"
                // in button order, so a mix-up of commands changes the list.
                Assert.Equal(Enumerable.Range(1, 6).Select(i => "MenuFunction " + i), shown);
            }
        }

        [Fact]
        public void DeleteFileRemovesItsPartnerAndMovesOn()
        {
            using (Form viewer = Start(Sample("site1.ima")))
            {
                Answer(box => Press(box, DialogResult.Yes));
                // Answering Yes deletes the .ima file and its .jpg partner and then shows the next
                // file, leaving three files in the list.
                Click(viewer, "toolStripButtonDelFile_Click");
                Assert.False(File.Exists(Sample("site1.ima")) || File.Exists(Sample("site1.jpg")));
                Assert.Equal(Sample("site2.ima"), Status(viewer));
                Assert.Equal(3, Get<List<string>>(viewer, "FileNames").Count);
            }
        }

        [Fact]
        public void TheWindowFollowsTheZoomOfTheFirstPane()
        {
            using (Form viewer = Start(Sample("site2.ima")))
            {
                AxIRImageOCX pane = Get<AxIRImageOCX>(viewer, "axIRImageOCX1");
                // A double click on the first pane sizes the window to that pane's width, and a
                // second double click returns it to 720.
                Call(pane, "OnDoubleClick", System.EventArgs.Empty);
                Assert.Equal(pane.Width, viewer.Width);
                Call(pane, "OnDoubleClick", System.EventArgs.Empty);
                Assert.Equal(720, viewer.Width);
            }
        }
    }
}

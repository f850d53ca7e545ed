/*
 * Checks the language and palette menus and the about box by running the viewer's private handlers
 * through Ui and reading menu texts, check marks and registry settings. The language test passes
 * its choice through the registry value "lan" from one viewer instance to the next, so its finally
 * block puts "en" back for the other tests.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;
using static IRViewer.Tests.Ui;

namespace IRViewer.Tests
{
    public class LanguageTests : SampleTest
    {
        /// <summary>
        /// Reads the current label of a tool strip or menu item field, found by name.
        /// </summary>
        private static string Text(Form viewer, string item) { return Get<ToolStripItem>(viewer, item).Text; }

        [Fact]
        public void LanguageMenuRelabelsSavesTheMarksAndIsKeptForTheNextStart()
        {
            string file = Sample("site1.ima");
            try
            {
                using (Form viewer = Start(file))
                {
                    // Adding the Min mark first gives the language switch an unsaved mark to
                    // write. The assertion below shows it reaches site1.ima as "Max-+Min-",
                    // followed after "*" by the report fields, which are all empty here.
                    Click(viewer, "toolStripButtonMin_Click");
                    Click(viewer, "中文繁体ToolStripMenuItem_Click");
                    Assert.Equal("tw", Settings().GetValue("lan"));
                    Assert.Equal("檔案(&F)", Text(viewer, "文件FToolStripMenuItem"));
                    Assert.Equal("開啟", Text(viewer, "toolStripButtonOpen"));
                    // 1385 is the width the viewer has while site1.ima's partner image is shown in
                    // the second pane, and switching language must keep it.
                    Assert.Equal(1385, viewer.Width);
                    Assert.EndsWith("moflag:Max-+Min-*,,,,,,,,,", File.ReadAllText(file));
                }
                // The viewer is built directly rather than through Start, which would reset "lan"
                // to "en". This instance has to read "tw" back from the registry.
                using (Form viewer = new IRViewer())
                {
                    Assert.True(Get<ToolStripMenuItem>(viewer, "中文繁体ToolStripMenuItem").Checked);
                    Assert.Equal("紅外圖像瀏覽器", viewer.Text);
                    Click(viewer, "中文ToolStripMenuItem_Click");
                    Assert.Equal("cn", Settings().GetValue("lan"));
                    Assert.Equal("调色板取反", Text(viewer, "调色版取反ToolStripMenuItem"));
                }
                // With "lan" removed, constructing a viewer must write some value back.
                Settings().DeleteValue("lan");
                using (Form viewer = new IRViewer())
                {
                    Assert.NotNull(Settings().GetValue("lan"));
                }
            }
            finally
            {
                Settings().SetValue("lan", "en");
            }
        }

        [Fact]
        public void F3AndF4PickTheGreyPalette()
        {
            using (Form viewer = Start(Sample("site2.ima")))
            {
                // F3 checks 灰阶色ToolStripMenuItem and clears 铁红色ToolStripMenuItem; the key handler
                // gets the KeyEventArgs directly.
                Click(viewer, "IRViewer_KeyDown", new KeyEventArgs(Keys.F3));
                Assert.True(Get<ToolStripMenuItem>(viewer, "灰阶色ToolStripMenuItem").Checked);
                Assert.False(Get<ToolStripMenuItem>(viewer, "铁红色ToolStripMenuItem").Checked);
                Click(viewer, "IRViewer_KeyDown", new KeyEventArgs(Keys.F4));
                // F4 sets CurColorIndex to 10 and leaves the same item checked.
                Assert.Equal(10, Get<int>(viewer, "CurColorIndex"));
                Assert.True(Get<ToolStripMenuItem>(viewer, "灰阶色ToolStripMenuItem").Checked);
            }
        }

        [Fact]
        public void AboutBoxOpensInTheCheckedLanguage()
        {
            using (Form viewer = Start())
            {
                // Only the Checked flags change here, not the registry value, so the about box
                // must take its language from whichever item is checked.
                Get<ToolStripMenuItem>(viewer, "englishToolStripMenuItem").Checked = false;
                Get<ToolStripMenuItem>(viewer, "中文繁体ToolStripMenuItem").Checked = true;
                string title = null, version = null;
                // Answer is armed before the click because the about box is modal, and the click
                // returns only after the box closes.
                Answer(box => { title = box.Text; version = box.Controls["labelVersion"].Text; box.Close(); });
                Click(viewer, "关于AToolStripMenuItem_Click");
                Assert.Equal("關於 IRViewer", title);
                Assert.Equal("版本 " + typeof(IRViewer).Assembly.GetName().Version, version);
            }
        }
    }
}

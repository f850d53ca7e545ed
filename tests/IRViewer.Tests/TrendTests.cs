using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Xunit;
using static IRViewer.Tests.Ui;

namespace IRViewer.Tests
{
    public class TrendTests
    {
        [Fact]
        public void TrendHoldsEachFilesHighestTemperatureAndAClickShowsThatFile()
        {
            string dir = Samples();
            using (Form viewer = Start(Path.Combine(dir, "site2.ima")))
            {
                Click(viewer, "toolStripButtonTrend_Click");
                using (FormTrend trend = Get<FormTrend>(viewer, "FT"))
                {
                    object picture = Get<object>(trend, "trendPic");
                    Assert.Equal(new[] { 61f, 45f, 88.5f, 37f }, Get<List<float>>(trend, "temps"));
                    Assert.Equal(1, Call(picture, "get_CurPointIndex"));

                    int x = (int)Call(picture, "get_IntervalLeft") + 2 * (int)Call(picture, "get_PixInterval") + 10;
                    Call(trend, "pictureBox1_MouseClick", null, new MouseEventArgs(MouseButtons.Left, 1, x, 50, 0));
                    Assert.Equal(Path.Combine(dir, "site3.ima"), Get<ToolStripStatusLabel>(viewer, "toolStripStatusLabelInfo").Text);
                    Assert.Equal(2, Call(picture, "get_CurPointIndex"));
                    Click(viewer, "toolStripButtonNext_Click");
                    Assert.Equal(3, Call(picture, "get_CurPointIndex"));
                }
            }
        }
    }
}

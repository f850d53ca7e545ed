using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;
using static IRViewer.Tests.Ui;

namespace IRViewer.Tests
{
    public class TrendTests : SampleTest
    {
        [Fact]
        public void TrendHoldsEachFilesHighestTemperatureAndAClickShowsThatFile()
        {
            using (Form viewer = Start(Sample("site2.ima")))
            {
                Click(viewer, "toolStripButtonTrend_Click");
                using (FormTrend trend = Get<FormTrend>(viewer, "FT"))
                {
                    object picture = Get<object>(trend, "trendPic");
                    Assert.Equal(new[] { 61f, 45f, 88.5f, 37f }, Get<List<float>>(trend, "temps"));
                    Assert.Equal(1, Call(picture, "get_CurPointIndex"));

                    int x = (int)Call(picture, "get_IntervalLeft") + 2 * (int)Call(picture, "get_PixInterval") + 10;
                    Call(trend, "pictureBox1_MouseClick", null, new MouseEventArgs(MouseButtons.Left, 1, x, 50, 0));
                    Assert.Equal(Sample("site3.ima"), Status(viewer));
                    Assert.Equal(2, Call(picture, "get_CurPointIndex"));
                    Click(viewer, "toolStripButtonNext_Click");
                    Assert.Equal(3, Call(picture, "get_CurPointIndex"));
                }
            }
        }
    }
}

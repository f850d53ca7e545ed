/*
 * Checks the trend window, which plots the highest temperature of each .ima file in the folder. A
 * click on a point opens that file, and the window's current point follows the viewer as it
 * browses.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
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
                    // There is one value per file in folder order, and index 1 (site2) is the file
                    // on show.
                    Assert.Equal(new[] { 61f, 45f, 88.5f, 37f }, Get<List<float>>(trend, "temps"));
                    Assert.Equal(1, Call(picture, "get_CurPointIndex"));
                    Bitmap image = (Bitmap)Get<PictureBox>(trend, "pictureBox1").Image;
                    // The y checked is 10 + (Height - 30) / 4; with a Height of 330 that gives 85,
                    // at x 27.
                    Assert.Equal(Color.Black.ToArgb(), image.GetPixel(27, 10 + (image.Height - 30) / 4).ToArgb());

                    // This aims 10 pixels right of the column for point index 2 (site3), using the
                    // trend's left margin and its point spacing.
                    int x = (int)Call(picture, "get_IntervalLeft") + 2 * (int)Call(picture, "get_PixInterval") + 10;
                    Call(trend, "pictureBox1_MouseClick", null, new MouseEventArgs(MouseButtons.Left, 1, x, 50, 0));
                    Assert.Equal(Sample("site3.ima"), Status(viewer));
                    Assert.Equal(2, Call(picture, "get_CurPointIndex"));
                    // Next in the viewer moves the trend's current point as well.
                    Click(viewer, "toolStripButtonNext_Click");
                    Assert.Equal(3, Call(picture, "get_CurPointIndex"));
                }
            }
        }

        [Fact]
        public void EqualReadingsRunThroughTheMiddleOfTheScale()
        {
            // Copying site2 over the other files gives four equal readings.
            foreach (string name in new[] { "site1.ima", "site3.ima", "site4.ima" })
            {
                File.Copy(Sample("site2.ima"), Sample(name), true);
            }
            using (Form viewer = Start(Sample("site2.ima")))
            {
                Click(viewer, "toolStripButtonTrend_Click");
                using (FormTrend trend = Get<FormTrend>(viewer, "FT"))
                {
                    Bitmap image = (Bitmap)Get<PictureBox>(trend, "pictureBox1").Image;
                    // With no spread between the readings, the red line is expected at the centre
                    // height, 10 + (Height - 30) / 2, halfway across the image.
                    Assert.Equal(Color.Red.ToArgb(), image.GetPixel(image.Width / 2, 10 + (image.Height - 30) / 2).ToArgb());
                }
            }
        }
    }
}

/*
 * Checks the Word reports the viewer writes, either one per image or one for the whole folder, by
 * reading every paragraph of the .docx back with the Open XML SDK. Marks are drawn with Drag, and
 * the ReportData dialog is filled and answered through Answer. In one test a background thread
 * presses the progress window's Cancel button to stop a batch.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using AxIRImageOCXLibSingle;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Xunit;
using static IRViewer.Tests.Ui;

namespace IRViewer.Tests
{
    public class ReportTests : SampleTest
    {
        /// <summary>
        /// Returns the plain text of each body paragraph in document order. The file is opened
        /// read-only, and the using block closes it before the asserts run.
        /// </summary>
        private static string[] Lines(string docx)
        {
            using (WordprocessingDocument doc = WordprocessingDocument.Open(docx, false))
            {
                return doc.MainDocumentPart.Document.Body.Descendants<Paragraph>().Select(p => p.InnerText).ToArray();
            }
        }

        [Fact]
        public void ReportHoldsTheImagesValuesMarksAndFields()
        {
            using (Form viewer = Start(Sample("site1.ima")))
            {
                AxIRImageOCX ir = Get<AxIRImageOCX>(viewer, "axIRImageOCX1");
                // A rectangle dragged from 10,10 to 670,470 and a point at 10,10 give the 61.0°C
                // and 24.0°C values checked below.
                Click(viewer, "toolStripButtonRect_Click");
                Drag(ir, 10, 10, 670, 470);
                Click(viewer, "toolStripButtonPoint_Click");
                Drag(ir, 10, 10, 10, 10);
                Answer(dialog =>
                {
                    // The dialog opens with textBoxData3 already holding the device name from the
                    // image header. Fields 0 and 1 come out in the report as Report No. and
                    // Company.
                    Assert.Equal("IR-CAM S1", dialog.Controls["textBoxData3"].Text);
                    dialog.Controls["textBoxField0"].Text = "R-2024-01";
                    dialog.Controls["textBoxField1"].Text = "ACME";
                    Press(dialog, DialogResult.OK);
                });
                // The single report is written beside the image under the same base name,
                // site1.docx.
                Click(viewer, "toolStripButtonReport_Click");
                string[] lines = Lines(Sample("site1.docx"));
                Assert.Equal("Infrared inspection report - site1.ima", lines[0]);
                Assert.Contains("Device: IR-CAM S1", lines);
                Assert.Contains("Rectangle R1: 61.0°C", lines);
                // Only one rectangle was drawn, so R2 is written with "-" instead of a value.
                Assert.Contains("Rectangle R2: -", lines);
                Assert.Contains("Point P1: 24.0°C", lines);
                Assert.Contains("Report No.: R-2024-01", lines);
                Assert.Contains("Company: ACME", lines);
            }
        }

        [Fact]
        public void BatchWritesOneSectionPerFileAndShowsTheFileAgain()
        {
            using (Form viewer = Start(Sample("site2.ima")))
            {
                // Yes, rather than OK, answers the menu command's dialog, which writes one
                // Report.docx covering every .ima file in the folder.
                Answer(dialog => { dialog.Controls["textBoxField1"].Text = "ACME"; Press(dialog, DialogResult.Yes); });
                Click(viewer, "生成报告MToolStripMenuItem_Click");
                string[] lines = Lines(Sample("Report.docx"));
                // Each section heading names one file, and the sections follow the folder's file
                // order.
                Assert.Equal(new[] { "site1.ima", "site2.ima", "site3.ima", "site4.ima" }.Select(f => "Infrared inspection report - " + f),
                    lines.Where(l => l.StartsWith("Infrared")));
                // Substring(8) drops "Device: ", which is 8 characters long, leaving each file's
                // device name.
                Assert.Equal(new[] { "IR-CAM S1", "IR-CAM S1", "IR-CAM S2", "IR-CAM S2" }, lines.Where(l => l.StartsWith("Device")).Select(l => l.Substring(8)));
                // Only site2, the file on show when the dialog was answered, takes the typed
                // company. The other files keep their own saved fields, which are empty.
                Assert.Equal(new[] { "Company: ", "Company: ACME", "Company: ", "Company: " }, lines.Where(l => l.StartsWith("Company")));
                // After the batch the viewer shows site2 again, and Right still steps to site3, so
                // the browsing position is restored.
                Assert.Equal(Sample("site2.ima"), Status(viewer));
                Click(viewer, "IRViewer_KeyDown", new KeyEventArgs(Keys.Right));
                Assert.Equal(Sample("site3.ima"), Status(viewer));
            }
        }

        [Fact]
        public void CancelStopsTheBatchAndLeavesNoDocument()
        {
            using (Form viewer = Start(Sample("site2.ima")))
            {
                // The batch runs on the test thread, so Cancel is pressed from another thread.
                // That thread waits until the FSC progress window exists and has a handle, then
                // hands the click to the UI thread with BeginInvoke.
                new Thread(() =>
                {
                    FormStopCancel progress;
                    while ((progress = Get<FormStopCancel>(viewer, "FSC")) == null || !progress.IsHandleCreated) Thread.Sleep(1);
                    progress.BeginInvoke(new Action(() => ((Button)progress.Controls["buttonCancel"]).PerformClick()));
                }).Start();
                Answer(dialog => Press(dialog, DialogResult.Yes));
                Click(viewer, "生成报告MToolStripMenuItem_Click");
                Assert.False(File.Exists(Sample("Report.docx")));
                // A cancelled batch leaves ReportStatic at 0.
                Assert.Equal(0, ((IRViewer)viewer).ReportStatic);
            }
        }

        [Fact]
        public void ShortImageInformationGivesItsMessageAndNoDocument()
        {
            // This image's text holds only a header line and two short rows.
            File.WriteAllText(Sample("bad.ima"), "IMA,IR-CAM S9\n30 31\n32 33\n");
            using (Form viewer = Start(Sample("bad.ima")))
            {
                Form shown = null;
                Answer(box => { shown = box; box.Close(); });
                Click(viewer, "toolStripButtonReport_Click");
                // The modal window shown must be a plain message, not the ReportData dialog, and
                // no document may be created.
                Assert.IsNotType<ReportData>(shown);
                Assert.False(File.Exists(Sample("bad.docx")));
            }
        }
    }
}

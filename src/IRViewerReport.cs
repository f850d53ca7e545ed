using System.ComponentModel;
using System.IO;
using System.Threading;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;

namespace IRViewer
{
    // Word reports, written as .docx files.
    public partial class IRViewer
    {
        /// <summary>
        /// Writes the report of the current file from Datas and the report fields, beside the
        /// image under its name with ".docx", and returns that path.
        /// </summary>
        private string toWord()
        {
            string filename = Path.ChangeExtension(CurFileName, ".docx");
            using (WordprocessingDocument doc = WordprocessingDocument.Create(filename, DocumentFormat.OpenXml.WordprocessingDocumentType.Document))
            {
                doc.AddMainDocumentPart().Document = new Document(new Body());
                writeReport(doc.MainDocumentPart.Document.Body, CurFileName);
            }
            return filename;
        }

        /// <summary>
        /// Writes one document, Report.docx in the folder, with a report for every file of
        /// FileNames, telling FSC how many are done. A cancel (ReportStatic 1) stops it and deletes
        /// the document. The file shown before is shown again; returns the document's path.
        /// </summary>
        private string toWord2()
        {
            // FSC hides itself through its own thread, which needs its window first. Mono's
            // ShowDialog disables every open form, and hiding it enables none again; the forms of
            // this thread are enabled, as on Windows, so that the current file's fields are saved.
            // FSC's thread may add FSC to the open forms meanwhile, so they are walked by index.
            while (!FSC.IsHandleCreated)
            {
                Thread.Sleep(10);
            }
            System.Windows.Forms.FormCollection forms = System.Windows.Forms.Application.OpenForms;
            for (int i = 0; i < forms.Count; i++)
            {
                if (forms[i] != FSC) forms[i].Enabled = true;
            }
            IsNeedSaveChange = true;
            saveAnaReportDataToFile();
            string shownFile = CurFileName;
            int shownIndex = FileCur;
            string filename = Path.Combine(Path.GetDirectoryName(FileNames[0]), "Report.docx");
            using (WordprocessingDocument doc = WordprocessingDocument.Create(filename, DocumentFormat.OpenXml.WordprocessingDocumentType.Document))
            {
                doc.AddMainDocumentPart().Document = new Document(new Body());
                Body body = doc.MainDocumentPart.Document.Body;
                for (FileCur = 0; FileCur < FileNames.Count && ReportStatic != 1; FileCur++)
                {
                    if (FileCur > 0)
                    {
                        body.AppendChild(new Paragraph(new Run(new Break() { Type = BreakValues.Page })));
                    }
                    setFileName(FileNames[FileCur]);
                    for (int i = 0; i < Datas.Length; i++)
                    {
                        Datas[i] = "-";
                    }
                    updateIrInfo();
                    writeReport(body, FileNames[FileCur]);
                    FSC.ProcDone = FileCur + 1;
                }
            }
            if (ReportStatic == 1)
            {
                killWord(filename);
            }
            FileCur = shownIndex;
            setFileName(shownFile);
            loadOtherFiles(shownFile);
            return filename;
        }

        //标题为文件名，其后是报告对话框的标题与数据
        private void writeReport(Body body, string imageFile)
        {
            ComponentResourceManager captions = new ComponentResourceManager(typeof(ReportData));
            body.AppendChild(reportParagraph(captions.GetString("$this.Text") + " - " + Path.GetFileName(imageFile), true));
            for (int i = 0; i < Datas.Length; i++)
            {
                body.AppendChild(reportParagraph(captions.GetString("labelData" + i + ".Text") + " " + Datas[i], false));
            }
            string[] fields = RDDialog.getSaveData();
            for (int i = 0; i < 10; i++)
            {
                body.AppendChild(reportParagraph(captions.GetString("labelField" + i + ".Text") + " " + (i < fields.Length ? fields[i] : string.Empty), false));
            }
        }

        private static Paragraph reportParagraph(string text, bool bold)
        {
            Run run = new Run(new Text(text) { Space = DocumentFormat.OpenXml.SpaceProcessingModeValues.Preserve });
            if (bold)
            {
                run.PrependChild(new RunProperties(new Bold()));
            }
            return new Paragraph(run);
        }
    }
}

// Stand-in for the vendor's ActiveX infrared image control (AxIRImageOCXLibSingle.AxIRImageOCX),
// a renderer and decoder of the camera's files that can't be had and needs COM. It is a plain
// Control holding only the members the viewer calls.
//
// The stand-in's thermal format (.ima, .sat) is text. Line 1 is the image information,
// comma-separated: type,device,date,emissivity,distance,ambient. Each further line is a row of
// temperatures in °C, separated by spaces. Reading stops at "moflag:", where the viewer's trailer
// starts. Any other file is read as a picture (a .ccd holds JPEG data).
//
// Marks are strings in grid cells: "Max-", "Min-", "P-c,r", and "L-", "R-", "E-", "PL-", "PG-"
// followed by c1,r1,c2,r2 from the press to the release of the mouse.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using PASSV2;

namespace AxIRImageOCXLibSingle
{
    public class AxIRImageOCX : Control, ISupportInitialize
    {
        private static readonly Color[][] Palettes =
        {
            new[] { Color.Black, Color.Red, Color.Yellow },
            new[] { Color.Blue, Color.Lime, Color.Red },
            new[] { Color.Indigo, Color.Crimson, Color.White },
            new[] { Color.Black, Color.White },
            new[] { Color.Black, Color.DarkCyan, Color.White },
            new[] { Color.Black, Color.SaddleBrown, Color.Orange },
        };

        private string source = string.Empty;
        private string info = string.Empty;
        private float[][] grid;
        private Image picture;
        private List<string> marks = new List<string> { "Max-" };
        private string tool;
        private Point press;
        private int colorIndex = 1;
        private bool inverted;
        private int adjustType;
        private Size normalSize = Size.Empty;

        public AxIRImageOCX()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        public uint index { get; set; }

        public string URL { get; set; } = string.Empty;

        /// <summary>
        /// In this stub the state is only stored and never read or applied. In the AxHost-based
        /// wrappers that Windows Forms generates for ActiveX controls, OcxState carries the
        /// control's persisted state, and setting it applies that state.
        /// </summary>
        public AxHost.State OcxState { get; set; }

        public void BeginInit() { }

        public void EndInit() { }

        public string src
        {
            get { return source; }
            set
            {
                source = value ?? string.Empty;
                grid = null;
                picture = null;
                info = string.Empty;
                if (source.Length > 0)
                {
                    string path = PassWord.Decryption(source);
                    if (path.StartsWith(@"file:\\\")) path = path.Substring(8);
                    string ext = Path.GetExtension(path).ToLower();
                    if (ext == ".ima" || ext == ".sat") LoadThermal(path);
                    else picture = new Bitmap(new MemoryStream(File.ReadAllBytes(path)));
                }
                Invalidate();
            }
        }

        private void LoadThermal(string path)
        {
            string text = File.ReadAllText(path, Encoding.Default);
            int cut = text.IndexOf("moflag:");
            if (cut != -1) text = text.Substring(0, cut);
            string[] lines = text.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            info = lines[0].Trim();
            grid = lines.Skip(1).Select(line => line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(t => float.Parse(t, CultureInfo.InvariantCulture)).ToArray()).ToArray();
        }

        public string GetIRInfo() { return info; }

        public float GetMinTemperature() { return grid == null ? 0 : grid.SelectMany(r => r).Min(); }

        public float GetMaxTemperature() { return grid == null ? 0 : grid.SelectMany(r => r).Max(); }

        public void SetAdjustType(int type) { adjustType = type; }

        public void SetColorIndex(int index, bool invert)
        {
            colorIndex = index;
            inverted = invert;
            Invalidate();
        }

        public void MenuFunction(int command)
        {
            string name = "MenuFunction " + command;
            MessageBox.Show(name + ": the vendor's dialog for this command is not part of this build.", name);
        }

        public void ShowMaxPoint(bool show) { ShowMark("Max-", show); }

        public void ShowMinPoint(bool show) { ShowMark("Min-", show); }

        private void ShowMark(string mark, bool show)
        {
            marks.Remove(mark);
            if (show) marks.Add(mark);
            Invalidate();
        }

        public void AddPoint() { tool = "P"; }
        public void AddLine() { tool = "L"; }
        public void AddRect() { tool = "R"; }
        public void AddEllipse() { tool = "E"; }
        public void AddPolyline() { tool = "PL"; }
        public void AddPoly() { tool = "PG"; }

        public void Delete()
        {
            if (marks.Count > 0) marks.RemoveAt(marks.Count - 1);
            Invalidate();
        }

        public void DeleteAllAna()
        {
            marks.Clear();
            Invalidate();
        }

        public string GetAllAnaString() { return string.Join("+", marks); }

        public string Ana
        {
            get { return string.Join(";", marks); }
            set
            {
                marks = new List<string>((value ?? string.Empty).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries));
                Invalidate();
            }
        }

        /// <summary>The highest temperature inside each mark of kind "R", "L" or "P", comma-separated.</summary>
        public string GetAnaTemps(string kind)
        {
            if (grid == null) return string.Empty;
            return string.Join(",", marks.Where(m => m.StartsWith(kind + "-"))
                .Select(m => MarkTemp(Kind(m), Cells(m)).ToString("0.0", CultureInfo.InvariantCulture)));
        }

        private static string Kind(string mark) { return mark.Substring(0, mark.IndexOf('-')); }

        /// <summary>The mark's cells: one for a point or an extreme, two for the others.</summary>
        private int[] Cells(string mark)
        {
            string kind = Kind(mark);
            if (kind == "Max" || kind == "Min")
            {
                var all = Enumerable.Range(0, grid.Length).SelectMany(r => Enumerable.Range(0, grid[r].Length).Select(c => new[] { c, r }));
                return kind == "Max" ? all.OrderByDescending(p => grid[p[1]][p[0]]).First() : all.OrderBy(p => grid[p[1]][p[0]]).First();
            }
            return Array.ConvertAll(mark.Substring(kind.Length + 1).Split(','), int.Parse);
        }

        /// <summary>The highest temperature inside a mark of the kind given, on its cells.</summary>
        private float MarkTemp(string kind, int[] n)
        {
            if (n.Length == 2) return grid[n[1]][n[0]];
            float best = float.MinValue;
            if (kind == "L" || kind == "PL")
            {
                int steps = Math.Max(1, Math.Max(Math.Abs(n[2] - n[0]), Math.Abs(n[3] - n[1])));
                for (int k = 0; k <= steps; k++)
                {
                    int c = (int)Math.Round(n[0] + (n[2] - n[0]) * (double)k / steps);
                    int r = (int)Math.Round(n[1] + (n[3] - n[1]) * (double)k / steps);
                    best = Math.Max(best, grid[r][c]);
                }
                return best;
            }
            double cx = (n[0] + n[2]) / 2.0, cy = (n[1] + n[3]) / 2.0;
            double rx = Math.Abs(n[2] - n[0]) / 2.0 + 0.5, ry = Math.Abs(n[3] - n[1]) / 2.0 + 0.5;
            for (int r = Math.Min(n[1], n[3]); r <= Math.Max(n[1], n[3]); r++)
            {
                for (int c = Math.Min(n[0], n[2]); c <= Math.Max(n[0], n[2]); c++)
                {
                    if (kind == "E" && Math.Pow((c - cx) / rx, 2) + Math.Pow((r - cy) / ry, 2) > 1) continue;
                    best = Math.Max(best, grid[r][c]);
                }
            }
            return best;
        }

        private Point CellAt(Point p)
        {
            int cols = grid[0].Length, rows = grid.Length;
            return new Point(Math.Max(0, Math.Min(cols - 1, p.X * cols / Width)), Math.Max(0, Math.Min(rows - 1, p.Y * rows / Height)));
        }

        private PointF CellCenter(int c, int r)
        {
            return new PointF((c + 0.5f) * Width / grid[0].Length, (r + 0.5f) * Height / grid.Length);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (tool != null && grid != null) press = CellAt(e.Location);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (tool == null || grid == null) return;
            Point end = CellAt(e.Location);
            marks.Add(tool == "P" ? string.Format("P-{0},{1}", press.X, press.Y)
                : string.Format("{0}-{1},{2},{3},{4}", tool, press.X, press.Y, end.X, end.Y));
            tool = null;
            Invalidate();
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            if (normalSize.IsEmpty)
            {
                normalSize = Size;
                Size = new Size(Width * 2, Height * 2);
            }
            else
            {
                Size = normalSize;
                normalSize = Size.Empty;
            }
        }

        private Color ColorOf(float t, float min, float max)
        {
            float f = max > min ? (t - min) / (max - min) : 0;
            if (inverted || colorIndex > 6) f = 1 - f;
            Color[] ramp = Palettes[(Math.Max(colorIndex, 1) - 1) % 6];
            float pos = f * (ramp.Length - 1);
            int i = Math.Min((int)pos, ramp.Length - 2);
            float w = pos - i;
            Color a = ramp[i], b = ramp[i + 1];
            return Color.FromArgb((int)(a.R + (b.R - a.R) * w), (int)(a.G + (b.G - a.G) * w), (int)(a.B + (b.B - a.B) * w));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.Clear(Color.Black);
            if (picture != null) g.DrawImage(picture, ClientRectangle);
            if (grid == null) return;
            float min = GetMinTemperature(), max = GetMaxTemperature();
            for (int r = 0; r < grid.Length; r++)
            {
                for (int c = 0; c < grid[r].Length; c++)
                {
                    using (Brush brush = new SolidBrush(ColorOf(grid[r][c], min, max)))
                    {
                        float x = (float)c * Width / grid[r].Length, y = (float)r * Height / grid.Length;
                        g.FillRectangle(brush, x, y, (float)Width / grid[r].Length + 1, (float)Height / grid.Length + 1);
                    }
                }
            }
            foreach (string mark in marks)
            {
                string kind = Kind(mark);
                int[] n = Cells(mark);
                PointF a = CellCenter(n[0], n[1]);
                if (n.Length == 2)
                {
                    g.DrawLine(Pens.White, a.X - 6, a.Y, a.X + 6, a.Y);
                    g.DrawLine(Pens.White, a.X, a.Y - 6, a.X, a.Y + 6);
                }
                else
                {
                    PointF b = CellCenter(n[2], n[3]);
                    RectangleF box = RectangleF.FromLTRB(Math.Min(a.X, b.X), Math.Min(a.Y, b.Y), Math.Max(a.X, b.X), Math.Max(a.Y, b.Y));
                    if (kind == "E") g.DrawEllipse(Pens.White, box);
                    else if (kind == "R" || kind == "PG") g.DrawRectangle(Pens.White, box.X, box.Y, box.Width, box.Height);
                    else g.DrawLine(Pens.White, a, b);
                }
                g.DrawString(kind + " " + MarkTemp(kind, n).ToString("0.0") + "°C", Font, Brushes.White, a.X + 4, a.Y + 4);
            }
        }
    }
}

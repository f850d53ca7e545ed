/*
 * Draws a series of readings as a trend chart on a bitmap: axes, Y tick labels, X tick marks, the
 * trend line, a marker on the current point and a Max/Min/Avg caption. getTrendImage does all the
 * work and keeps state between calls: the bitmap BM, the computed points PointTrend, the range and
 * sum of the readings, and the padded axis bounds. A call with NeedReCreate true and a list of at
 * least two readings must come first, since calls without it redraw onto the kept bitmap with the
 * kept points.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;

namespace IRViewer
{
    class TrendPicLibrary
    {
        /// <summary>
        /// The setter writes both fields, so the value survives getTrendImage shrinking or widening
        /// pixInterval for a short series.
        /// </summary>
        public int PixInterval { get { return pixInterval; } set { pixInterval = pixIntervalSet = value; } }
        private int pixInterval = 40;  //默认画取值点之间的间隔40个像素
        private int pixIntervalSet = 40;  //The spacing set, from which each new series starts

        public int IntervalLeft { get { return intervalLeft; } set { intervalLeft = value; } }
        private int intervalLeft = 25;  //左坐标轴距离板框边界的距离

        public int IntervalRight { get { return intervalRight; } set { intervalRight = value; } }
        private int intervalRight = 5;  //右边底部坐标轴距离板框边界的距离

        public int IntervalTop { get { return intervalTop; } set { intervalTop = value; } }
        private int intervalTop = 10;  //左坐标轴顶部距离板框边界的距离

        public int IntervalBottom { get { return intervalBottom; } set { intervalBottom = value; } }
        private int intervalBottom = 20;  //右边底部坐标轴底部距离板框边界的距离

        /// <summary>
        /// getTrendImage divides by this when spacing ticks and labels, so it must be nonzero.
        /// </summary>
        public int YGraduationCount { get { return yGraduationCount; } set { yGraduationCount = value; } }
        private int yGraduationCount = 4;    //Y轴坐标轴的坐标点个数(注：本坐标系统没有Y=0的坐标点，为了坐标位置美观)

        public int PanelWidth { get { return panelwidth; } set { panelwidth = value; } }
        private int panelwidth = 600; //载体panel的宽度

        public int PanelHeight { get { return panelheight; } set { panelheight = value; } }
        private int panelheight = 260; //载体panel的高度

        public Pen PenGraduation { get { return penGraduation; } set { penGraduation = value; } }
        private Pen penGraduation = new Pen(new SolidBrush(Color.Black), 1);

        public Pen PenTrend { get { return penTrend; } set { penTrend = value; } }
        private Pen penTrend = new Pen(new SolidBrush(Color.Red), 2); //画曲线的笔

        public Font FontGraduation { get { return fontGraduation; } set { fontGraduation = value; } }
        private Font fontGraduation = new Font("宋体", 10);  //显示坐标点的字体

        /// <summary>
        /// Any value can be stored here; getTrendImage clamps it into the range of points when
        /// drawing and writes the clamped value back.
        /// </summary>
        public int CurPointIndex { get { return curPointIndex; } set { curPointIndex = value; } }

        /// <summary>
        /// Sentinels far outside any reading, so the first value replaces both.
        /// </summary>
        private float MaxT = -1e+10f;  //设置Y最大坐标值
        private float MinT = 1e+10f;  //设置Y最小坐标值
        private float maxMinGraduationLevel = 0.05f;   //表示上下坐标值之间的比例,给上下数值的空间预留，减少上下挨着底部坐标线的情况
        private float sumT = 0;//Y轴取值总和
        /// <summary>
        /// Axis bounds padded beyond the readings; set only when a series is recreated.
        /// </summary>
        private float maxTGraduation, minTGraduation;
        private int curPointIndex = 0;//当前点

        public Bitmap getTrendImage(bool NeedReCreate = false, List<float> ListTemps = null, LineType LT=LineType.Lines)
        {
            #region 赋值LGraduation  MaxTGraduation  MinTGraduation  MaxT   MinT
            // A series needs at least two readings to draw a line.
            if (NeedReCreate && ListTemps.Count < 2) return null;
            if (NeedReCreate)
            {
                MaxT = -1e+10f;
                MinT = 1e+10f;
                sumT = 0;
                pixInterval = pixIntervalSet;
                for (int i = 0; i < ListTemps.Count; i++)
                {
                    float t = ListTemps[i];
                    if (t > MaxT) MaxT = t;
                    if (t < MinT) MinT = t;
                    sumT += t;
                }
                // For readings from 20 to 30 the range is 10, so the axis runs from 19.5 to 30.5.
                maxTGraduation = MaxT + (MaxT - MinT) * maxMinGraduationLevel;//如果MaxT = max,MinT = min，那么MaxTGraduation = max+(max-min)*0.05
                minTGraduation = MinT - (MaxT - MinT) * maxMinGraduationLevel;//如果MaxT = max,MinT = min，那么minTGraduation = min -(max-min)*0.05 
                // Equal readings leave no range to scale by, so each tick then steps one degree
                // and the line runs through the middle.
                if (MaxT == MinT)
                {
                    maxTGraduation += yGraduationCount / 2f;
                    minTGraduation -= yGraduationCount / 2f;
                }
            }
            #endregion
            //initialize all variables (定义各个变量值)
            if (NeedReCreate)
            {
                // With a 600 wide panel and spacing 40, 20 readings need 800 > 580, giving an 820
                // wide bitmap; 10 readings need 400, so the bitmap stays 600 wide and spacing
                // becomes 60.
                if ((ListTemps.Count) * PixInterval > panelwidth - 20)  //数据点较多的情况，20：右边坐标距离boarder的距离
                    BM = new Bitmap(ListTemps.Count * PixInterval + 20, panelheight);//如果需要的图像长度大于 panel的长度，那么就采用这个长度
                else//数据点较少的情况                            
                {
                    BM = new Bitmap(panelwidth, panelheight);//采用contorl
                    // This overwrites PixInterval; the next series starts again from the spacing set.
                    pixInterval = panelwidth / (ListTemps.Count);
                }
            }
            
            Point[] LGraduation = new Point[3];
            LGraduation[0] = new Point(IntervalLeft, IntervalTop);//左边纵坐标顶点
            LGraduation[1] = new Point(IntervalLeft, BM.Height - IntervalBottom);//左边纵坐标垂点
            LGraduation[2] = new Point(BM.Width - IntervalRight, BM.Height - IntervalBottom);//底边横坐标终点

            Graphics graphic = Graphics.FromImage(BM);
            graphic.Clear(Color.White);
            graphic.DrawLine(PenGraduation, LGraduation[0], LGraduation[1]);//画左边纵坐标
            graphic.DrawLine(PenGraduation, LGraduation[1], LGraduation[2]);//画底边横坐标

            #region 画Y轴的坐标点数值
            // Runs yGraduationCount + 1 times, covering both ends of the axis.
            for (int i = 0; i <= yGraduationCount; i++)
            {
                // Splits the axis from its top to its bottom Y into yGraduationCount steps. For
                // example, 10 to 240 gives ticks at 10, 67, 125, 182 and 240.
                Point Cur = new Point(IntervalLeft, LGraduation[0].Y + (int)((LGraduation[1].Y-LGraduation[0].Y)*1.0/ yGraduationCount * i));
                // Only inner ticks get a 3 pixel mark; the end labels are shifted down or up to
                // stay clear of the axis ends. With bounds 19.5 to 30.5 and four steps, labels are
                // 30.5, 27.75, 25, 22.25 and 19.5, printed without decimals.
                if (i != 0 && i != yGraduationCount)
                {
                    graphic.DrawLine(PenGraduation, Cur, new Point(Cur.X + 3, Cur.Y));
                    graphic.DrawString(((maxTGraduation - (maxTGraduation - minTGraduation) / yGraduationCount * i)).ToString("0."), fontGraduation,
                                            Brushes.Black, new Point(0, Cur.Y - 5));
                }
                else if (i == 0)
                    graphic.DrawString(((maxTGraduation - (maxTGraduation - minTGraduation) / yGraduationCount * i)).ToString("0."), fontGraduation,
                                                    Brushes.Black, new Point(0, Cur.Y + 5));
                else //i==yGraduationCount
                    graphic.DrawString(((maxTGraduation - (maxTGraduation - minTGraduation) / yGraduationCount * i)).ToString("0."), fontGraduation,
                                                    Brushes.Black, new Point(0, Cur.Y - 15));
            }
            #endregion



            #region 画Trend
            //计算PointTend
            if (NeedReCreate)
            {
                // Points are computed for each new series; other calls reuse them.
                PointTrend = new Point[ListTemps.Count];
                for (int i = 0; i < ListTemps.Count; i++)
                {
                    PointTrend[i].X = this.intervalLeft + i * pixInterval;
                    // A reading at maxTGraduation maps to intervalTop and one at minTGraduation to
                    // the bottom axis. With height 260, a reading of 25 between 19.5 and 30.5 sits
                    // halfway: 10 + 0.5 × 230 = 125.
                    PointTrend[i].Y = this.intervalTop + (int)((1 - (ListTemps[i] - minTGraduation) / (maxTGraduation - minTGraduation)) * (BM.Height - this.intervalTop - this.intervalBottom));
                }
            }
            // A 5 pixel mark on the bottom axis under each point.
            for (int i = 0; i < PointTrend.Length; i++)
                graphic.DrawLine(PenGraduation, PointTrend[i].X, BM.Height - IntervalBottom, PointTrend[i].X, BM.Height - IntervalBottom - 5);
            // Curve draws a cardinal spline through the same points instead of straight segments.
            if (LT.Equals(LineType.Lines))
                graphic.DrawLines(PenTrend, PointTrend);
            else
                graphic.DrawCurve(PenTrend, PointTrend);

            // Keeps the index inside the point array before marking it.
            if (curPointIndex < 0)
                curPointIndex = 0;
            else if (curPointIndex >= PointTrend.Length)
                curPointIndex = PointTrend.Length - 1;
            // A 10 by 10 purple dot placed near the current point.
            graphic.FillEllipse(Brushes.Purple, PointTrend[curPointIndex].X - 3, PointTrend[curPointIndex].Y - 5, 10, 10);
            #endregion



            // Caption figures come from the last recreated series; the average divides its sum by
            // the number of points.
            graphic.DrawString(string.Format("Max:{0} Min:{1} Avg:{2}", MaxT.ToString("0."), MinT.ToString("0."),
                                    (sumT / PointTrend.Length).ToString("0.")), fontGraduation,
                                    Brushes.Red, this.IntervalLeft, BM.Height - this.intervalBottom);

            // Only the Graphics is released; the returned bitmap is the same object kept in BM and
            // drawn over again on the next call.
            graphic.Dispose();
            return BM;
        }

        /// <summary>
        /// Created when a series is recreated and reused by every later call until then.
        /// </summary>
        private Bitmap BM;

        public enum LineType { Lines=0,Curve = 1};

        #region 点击温度剖面图上点的坐标
        /// <summary>
        /// Screen positions of the readings, kept so later calls can redraw and mark the current
        /// point.
        /// </summary>
        Point[] PointTrend;
        #endregion
    }
}

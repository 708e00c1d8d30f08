using System;
using K9PatrolManage.Util;


namespace K9PatrolManage
{
    /// <summary>
    /// Static helpers for trace thinning and segment crossing tests.
    /// </summary>
    public class PatrolTraceOpr
    {
        /// <summary>
        /// 剔除轨迹点
        /// </summary>
        /// <param name="traceStr">文字化的轨迹点</param>
        /// <param name="angle">轨迹剔除夹角阀值</param>
        /// <returns>剔除了坐标点的轨迹类容</returns>
        public static string CutTrace(string traceStr, double angle)
        {
            // Layers are separated by '*', points by '|', and each point is "tag,x,y" parsed with
            // the current culture. Each output layer keeps its first point, ends with "|*", and
            // any exception returns what was built so far.
            string[] traceLayers = traceStr.Split(new char[] { '*' });

            string retStrings = string.Empty;
            try
            {
                for (int i = 0; i < traceLayers.Length; i++)
                {
                    if (!string.IsNullOrEmpty(traceLayers[i]))
                    {
                        string[] traces = traceLayers[i].Split(new char[] { '|' });
                        retStrings += (traces[0]) + "|";
                        int j = 0;
                        while (j < traces.Length - 3)
                        {
                            double[] cc = new double[2];
                            double[] nn = new double[2];
                            double[] dd = new double[2];

                            cc[0] = Convert.ToDouble((traces[j].Split(new char[] { ',' })[1]));
                            cc[1] = Convert.ToDouble((traces[j].Split(new char[] { ',' })[2]));
                            string tag = (traces[j].Split(new char[] { ',' })[0]);

                            nn[0] = Convert.ToDouble((traces[j + 1].Split(new char[] { ',' })[1]));
                            nn[1] = Convert.ToDouble((traces[j + 1].Split(new char[] { ',' })[2]));
                            string ntag = (traces[j + 1].Split(new char[] { ',' })[0]);

                            dd[0] = Convert.ToDouble((traces[j + 2].Split(new char[] { ',' })[1]));
                            dd[1] = Convert.ToDouble((traces[j + 2].Split(new char[] { ',' })[2]));
                            string dtag = (traces[j + 2].Split(new char[] { ',' })[0]);
                           
                           // A middle point is dropped when the slope angle changes by less than
                           // angle degrees, or when it repeats the previous point. Example with
                           // angle 10: (0,0),(1,0),(2,0.1) turns about 5.7°, so (1,0) is dropped.
                           if (Math.Abs(Math.Atan((nn[1] - cc[1]) / ((nn[0] - cc[0]))) - Math.Atan((dd[1] - nn[1]) / (dd[0] - nn[0]))) < (angle * Math.PI / 180) ||
                                                                                                                       (nn[0] == cc[0] && nn[1] == cc[1]))
                            {
                            }
                            else
                            {
                                retStrings += ntag + "," + nn[0] + "," + nn[1] + "|";
                            }
                            j = j + 1;
                        }
                        // Length - 2 is the last point because the trailing '|' leaves an empty
                        // final element.
                        retStrings += (traces[traces.Length - 2]) + "|" + "*";
                    }
                }
            }
            catch (Exception)
            {
            }           
            return retStrings;
        }

        /// <summary>
        /// 按图幅范围截取轨迹
        /// </summary>
        /// <param name="positions">each entry one stretch of trace, "x,y|x,y|"</param>
        /// <param name="times">the times of the same stretches, "time|time|", one per position</param>
        /// <returns>
        /// For each stretch with a point inside the extent (edges included), its pieces inside the
        /// extent as "time,x,y|time,x,y|", each closed by '*'. A piece is a run of neighbouring
        /// points inside, with the point just before and just after it, so the line reaches the
        /// edge of the extent. Stretches with no point inside are left out, so nothing in the
        /// extent gives an empty array.
        /// </returns>
        public static string[] SplitStr(string[] positions, string[] times, double xmin, double xmax, double ymin, double ymax)
        {
            System.Collections.Generic.List<string> streams = new System.Collections.Generic.List<string>();
            for (int i = 0; i < positions.Length && i < times.Length; i++)
            {
                string[] points = positions[i].Trim('|').Split('|');
                string[] pointTimes = times[i].Trim('|').Split('|');
                int count = Math.Min(points.Length, pointTimes.Length);
                bool[] inside = new bool[count];
                for (int k = 0; k < count; k++)
                {
                    string[] xy = points[k].Split(',');
                    if (xy.Length < 2)
                        continue;
                    double x = Convert.ToDouble(xy[0]);
                    double y = Convert.ToDouble(xy[1]);
                    inside[k] = x >= xmin && x <= xmax && y >= ymin && y <= ymax;
                }
                string stream = string.Empty;
                bool open = false;
                for (int k = 0; k < count; k++)
                {
                    if (inside[k] || (k > 0 && inside[k - 1]) || (k < count - 1 && inside[k + 1]))
                    {
                        stream += pointTimes[k] + "," + points[k] + "|";
                        open = true;
                    }
                    else if (open)
                    {
                        stream += "*";
                        open = false;
                    }
                }
                if (open)
                    stream += "*";
                if (stream.Length > 0)
                    streams.Add(stream);
            }
            return streams.ToArray();
        }

        /// <summary>
        /// 判定一个点(x,y)在两点确定的一条直线的左右侧 
        /// </summary>
        /// <param name="ptStart">直线上一点</param> 
        /// <param name="ptEnd">直线上另外一点</param> 
        /// <param name="ptTest">要测试的点</param> 
        /// <returns> 
        /// 如果 判定一个点(x,y)在两点确定的一条直线的左右侧 
        ///1:表示点在线的左边 
        ///0.则表示这这条线段上（包括起点和终点） 
        ///-1:在线的右边 
        /// </returns> 
        public static int PointAtLineLeftRight(Point ptStart, Point ptEnd, Point ptTest)
        {      
           // Both ends taken relative to the test point make the cross product below measure the
           // test point's side. For example, start (0,0), end (1,0), test (0.5,1) gives 1, meaning
           // left. The given points are left as they are.
           double startX = (double)ptStart.X - ptTest.X;
           double startY = (double)ptStart.Y - ptTest.Y;
           double endX = (double)ptEnd.X - ptTest.X;
           double endY = (double)ptEnd.Y - ptTest.Y;

            // Only the sign counts, so a tiny cross product (degrees, short segments) keeps its
            // side, and a large one (projected coordinates) cannot overflow.
            double cross = startX * endY - startY * endX; 
            if (0 == cross) 
                return 0; 
            else if (cross > 0) 
                return 1; 
            else if (cross < 0) 
                return -1; 
            else 
                return 0; 
        }

        /// <summary>
        /// 判定两条线段是否有交点
        /// </summary>
        /// <param name="ptLine1Start"></param>线段1的的起始点
        /// <param name="ptLine1End"></param>线段1的的结束点
        /// <param name="ptLine2Start"></param>线段2的的起始点
        /// <param name="ptLine2End"></param>线段2的的结束点
        /// <returns></returns>
        public static bool IsTwoLineIntersect(Point ptLine1Start,Point ptLine1End,Point ptLine2Start,Point ptLine2End)
        {
            //快速排斥实验: segments whose bounding boxes do not meet cannot intersect, which also
            //settles two segments on one line, where every side test below gives 0.
            if (Math.Max(ptLine1Start.X, ptLine1End.X) < Math.Min(ptLine2Start.X, ptLine2End.X) || Math.Max(ptLine2Start.X, ptLine2End.X) < Math.Min(ptLine1Start.X, ptLine1End.X) ||
                Math.Max(ptLine1Start.Y, ptLine1End.Y) < Math.Min(ptLine2Start.Y, ptLine2End.Y) || Math.Max(ptLine2Start.Y, ptLine2End.Y) < Math.Min(ptLine1Start.Y, ptLine1End.Y))
                return false;
            //跨立实验
            int line1StartSide = PointAtLineLeftRight(ptLine2Start, ptLine2End, ptLine1Start);
            int line1EndSide = PointAtLineLeftRight(ptLine2Start, ptLine2End, ptLine1End);
            // A product above zero means both endpoints lie strictly on one side. A zero means an
            // endpoint touches the line, and it counts as intersecting.
            if (line1StartSide * line1EndSide > 0)
            {
                return false;
            }
            else
            {
                int line2StartSide = PointAtLineLeftRight(ptLine1Start, ptLine1End, ptLine2Start);
                int line2EndSide = PointAtLineLeftRight(ptLine1Start, ptLine1End, ptLine2End);
                if (line2StartSide * line2EndSide > 0)
                {
                    return false;
                }
            }

            return true;
        }
    }
}

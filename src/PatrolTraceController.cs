/*
 * Loads one patrol worker's recorded positions for a time range from the patrol WCF service, draws
 * them on the map's patrolTraceLayer and patrolTimeLayer, and can replay them as a figure that
 * walks the points on Session.CanvasPatrolAnimation. TraceShow starts a chain of asynchronous
 * calls: the alarm request's completion asks for locations, and the location completion parses
 * them into TraceKeyValuePairByDate, draws them with ShowADynamicTrace and, in animation mode,
 * starts PlayPatrolAnimation. Map pans, zooms and rotations stop the replay, redraw, and restart
 * it from the leg that was playing, because screen positions depend on the extent. A rectangle
 * drawn on the map moves points into deletedPoints, which Rollback puts back and Commit sends to
 * the service. Several fields are static and so shared by every instance, and the static guid
 * decides whose handlers still act.
 */
using System;
using System.Linq;
using System.Text;
using System.Collections.Generic;
using System.Net;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Browser;
using System.Windows.Media;
using System.Windows.Threading;
using Zondy.MapGIS.CIVClient;
using Zondy.MapGIS.CIVClient.Geometry;
using Zondy.MapGIS.CIVClient.Symbols;
using C1.Silverlight;
using C1.Silverlight.Imaging;
using C1.Silverlight.DataGrid;
using System.Windows.Media.Animation;
using MapGISClientControl;
using SessionManage;
using PointCollection = Zondy.MapGIS.CIVClient.Geometry.PointCollection;
namespace K9PatrolManage
{
    /// <summary>
    /// 巡检员轨迹回放控制器
    /// </summary>
    public class PatrolTraceController
    {
        private static List<PointCollection> pointCollectionList = new List<PointCollection>();
        /// <summary>
        /// Points of the trace entry being replayed. PlayPatrolAnimation fills it only when it is
        /// empty and then drops points from its front to resume; storyboard_Completed clears it
        /// before the next entry and CloseHistorySpot replaces it. Being static, it is shared by
        /// every instance.
        /// </summary>
        private static PointCollection dypointCollection = new PointCollection();
        /// <summary>
        /// Being static, it is replaced only when the service returns a non-empty result and
        /// otherwise keeps what an earlier load stored.
        /// </summary>
        private static Dictionary<DateTime, DateTime> PatrolErrorDict = new Dictionary<DateTime, DateTime>(); //报警字典
        /// <summary>
        /// Set through GetTimeShowScale. At its initial 0, ShowTraceTimePoint never labels every
        /// point, because the scale value would have to be both positive and at most 0.
        /// </summary>
        private static double TimeShowScale = 0;
        private DateTime traceStartTime;
        private DateTime traceEndTime;
        private int userID;
        /// <summary>
        /// 当前轨迹回放标识
        /// </summary>
        public static string guid;
        /// <summary>
        /// Copy of guid taken at construction. Map handlers and storyboard_Completed act only while
        /// it still equals guid, so assigning a new guid silences older controllers.
        /// </summary>
        private string insideguid;
        private static string serviceUrl;
        /// <summary>
        /// Duration in milliseconds of the current leg, used as the image timer's interval.
        /// </summary>
        private long cost = 0;
        /// <summary>
        /// Milliseconds per leg: entry i covers the walk from point i to point i + 1 of
        /// dypointCollection, so it has one entry fewer than the points.
        /// </summary>
        private static long[] patrolTimeSpan;
        /// <summary>
        /// Direction suffix of the figure's image for each leg, from SwitchPatrolMenPicture,
        /// index-aligned with patrolTimeSpan.
        /// </summary>
        private string[] PicturePathArray;
        private Storyboard storyboard;
        private Map drawMap;
        public static ViewManager viewManager;
        public static Model.PatrolMenMod manInfo;
        /// <summary>
        /// Divisor of every leg duration in PlayPatrolAnimation: a value of 2 halves each leg's
        /// time.
        /// </summary>
        public static double AnimationRadio;
        /// <summary>
        /// Date key in TraceKeyValuePairByDate of the entry being replayed; the default value makes
        /// PlayPatrolAnimation start at the first key.
        /// </summary>
        private DateTime theDate;
        /// <summary>
        /// Created only by the constructor in animation mode; in any other mode it stays null,
        /// while the animation code places it on the canvas.
        /// </summary>
        private PatrolMen onTheWayMan = null; //巡检图标
        private PatrolServices.PatrolServiceClient patrolService;
        /// <summary>
        /// Rebuilt for each service record in patrolService_GetHisLoctionCompleted as
        /// '|'-terminated lists that stay index-aligned with tracePnt.
        /// </summary>
        private string traceTime = "";//轨迹时间点
        private string tracePnt = "";//坐标点

        /// <summary>
        /// Switches the figure's direction image at each leg boundary during a replay.
        /// </summary>
        private DispatcherTimer dispatcherTimer = new DispatcherTimer();
        /// <summary>
        /// Each inner key is a '|'-terminated list of times and its value the '|'-terminated list
        /// of "x,y" positions in the same order, so the nth time belongs to the nth position.
        /// </summary>
        private Dictionary<DateTime, Dictionary<string, string>> TraceKeyValuePairByDate =
            new Dictionary<DateTime, Dictionary<string, string>>(); //巡检轨迹以轨迹时间点为key,以轨迹位置点坐标为value

        /// <summary>
        /// -1 means nothing has played yet; PlayPatrolAnimation turns it into 0.
        /// </summary>
        private int traceIndex = -1;//当前播放轨迹索引
        /// <summary>
        /// Leg found by drawMap_ExtentChanging, so a restart after a pan resumes from the start of
        /// that leg.
        /// </summary>
        private int currentPointIndex = 0;//当前播放轨迹线点索引
        /// <summary>
        /// Time dictionary of the last segment that ShowADynamicTrace drew.
        /// </summary>
        private Dictionary<string, DateTime> traces = null;
        private bool isDelete = false;
        /// <summary>
        /// Points removed by rectangle selections and not yet committed or rolled back; each keeps
        /// its outer date key so Rollback can find where it belongs.
        /// </summary>
        private List<PatrolServices.TracePoint> deletedPoints = new List<PatrolServices.TracePoint>();
        /// <summary>
        /// Must hold an absolute URI before TraceShow runs, since OpenService passes it to the Uri
        /// constructor, which throws on null or on a relative string.
        /// </summary>
        public static string ServiceUrl
        {
            get { return serviceUrl; }
            set { serviceUrl = value; }
        }
        private static PatrolTraceController instance;

        public static PatrolTraceController Instance
        {
            get { return PatrolTraceController.instance; }
            set { PatrolTraceController.instance = value; }
        }

        /// <summary>
        /// Index into PicturePathArray of the image now shown; PlayPatrolAnimation resets it to 0
        /// for each entry.
        /// </summary>
        private int count = 0;
        /// <summary>
        /// 巡检任务信息构造函数：用来描述某个巡检人员某段时间的巡检轨迹
        /// </summary>
        /// <param name="traceStartTime">开始时间</param>
        /// <param name="traceEndTime">结束时间</param>
        /// <param name="userID">巡检员</param>
        /// <param name="drawMap">绘制地图</param>
        public PatrolTraceController(DateTime traceStartTime, DateTime traceEndTime, int userID, Map drawMap)
        {
            // Only stores the query and map; nothing is requested until TraceShow.
            this.traceStartTime = traceStartTime;
            this.traceEndTime = traceEndTime;
            this.userID = userID;
            this.drawMap = drawMap;
            // When guid is null or empty, insideguid stays null, so the handlers' insideguid ==
            // guid check holds only while guid is null.
            if (!string.IsNullOrEmpty(guid))
                insideguid = guid;

            // The figure is built only for animation mode, so a controller made in another mode
            // cannot replay.
            if (Session.PatrolTraceCleared == TraceForm.animationTrace)
                onTheWayMan = new PatrolMen(viewManager, drawMap, manInfo, false, true);
        }

        #region 轨迹
        /// <summary>
        /// 初始化地图事件值
        /// </summary>
        private void InitialValues()
        {
            // Each call adds another subscription and nothing here removes them, so calling
            // TraceShow twice on one instance makes each map change redraw twice.
            this.drawMap.ExtentChanging += new EventHandler<ExtentEventArgs>(drawMap_ExtentChanging);
            this.drawMap.ExtentChanged += new EventHandler<ExtentEventArgs>(drawMap_ExtentChanged);
            this.drawMap.RotationChanged += new Map.RotationChangedEventHandler(drawMap_RotationChanged);
        }
        /// <summary>
        /// 地图旋转更改事件
        /// </summary>
        private void drawMap_RotationChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Redraws after a rotation. In normal mode only the static trace is drawn; in
            // animation mode, while the replay has not finished, it also restarts from theDate,
            // traceIndex and currentPointIndex.
            ClearHistorySpot();
            if (insideguid == guid)
            {
                if (Session.PatrolTraceCleared == TraceForm.normalTrace)
                {
                    ShowADynamicTrace();
                }
                else if (!Session.AnimatedPatrolCleared && storyboard != null && storyboard.Children != null)
                {
                    ShowADynamicTrace();
                    PlayPatrolAnimation(theDate, traceIndex, currentPointIndex);
                }
            }
        }
        /// <summary>
        /// 地图范围被改变事件
        /// </summary>
        private void drawMap_ExtentChanged(object sender, ExtentEventArgs e)
        {
            // Also called directly with null arguments by DrawObject_DrawComplete and Rollback to
            // redraw after the data changes; neither argument is read.
            ClearHistorySpot();
            if (insideguid == guid)
            {
                // Once the replay ends, storyboard_Completed sets AnimatedPatrolCleared and resets
                // PatrolTraceCleared, so later map changes only clear the layers.
                if (Session.PatrolTraceCleared == TraceForm.normalTrace)
                {
                    ShowADynamicTrace();
                }
                else if (!Session.AnimatedPatrolCleared && storyboard != null && storyboard.Children != null)
                {
                    ShowADynamicTrace();
                    PlayPatrolAnimation(theDate, traceIndex, currentPointIndex);
                }
            }
        }
        /// <summary>
        /// 地图范围更改事件
        /// </summary>
        private void drawMap_ExtentChanging(object sender, ExtentEventArgs e)
        {
            // Freezes the replay before the extent moves: notes the leg being played, stops the
            // storyboard and image timer, and takes the figure off the canvas, since its screen
            // positions no longer fit the new extent.
            if (storyboard != null && storyboard.Children != null)
            {
                TimeSpan t = storyboard.GetCurrentTime();
                long currentTimeInMilliSecond = Convert.ToInt64(t.TotalMilliseconds);
                long tempTotalDurationInMilliSeconds = 0;
                // Walks the leg spans to find the leg being played at the current storyboard time.
                // Example: spans 2000, 3000, 1000 and time 2500 ms give index 1. At exactly 2000
                // both legs 0 and 1 match, and the later one wins. Every leg is tested, the last
                // one too, and a time past them all stays on the last leg.
                currentPointIndex = patrolTimeSpan.Length - 1;
                for (int i = 0; i < patrolTimeSpan.Length; i++)
                {
                    if (currentTimeInMilliSecond >= tempTotalDurationInMilliSeconds && currentTimeInMilliSecond <= tempTotalDurationInMilliSeconds + patrolTimeSpan[i])
                        currentPointIndex = i;
                    tempTotalDurationInMilliSeconds += patrolTimeSpan[i];
                }
                // Stopping returns the figure to its base position; drawMap_ExtentChanged rebuilds
                // the animation with new screen positions.
                storyboard.Stop();
                // Errors while stopping the timer are ignored so the figure is still removed.
                try
                {
                    dispatcherTimer.Stop();
                    dispatcherTimer.Tick -= dispatcherTimer_Tick;
                }
                catch
                {
                    ;
                }
                Session.CanvasPatrolAnimation.Children.Remove(onTheWayMan);
            }
        }
        /// <summary>
        /// 显示巡检轨迹和动画
        /// </summary>
        public void TraceShow()
        {
            // Order matters: old graphics and any running replay are cleared, the old data and
            // point set are emptied, map events are hooked, a client is made, and the alarm
            // request starts the asynchronous chain that ends in drawing.
            this.ClearHistorySpot();
            this.CloseHistorySpot();
            this.InitialValues();
            this.OpenService();
            this.GetErrorTime();
        }
        /// <summary>
        /// 打开服务
        /// </summary>
        private void OpenService()
        {
            // A new client is made on each TraceShow, so the completion handlers added below are
            // attached once per client.
            this.patrolService =
             WcfServiceClientFactory<PatrolServices.PatrolServiceClient, PatrolServices.IPatrolService>.
                CreateServiceClient(new Uri(ServiceUrl));
            this.patrolService.CommitTraceDeleteCompleted += ((s, e) =>
            {
                // A call that failed shows the failure; its points stay for Rollback.
                if (e.Error == null && e.Result == PatrolServices.ErrorMsg.Success)
                {
                    this.deletedPoints.Clear();
                    C1MessageBox.Show("删除成功！");
                }
                else
                    C1MessageBox.Show("删除失败！");
            });
        }
        /// <summary>
        /// 获取时间报警信息
        /// </summary>
        private void GetErrorTime()
        {
            // Its completion handler starts GetTraceString, so the alarm data is in place before
            // the locations are requested.
            this.patrolService.GetHisErrorAsync(userID, traceStartTime, traceEndTime);
            this.patrolService.GetHisErrorCompleted +=
                new EventHandler<PatrolServices.GetHisErrorCompletedEventArgs>(patrolService_GetHisErrorCompleted);
        }
        /// <summary>
        /// A failed call, whose Result throws, is ignored, and the location request goes ahead
        /// either way.
        /// </summary>
        private void patrolService_GetHisErrorCompleted(object sender, PatrolServices.GetHisErrorCompletedEventArgs e)
        {
            try
            {
                if (e.Result != null && e.Result.Count > 0)
                {
                    PatrolErrorDict = e.Result;
                }
            }
            catch { }
            //获取巡检轨迹信息
            GetTraceString();
        }
        /// <summary>
        /// 获取巡检轨迹数据资料表中的信息
        /// </summary>
        private void GetTraceString()
        {
            // The current trace mode is sent to the service as its integer value.
            int traceCleared = Convert.ToInt32(Session.PatrolTraceCleared);
            this.patrolService.GetHisLoctionAsync(userID, traceStartTime, traceEndTime, traceCleared);
            this.patrolService.GetHisLoctionCompleted +=
                new EventHandler<PatrolServices.GetHisLoctionCompletedEventArgs>(patrolService_GetHisLoctionCompleted);
        }
        /// <summary>
        /// Each record value is a list of "time,x,y" entries separated by '|' with one trailing
        /// character. Example "t1,1,2|t2,3,4|": the last character is cut, the split gives two
        /// entries, each is cut at its first comma, and the record yields times "t1|t2|"
        /// (reformatted by DateTime.ToString) and positions "1,2|3,4|".
        /// </summary>
        private void patrolService_GetHisLoctionCompleted(object sender, PatrolServices.GetHisLoctionCompletedEventArgs e)
        {
            try
            {
                if (e.Result != null && e.Result.Count > 0)
                {
                    // The old data is replaced only when the service returned records; an empty
                    // result leaves it as it was and shows a message.
                    TraceKeyValuePairByDate = new Dictionary<DateTime, Dictionary<string, string>>();
                    foreach (KeyValuePair<DateTime, string> pair in e.Result)
                    {
                        string recordStr = pair.Value;
                        // Blank records are skipped before the trailing character is cut.
                        if (recordStr.Trim().Length <= 0)
                            continue;

                        string[] timePointArray = recordStr.Substring(0, recordStr.Length - 1).Split('|');
                        traceTime = "";
                        tracePnt = "";
                        DateTime theDate = pair.Key;
                        int i;
                        for (i = 0; i < timePointArray.Length; i++)
                        {
                            // An entry without a comma gives -1 here, the Substring throws, and
                            // the outer catch reports the failure for the whole load.
                            int j = timePointArray[i].IndexOf(",");
                            DateTime time = Convert.ToDateTime(timePointArray[i].Substring(0, j));

                            // Only the position extraction is guarded; an entry that fails here is
                            // dropped from both lists, keeping them aligned.
                            try
                            {
                                string position = timePointArray[i].Substring(j + 1, timePointArray[i].Length - j - 1);
                                traceTime += time.ToString() + "|";
                                tracePnt += position + "|";
                            }
                            catch
                            {
                                ;
                            }
                        }
                        // A second record with the same date and the very same time list is
                        // ignored.
                        if (!TraceKeyValuePairByDate.ContainsKey(theDate))
                        {
                            Dictionary<string, string> dict = new Dictionary<string, string>();
                            dict.Add(traceTime, tracePnt);
                            TraceKeyValuePairByDate.Add(theDate, dict);
                        }
                        else
                        {
                            if (!TraceKeyValuePairByDate[theDate].ContainsKey(traceTime))
                                TraceKeyValuePairByDate[theDate].Add(traceTime, tracePnt);
                        }
                    }
                    // The static trace is always drawn; the replay starts only in animation mode.
                    this.ShowADynamicTrace();
                    if (Session.PatrolTraceCleared == TraceForm.animationTrace)
                        ShowDynamicTrace();
                }
                else
                {
                    C1.Silverlight.C1MessageBox.Show("此段时间无巡检员轨迹信息!");
                }
            }
            catch
            {
                // Any parse, drawing or replay error during the load ends up here.
                C1.Silverlight.C1MessageBox.Show("巡检员轨迹信息获取失败,请检查服务配置是否有误!");
            }
        }
        /// <summary>
        /// 绘制巡检动态轨迹
        /// </summary>
        private void ShowADynamicTrace()
        {
            // Merges entries by calendar day, asks PatrolTraceOpr.SplitStr to cut each day's
            // positions against the map's initial extent, and draws every returned segment as
            // lines with time labels, in one color per day.
            if (TraceKeyValuePairByDate != null && TraceKeyValuePairByDate.Count > 0)
            {
                //取合并一天轨迹
                Dictionary<DateTime, Dictionary<string, string>> TraceKeyValuePairByDate_New =
             new Dictionary<DateTime, Dictionary<string, string>>();
                foreach (var item in TraceKeyValuePairByDate)
                {
                    // Formatting and parsing back drops the time of day, so records from the same
                    // day share one key.
                    DateTime day = Convert.ToDateTime(item.Key.ToShortDateString());
                    if (!TraceKeyValuePairByDate_New.Keys.Contains(day))
                    {
                        Dictionary<string, string> traceTable = new Dictionary<string, string>();
                        foreach (var traceValue in item.Value)
                        {
                            traceTable.Add(traceValue.Key, traceValue.Value);
                        }
                        TraceKeyValuePairByDate_New.Add(day, traceTable);
                    }
                    else
                    {
                        foreach (var traceValue in item.Value)
                        {
                            // Two records of the same day with identical time lists would make
                            // this Add throw, which patrolService_GetHisLoctionCompleted reports
                            // as a load failure.
                            TraceKeyValuePairByDate_New[day].Add(traceValue.Key, traceValue.Value);
                        }
                    }
                }
                //颜色取值
                List<Color> traceColorList = GetTraceColors(TraceKeyValuePairByDate_New.Count);
                int iCount = 0;
                for (int n = 0; n < TraceKeyValuePairByDate_New.Count; n++)
                {
                    KeyValuePair<DateTime, Dictionary<string, string>> traceAllDay =
                     TraceKeyValuePairByDate_New.ElementAt(n);
                    string[] allTimesStr = new string[traceAllDay.Value.Count];
                    string[] allPositionsStr = new string[traceAllDay.Value.Count];
                    for (int x = 0; x < traceAllDay.Value.Count; x++)
                    {
                        KeyValuePair<string, string> traceA = traceAllDay.Value.ElementAt(x);
                        allTimesStr[x] = traceA.Key;
                        allPositionsStr[x] = traceA.Value;
                    }
                    // Each returned string is read below as '*'-separated segments of
                    // '|'-terminated "time,x,y" entries; a day with no strings is skipped.
                    string[] streams_New = PatrolTraceOpr.SplitStr(allPositionsStr, allTimesStr, drawMap.initalExtent.XMin,
                        drawMap.initalExtent.XMax,
                        drawMap.initalExtent.YMin,
                        drawMap.initalExtent.YMax);
                    if (streams_New.Length == 0)
                        continue;

                    //将左右图框内的轨迹线提取画出
                    MapPoint ptTemp = null;
                    DateTime timeTemp = DateTime.Now;
                    for (int i = 0; i < streams_New.Length; i++)
                    {
                        // Trimming the outer '*' avoids empty first and last segments; any empty
                        // ones left are skipped below.
                        string[] pointTimeCollection = streams_New[i].Trim('*').Split('*');
                        for (int j = 0; j < pointTimeCollection.Length; j++)
                        {
                            var pk = new KeyValuePairClass();
                            string points = pointTimeCollection[j];
                            if (points.Length <= 0)
                                continue;
                            string[] record_Str = points.Substring(0, points.Length - 1).Split('|');
                            // Keyed by "x,y", so a position visited twice keeps its first time and
                            // is drawn once.
                            Dictionary<string, DateTime> timePointDictionary = new Dictionary<string, DateTime>();
                            for (int k = 0; k <= record_Str.Length - 1; k++)
                            {
                                DateTime tempT = Convert.ToDateTime(record_Str[k].Split(',')[0]);
                                if (!timePointDictionary.ContainsKey(MapPointToString(new MapPoint(Convert.ToDouble(record_Str[k].Split(',')[1]), Convert.ToDouble(record_Str[k].Split(',')[2])))))
                                    timePointDictionary.Add(
                                      MapPointToString(new MapPoint(Convert.ToDouble(record_Str[k].Split(',')[1]), Convert.ToDouble(record_Str[k].Split(',')[2]))), tempT);
                                // Only the first entry of the first segment of a string starts the
                                // yellow link.
                                if (ptTemp != null && k == 0 && j == 0)
                                {
                                    MapPoint endPoint = new MapPoint(Convert.ToDouble(record_Str[k].Split(',')[1]), Convert.ToDouble(record_Str[k].Split(',')[2]));
                                    Polyline trace = new Polyline();
                                    trace.Paths.Add(new PointCollection { ptTemp, endPoint });
                                    CartographicLineSymbol sls = new CartographicLineSymbol();
                                    sls.Width = 3d;
                                    sls.Color = new SolidColorBrush(Colors.Yellow);
                                    Graphic traceLine = new Graphic
                                    {
                                        Symbol = sls,
                                        Geometry = trace
                                    };
                                    (drawMap.Layers["patrolTraceLayer"] as GraphicsLayer).Graphics.Add(traceLine);
                                }
                                // The last entry of the last segment becomes the start of the next
                                // string's link.
                                if (k == record_Str.Length - 1 && j == pointTimeCollection.Length - 1)
                                {
                                    ptTemp = new MapPoint(Convert.ToDouble(record_Str[k].Split(',')[1]), Convert.ToDouble(record_Str[k].Split(',')[2]));
                                    timeTemp = Convert.ToDateTime(record_Str[k].Split(',')[0]);
                                }
                            }
                            pk.points = new List<MapPoint>();
                            // PKey turns each "x,y" key back into a MapPoint in pk.points, in the
                            // dictionary's key order.
                            timePointDictionary.Keys.ToList().ForEach(pk.PKey);
                            Polyline polylineStream = new Polyline();
                            // Consecutive points become separate two-point paths: three points
                            // give [p0,p1] and [p1,p2]; a single point gives no path.
                            for (int i1 = 0; i1 < timePointDictionary.Count; i1++)
                            {
                                if (i1 > 0)
                                {
                                    PointCollection pathPoints =
                                           new PointCollection { pk.points[i1 - 1], pk.points[i1] };
                                    polylineStream.Paths.Add(pathPoints);
                                }
                            }
                            CartographicLineSymbol sls1 = new CartographicLineSymbol();
                            sls1.Width = 3d;
                            //巡检轨迹线颜色
                            sls1.Color = new SolidColorBrush(traceColorList[n % traceColorList.Count]);
                            Graphic polylineGraphic = new Graphic
                            {
                                Symbol = sls1,
                                Geometry = polylineStream
                            };
                            (drawMap.Layers["patrolTraceLayer"] as GraphicsLayer).Graphics.Add(polylineGraphic);

                            // A one-point segment draws no line, so a black mark shows where it
                            // is.
                            if (timePointDictionary.Count == 1)
                            {
                                Graphic oneTimeTemp = new Graphic
                                {
                                    Symbol = new SimpleFillSymbol { Fill = new SolidColorBrush(Colors.Black) },
                                    Geometry = pk.points[0]
                                };
                                (drawMap.Layers["patrolTraceLayer"] as GraphicsLayer).Graphics.Add(oneTimeTemp);
                            }
                            // traces keeps only the last segment drawn.
                            traces = timePointDictionary;
                            ShowTraceTimePoint(timePointDictionary);
                        }
                    }
                    iCount++;
                }
            }
        }

        /// <summary>
        /// Rebuilds the trace data without the points inside the drawn shape's extent, bounds
        /// included, keeping each removed point in deletedPoints with its date key, position and
        /// time. The data is replaced and redrawn only when at least one point was inside; an entry
        /// that loses every point stays with an empty key.
        /// </summary>
        public void DrawObject_DrawComplete(object sender, DrawEventArgs e)
        {
            Dictionary<DateTime, Dictionary<string, string>> postDeleteDict = new Dictionary<DateTime, Dictionary<string, string>>();
            Envelope selectRect = e.Geometry.Extent;
            bool hasDeletedPoint = false;
            for (int i = 0; i < TraceKeyValuePairByDate.Count; i++)
            {
                KeyValuePair<DateTime, Dictionary<string, string>> traceDay = TraceKeyValuePairByDate.ElementAt(i);
                DateTime day = traceDay.Key;
                Dictionary<string, string> postDeleteDictInLoop = new Dictionary<string, string>();
                for (int j = 0; j < traceDay.Value.Count; j++)
                {
                    KeyValuePair<string, string> traceValue = traceDay.Value.ElementAt(j);
                    string key = traceValue.Key;
                    string value = traceValue.Value;

                    // Trimming before the split keeps the nth time aligned with the nth position.
                    List<string> timeList = key.Trim('|').Split('|').ToList();
                    List<string> positionList = value.Trim('|').Split('|').ToList();
                    PatrolServices.TracePoint deletedPoint = null;
                    for (int k = 0; k < positionList.Count; k++)
                    {
                        MapPoint currentPoint = StringToMapPoint(positionList[k]);
                        if (currentPoint.X >= selectRect.XMin && currentPoint.X <= selectRect.XMax &&
                            currentPoint.Y >= selectRect.YMin && currentPoint.Y <= selectRect.YMax)
                        {
                            deletedPoint = new PatrolServices.TracePoint
                            {
                                TraceTime = day,
                                Position = positionList[k],
                                Time = Convert.ToDateTime(timeList[k]),
                            };
                            // Removing "time|" and "x,y|" keeps the key and value in the same
                            // '|'-terminated form the other methods parse.
                            key = key.Replace(timeList[k] + "|", "");
                            value = value.Replace(positionList[k] + "|", "");
                            hasDeletedPoint = true;
                            this.deletedPoints.Add(deletedPoint);
                        }
                    }

                    postDeleteDictInLoop.Add(key, value);
                }
                postDeleteDict.Add(day, postDeleteDictInLoop);
            }
            if (hasDeletedPoint)
            {
                TraceKeyValuePairByDate = postDeleteDict;
                this.drawMap_ExtentChanged(null, null);
            }
        }

        /// <summary>
        /// For each entry, deleted points with the same date key are merged back, a time already
        /// present taking the deleted point's position, then the entry is rebuilt in time order.
        /// deletedPoints is emptied afterwards, so a later Commit has nothing to send.
        /// </summary>
        public void Rollback()
        {
            if (deletedPoints.Count == 0)
            {
                C1MessageBox.Show("没有删除任何点！");
                return;
            }
            if (MessageBox.Show("确认撤销删除？") == MessageBoxResult.OK)
            {
                Dictionary<DateTime, Dictionary<string, string>> dict = new Dictionary<DateTime, Dictionary<string, string>>();
                foreach (KeyValuePair<DateTime, Dictionary<string, string>> pair in TraceKeyValuePairByDate)
                {
                    DateTime traceTime = pair.Key;
                    Dictionary<string, string> dictionaryInLoop = new Dictionary<string, string>();

                    foreach (KeyValuePair<string, string> traceValue in pair.Value)
                    {
                        string key = traceValue.Key;
                        string value = traceValue.Value;

                        List<DateTime> times = new List<DateTime>();
                        // An entry whose points were all deleted has an empty key and no times.
                        key.Trim('|').Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries).ToList().ForEach(k => times.Add(Convert.ToDateTime(k)));
                        List<string> positions = value.Trim('|').Split('|').ToList();
                        Dictionary<DateTime, string> timePositions = new Dictionary<DateTime, string>();
                        // Times and positions are index-aligned; a repeated time keeps its last
                        // position.
                        for (int i = 0; i < times.Count; i++)
                        {
                            if (!timePositions.ContainsKey(times[i]))
                                timePositions.Add(times[i], positions[i]);
                            else
                                timePositions[times[i]] = positions[i];
                        }

                        deletedPoints.Where(p => p.TraceTime == traceTime).ToList().ForEach(
                            p =>
                            {
                                if (!timePositions.ContainsKey(p.Time))
                                {
                                    times.Add(p.Time);
                                    timePositions.Add(p.Time, p.Position);
                                }
                                else
                                    timePositions[p.Time] = p.Position;
                            });//按顺序删除后的内存值添加回去

                        // Sorting puts restored points back in time order, which is the order the
                        // replay walks.
                        times.Sort();
                        StringBuilder allTime = new StringBuilder();
                        StringBuilder allPosition = new StringBuilder();
                        foreach (DateTime time in times)
                        {
                            // DateTime.ToString here gives the same format
                            // patrolService_GetHisLoctionCompleted wrote, so the key parses again
                            // later.
                            allTime.Append(time + "|");
                            allPosition.Append(timePositions[time] + "|");
                        }

                        dictionaryInLoop.Add(allTime.ToString(), allPosition.ToString());
                    }

                    dict.Add(traceTime, dictionaryInLoop);
                }
                TraceKeyValuePairByDate = dict;
                deletedPoints.Clear();
                this.drawMap_ExtentChanged(null, null);
            }
        }

        /// <summary>
        /// Sends deletedPoints to the service; the completion handler set in OpenService empties
        /// the list only on success, so after a failure Rollback can still restore the points.
        /// </summary>
        public void Commit()
        {
            if (deletedPoints.Count == 0)
                C1MessageBox.Show("没有删除任何点！");
            else
            {
                if (MessageBox.Show("确认提交至数据库？") == MessageBoxResult.OK)
                {
                    this.patrolService.CommitTraceDeleteAsync(userID, deletedPoints);
                }
            }
        }

        void drawMap_MouseClick(object sender, Map.MouseEventArgs e)
        {
            if (isDelete)
            {
            }
        }
        #endregion
        #region 历史轨迹动画设置
        /// <summary>
        /// Static, so the threshold applies to every instance; it takes effect at the next redraw.
        /// </summary>
        public static void GetTimeShowScale(double scale)
        {
            TimeShowScale = scale;
        }
        /// <summary>
        /// 显示轨迹时间点
        /// </summary>
        /// <param name="PatrolTimeDict">时间点坐标和时间构成的字典对象</param>
        private void ShowTraceTimePoint(Dictionary<string, DateTime> PatrolTimeDict)
        {
            // When the scale bar value is positive and at most TimeShowScale, every point gets a
            // magenta time label; otherwise only the first gets a purple label and the last a red
            // one. First and Last need a non-empty dictionary.
            if (MapGISClientControl.BaseToolBar.BaseScaleBar.ScaleValue <= TimeShowScale && MapGISClientControl.BaseToolBar.BaseScaleBar.ScaleValue > 0)
            {
                foreach (KeyValuePair<string, DateTime> pointTime in PatrolTimeDict)
                {
                    PaintTimeTips(pointTime, Colors.Magenta);
                }
            }
            else
            {
                //开始轨迹时间点
                KeyValuePair<string, DateTime> startPointTime = PatrolTimeDict.First();
                PaintTimeTips(startPointTime, Colors.Purple);
                //结束轨迹时间点
                KeyValuePair<string, DateTime> endPointTime = PatrolTimeDict.Last();
                PaintTimeTips(endPointTime, Colors.Red);
            }
        }
        /// <summary>
        /// 绘制轨迹时间点
        /// </summary>
        /// <param name="pair">给定时间点坐标和时间</param>
        private void PaintTimeTips(KeyValuePair<string, DateTime> pair, Color color)
        {
            // The color picks the label text: magenta shows only the short time, any other color
            // the full date and time. A marker of the same color is added at the point as well.
            MapPoint currentpt = StringToMapPoint(pair.Key);
            DateTime value = pair.Value;
            TextSymbol ts = new TextSymbol();
            //轨迹缩放时将时分秒显示出来
            if (color == Colors.Magenta)
            {
                ts = new TextSymbol()
                {
                    FontFamily = new System.Windows.Media.FontFamily("Verdana"),
                    Foreground = new SolidColorBrush(color),
                    FontSize = 10d,
                    Text = "  " + value.ToShortTimeString(),
                };
            }
            else
            {
                //具体到年月日显示
                ts = new TextSymbol()
                {
                    FontFamily = new System.Windows.Media.FontFamily("Verdana"),
                    Foreground = new SolidColorBrush(color),
                    FontSize = 10d,
                    Text = "  " + value,
                };
            }
            //轨迹起点属性
            var graphic = new Graphic()
            {
                Geometry = currentpt,
                Symbol = ts,
            };
            (drawMap.Layers["patrolTimeLayer"] as GraphicsLayer).Graphics.Add(graphic);
            SimpleMarkerSymbol spt = new SimpleMarkerSymbol();
            spt.Color = new SolidColorBrush(color);
            graphic = new Graphic()
            {
                Geometry = currentpt,
                Symbol = spt,
            };
            (drawMap.Layers["patrolTimeLayer"] as GraphicsLayer).Graphics.Add(graphic);
        }
        /// <summary>
        /// 显示动态巡检动画：面板特效形式
        /// </summary>
        private void ShowDynamicTrace()
        {
            // On a fresh load theDate, traceIndex and currentPointIndex hold their defaults, so
            // the replay starts at the first entry of the first date from its first point.
            PlayPatrolAnimation(theDate, traceIndex, currentPointIndex);
        }
        /// <summary>
        /// 动态巡检动画播放
        /// </summary>
        private void PlayPatrolAnimation(DateTime theDate1, int traceIndex1, int beginPiontIndex)
        {
            // Builds a Storyboard that moves the figure through the entry's points, one leg per
            // pair of points, and starts a timer that swaps the figure's direction image at each
            // leg boundary.
            KeyValuePair<string, string> traceDetail = default(KeyValuePair<string, string>);
            // The checks read the parameters but write the fields; callers pass the fields
            // themselves, so the fields are what matter.
            if (theDate1 == default(DateTime))
                theDate = TraceKeyValuePairByDate.ElementAt(0).Key;
            if (traceIndex1 == -1)
                traceIndex = 0;
            traceDetail = TraceKeyValuePairByDate[theDate].ElementAt(traceIndex);
            string traceTime = traceDetail.Key;
            string traceStr = traceDetail.Value;
            // Values end with '|', so the split ends with an empty element that the loop skips:
            // "1,2|3,4|" gives two points.
            string[] tracesStr = traceStr.Split('|');
            // Filled only when empty, so a restart after a pan reuses the points left from the
            // earlier run.
            if (dypointCollection == null || dypointCollection.Count <= 0)
            {
                for (int i = 0; i < tracesStr.Length - 1; i++)
                {
                    double x = Convert.ToDouble(tracesStr[i].Split(',')[0]);
                    double y = Convert.ToDouble(tracesStr[i].Split(',')[1]);
                    dypointCollection.Add(new MapPoint(x, y));
                }
            }
            //去掉点集上一次播放完之后存留在点集合中的点
            for (int k = 0; k < beginPiontIndex; k++)
            {
                dypointCollection.RemoveAt(0);
            }
            //去掉为空集合的对象
            if (dypointCollection.Count <= 0)
                return;
            // A single point is walked as one zero-length leg, so the figure stands there for that
            // leg and the replay goes on.
            if (dypointCollection.Count == 1)
                dypointCollection.Add(dypointCollection[0]);
            // Restarts the image cycle and drops the previous storyboard and canvas content.
            count = 0;
            Session.CanvasPatrolAnimation.Children.Clear();
            storyboard = null;
            storyboard = new Storyboard();

            Point[] ppntArr = new Point[dypointCollection.Count];
            double[] twoPntDisList = new double[dypointCollection.Count - 1];
            patrolTimeSpan = new long[dypointCollection.Count - 1];
            for (int i = 0; i < ppntArr.Count(); i++)
            {
                // Screen positions depend on the current extent, which is why map changes rebuild
                // the animation.
                ppntArr[i] = drawMap.MapToScreen(dypointCollection[i]);
                if (i + 1 < ppntArr.Count())
                {
                    twoPntDisList[i] = Math.Sqrt(Math.Pow(dypointCollection[i + 1].X - dypointCollection[i].X, 2)
                        + Math.Pow(dypointCollection[i + 1].Y - dypointCollection[i].Y, 2));
                    // Leg time in ms = (distance / 10 rounded by Convert, + 1) * 1000 /
                    // AnimationRadio. Example: distance 25 gives 2.5, rounded to even 2, plus 1 is
                    // 3, times 1000 is 3000, and with AnimationRadio 2 the leg lasts 1500 ms; a
                    // zero-length leg gets 1000 / AnimationRadio.
                    patrolTimeSpan[i] = Convert.ToInt64((Convert.ToInt64(twoPntDisList[i] / 10) + 1) * 1000 / AnimationRadio);
                }
            }

            //动画作用对象头像
            Session.CanvasPatrolAnimation.Children.Add(onTheWayMan);
            // Places the figure so the bottom centre of its panel sits on the first point.
            Canvas.SetLeft(onTheWayMan, ppntArr[0].X - onTheWayMan.ToolsPanel.Width / 2);
            Canvas.SetTop(onTheWayMan, ppntArr[0].Y - onTheWayMan.ToolsPanel.Height);
            //头像移动路径的X动画时间轴
            DoubleAnimationUsingKeyFrames animationX = new DoubleAnimationUsingKeyFrames();
            // Both axes run for the sum of all legs so they stay in step.
            long totalMilliseconds = totaltime(patrolTimeSpan);
            animationX.Duration = new Duration(TimeSpan.FromMilliseconds(totalMilliseconds));
            Storyboard.SetTarget(animationX, onTheWayMan);
            Storyboard.SetTargetProperty(animationX, new PropertyPath("(Canvas.Left)")); //获取或设置所影响范围
            //头像移动路径的Y动画时间轴
            DoubleAnimationUsingKeyFrames animationY = new DoubleAnimationUsingKeyFrames();
            animationY.Duration = new Duration(TimeSpan.FromMilliseconds(totalMilliseconds));
            Storyboard.SetTarget(animationY, onTheWayMan);
            Storyboard.SetTargetProperty(animationY, new PropertyPath("(Canvas.Top)"));

            //巡检员头像图片数量
            PicturePathArray = new string[ppntArr.Count() - 1];
            long totalDuration = 0;
            for (int i = 0; i < ppntArr.Count(); i++)
            {
                //设置头像关键帧的时间间隔
                totalDuration = i > 0 ? totalDuration + patrolTimeSpan[i - 1] : 0;
                LinearDoubleKeyFrame keyFrameX = new LinearDoubleKeyFrame();
                keyFrameX.Value = i == 0 ? Canvas.GetLeft(onTheWayMan) : ppntArr[i].X - onTheWayMan.ToolsPanel.Width / 2;
                keyFrameX.KeyTime = KeyTime.FromTimeSpan(TimeSpan.FromMilliseconds(totalDuration));
                animationX.KeyFrames.Add(keyFrameX);

                LinearDoubleKeyFrame keyFrameY = new LinearDoubleKeyFrame();
                keyFrameY.Value = i == 0 ? Canvas.GetTop(onTheWayMan) : ppntArr[i].Y - onTheWayMan.ToolsPanel.Height;
                keyFrameY.KeyTime = KeyTime.FromTimeSpan(TimeSpan.FromMilliseconds(totalDuration));
                animationY.KeyFrames.Add(keyFrameY);
                //根据两个点坐标获取动态图头像图标
                if (i + 1 < ppntArr.Count())
                    PicturePathArray[i] = SwitchPatrolMenPicture(ppntArr[i], ppntArr[i + 1]);
            }
            //将动画追加到 Storyboard.  
            storyboard.Children.Add(animationX);
            storyboard.Children.Add(animationY);
            //开始动画  
            storyboard.Begin();
            // Each call makes a new storyboard, so this handler is attached once per storyboard.
            storyboard.Completed += new EventHandler(storyboard_Completed);
            C1GifImage gifImage = new C1GifImage();
            // The first leg's image is shown at once; the timer shows the later ones.
            gifImage.UriSource = new Uri("/K9PatrolManage;component/PatrolSpirit/zyxxy" + PicturePathArray[0] + ".gif", UriKind.Relative);
            onTheWayMan._image.Source = gifImage;
            //时间间隔取值
            cost = patrolTimeSpan[0];
            // Removing the handler first keeps a single subscription across repeated calls.
            dispatcherTimer.Tick -= dispatcherTimer_Tick;
            dispatcherTimer.Tick += new EventHandler(dispatcherTimer_Tick);
            dispatcherTimer.Interval = TimeSpan.FromMilliseconds(cost);
            dispatcherTimer.Start();
        }
        /// <summary>
        /// 巡检轨迹结束时触发的事件
        /// </summary>
        void storyboard_Completed(object sender, EventArgs e)
        {
            // Advances to the next entry of the same date, or to the first entry of the next date
            // (PlayPatrolAnimation turns traceIndex -1 into 0). Only after the last entry of the
            // last date does playback end and reset the session flags. A replay that the user
            // closed, or that a newer trace replaced, goes no further.
            if (insideguid != guid || Session.AnimatedPatrolCleared)
                return;
            // True unless the entry just played is the last entry of the last date.
            if (theDate != TraceKeyValuePairByDate.Last().Key || traceIndex != TraceKeyValuePairByDate.Last().Value.Count - 1)
            {
                if (traceIndex == TraceKeyValuePairByDate[theDate].Count - 1)
                {
                    // Moves to the next date; -1 makes PlayPatrolAnimation start at its first
                    // entry.
                    theDate = TraceKeyValuePairByDate.Keys.ToList()[TraceKeyValuePairByDate.Keys.ToList().IndexOf(theDate) + 1];
                    traceIndex = -1;
                }
                else
                {
                    traceIndex++;
                }
                // Emptied so PlayPatrolAnimation reads the next entry's points, starting at point
                // 0.
                dypointCollection.Clear();
                PlayPatrolAnimation(theDate, traceIndex, 0);
            }
            else
            {
                // End of the whole replay: the figure and both layers are cleared and the session
                // flags reset, so later map changes no longer redraw or restart.
                onTheWayMan.Visibility = Visibility.Collapsed;
                Session.CanvasPatrolAnimation.Children.Remove(onTheWayMan);
                (drawMap.Layers["patrolTraceLayer"] as GraphicsLayer).Graphics.Clear();
                (drawMap.Layers["patrolTimeLayer"] as GraphicsLayer).Graphics.Clear();
                Session.AnimatedPatrolCleared = true;
                Session.PatrolTraceCleared = TraceForm.Null;
                dispatcherTimer.Stop();
            }
        }
        /// <summary>
        /// 动作头像时间
        /// </summary>
        private void dispatcherTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                // Steps to the next leg's image; when it reaches the last image the timer stops.
                // With three legs the ticks show images 1 then 2 and then stop; with one leg the
                // count stays 0 and the first tick stops the timer.
                count = count == PicturePathArray.Count() - 1 ? 0 : count + 1;
                if (count == PicturePathArray.Count() - 1)
                    dispatcherTimer.Stop();
                C1GifImage gifImage = new C1GifImage();
                gifImage.UriSource = new Uri("/K9PatrolManage;component/PatrolSpirit/zyxxy" + PicturePathArray[count] + ".gif", UriKind.Relative);
                onTheWayMan._image.Source = gifImage;
                // The new interval is the duration of the leg now starting, so the next image
                // change falls on the next leg boundary.
                if (count + 1 < patrolTimeSpan.Length)
                {
                    cost = patrolTimeSpan[count];
                    dispatcherTimer.Interval = TimeSpan.FromMilliseconds(cost);
                }
            }
            catch
            {
                ;
            }
        }
        /// <summary>
        /// 根据对应的动画时间间隔数组获取总时间值：动画播放的总时间
        /// </summary>
        /// <param name="timespans"></param>
        /// <returns></returns>
        private long totaltime(long[] timespans)
        {
            // Sums the leg durations; an empty array gives 0.
            long ctime = 0;
            for (int i = 0; i < timespans.Length; i++)
            {
                ctime += timespans[i];
            }
            return ctime;
        }
        /// <summary>
        /// 根据起点和终点情况确定相应的头像
        /// </summary>
        /// <param name="StartPoint">起点</param>
        /// <param name="EndPoint">终点</param>
        /// <returns></returns>
        private string SwitchPatrolMenPicture(Point StartPoint, Point EndPoint)
        {
            // Works in screen coordinates, where Y grows downward, so Y2 < Y1 means moving up
            // ("_t" names) and Y2 >= Y1 moving down ("_d" names). Asin of dy / length is the angle
            // from the horizontal.
            double X1 = StartPoint.X;
            double Y1 = StartPoint.Y;
            double X2 = EndPoint.X;
            double Y2 = EndPoint.Y;
            double length = Math.Sqrt(Math.Pow(X2 - X1, 2) + Math.Pow(Y2 - Y1, 2));
            string directiontypestr = "";
            if (Y2 < Y1)
            {
                // Up to 22.5° from the horizontal the figure faces left or right, from 22.5° to
                // 67.5° a diagonal, beyond that straight up. Example: (0,0) to (10,-10) gives
                // -45°, so "_tr".
                if (Math.Asin((Y2 - Y1) / length) >= -Math.PI / 8)
                {
                    //是-Math.PI/8小于弧度小于0的情况
                    if (X2 > X1)
                        directiontypestr = "_r";
                    else
                        directiontypestr = "_l";
                }
                else if (Math.Asin((Y2 - Y1) / length) >= -3 * Math.PI / 8)
                {
                    //是-3*Math.PI/8小于弧度小于-Math.PI/8的情况
                    if (X2 > X1)
                        directiontypestr = "_tr";
                    else
                        directiontypestr = "_tl";
                }
                else
                {
                    //弧度小于-3 * Math.PI/8(-67.5°)的情况
                    directiontypestr = "_t";
                }
            }
            if (Y2 >= Y1)
            {
                // A zero-length leg gives 0 / 0, Asin of NaN fails both tests, and the result is
                // "_d"; equal X values in the horizontal band give "_l".
                if (Math.Asin((Y2 - Y1) / length) < Math.PI / 8)
                {
                    //是大于0小于Math.PI/8弧度的情况
                    if (X2 > X1)
                        directiontypestr = "_r";
                    else
                        directiontypestr = "_l";
                }
                else if (Math.Asin((Y2 - Y1) / length) < 3 * Math.PI / 8)
                {
                    //是大于Math.PI/8(22.5°)小于3*Math.PI/8(67.5°)弧度的情况
                    if (X2 > X1)
                        directiontypestr = "_dr";
                    else
                        directiontypestr = "_dl";
                }
                else
                {
                    //弧度大于67.5°的情况
                    directiontypestr = "_d";
                }
            }
            return directiontypestr;
        }
        /// <summary>
        /// 清除巡检历史轨迹信息
        /// </summary>
        public void ClearHistorySpot()
        {
            // Clears only what is shown; the trace data stays so handlers can redraw it.
            Session.CanvasPatrolAnimation.Children.Clear();
            (drawMap.Layers["patrolTimeLayer"] as GraphicsLayer).Graphics.Clear();
            (drawMap.Layers["patrolTraceLayer"] as GraphicsLayer).Graphics.Clear();
        }
        /// <summary>
        /// 关闭智能巡检历史轨迹
        /// </summary>
        public void CloseHistorySpot()
        {
            // A replay still playing stops here, so its completion does not read the emptied data.
            if (storyboard != null)
                storyboard.Stop();
            dispatcherTimer.Stop();
            Session.CanvasPatrolAnimation.Children.Clear();
            (drawMap.Layers["patrolTimeLayer"] as GraphicsLayer).Graphics.Clear();
            (drawMap.Layers["patrolTraceLayer"] as GraphicsLayer).Graphics.Clear();
            // The data is emptied too, so TraceShow must load again before anything can be drawn.
            TraceKeyValuePairByDate.Clear();
            dypointCollection = new PointCollection();
        }
        /// <summary>
        /// 地图点转字符串
        /// </summary>
        private static string MapPointToString(MapPoint point)
        {
            // Writes "x,y" with the default number format, the form StringToMapPoint and PKey read
            // back; a null point gives an empty string.
            string pointStr = string.Empty;
            if (point != null)
            {
                pointStr = point.X + "," + point.Y;
            }
            return pointStr;
        }
        /// <summary>
        /// 字符串转地图点
        /// </summary>
        private static MapPoint StringToMapPoint(string pointStr)
        {
            // A string that is empty or has no comma after its first character returns the
            // MapPoint from the parameterless constructor.
            MapPoint point = new MapPoint();
            if (!string.IsNullOrEmpty(pointStr) && pointStr.IndexOf(',') > 0)
            {
                point = new MapPoint(Convert.ToDouble(pointStr.Split(',')[0]), Convert.ToDouble(pointStr.Split(',')[1]));
            }
            return point;
        }
        /// <summary>
        /// 轨迹颜色取值：首条为黑色，其余依次轮换
        /// </summary>
        private List<Color> GetTraceColors(int ColorCount)
        {
            // Entry 0 is black; entry i after it takes colors[i % 6], so 1 is Blue, 5 Green, 6 Red
            // and 7 Blue again.
            List<Color> colorList = new List<Color>();
            Color[] colors = new Color[]{System.Windows.Media.Colors.Red,
            System.Windows.Media.Colors.Blue, System.Windows.Media.Colors.Brown,
            System.Windows.Media.Colors.Cyan, System.Windows.Media.Colors.DarkGray,
            System.Windows.Media.Colors.Green};
            for (int i = 0; i < ColorCount; i++)
            {
                if (i == 0)
                    colorList.Add(System.Windows.Media.Colors.Black);
                else
                    colorList.Add(colors[i % colors.Length]);
            }
            return colorList;
        }

        /// <summary>
        /// Lets a List ForEach turn "x,y" keys into points; points must be set before PKey is
        /// called.
        /// </summary>
        private class KeyValuePairClass
        {
            public List<MapPoint> points;
            public void PKey(string key)
            {
                // Only the first two comma-separated parts are read, as x and y.
                string[] ss = key.Split(',');
                points.Add(new MapPoint(Convert.ToDouble(ss[0]), Convert.ToDouble(ss[1])));
            }
        }
        #endregion
    }
}

/*
 * Polls the patrol service on a timer and draws each located patrol man as an animated figure on
 * the shared patrolmen canvas over the map. A round starts in timer_Tick, which stops the timer
 * and clears the per-round collections; the staff reply adds show flags and requests all current
 * locations, and the location reply pairs records by ID, builds figures in LayPatrolMenOnMap and
 * places them through UpdatePosition and MarchOn. The timer is restarted when a reply ends the
 * chain. Map extent and rotation events hide figures while the view moves and recompute their
 * screen spots afterward.
 */
using System.Linq;

namespace K9PatrolManage
{
    public partial class LocatePatrolMen : System.Windows.Controls.UserControl
    {
        private MapGISClientControl.ViewManager viewManager;

        private Zondy.MapGIS.CIVClient.Map drawMap;

        /// <summary>
        /// Image name suffixes for the current move, one per point, written by MarchOn and read by
        /// dispatcherTimer_Tick at index count.
        /// </summary>
        private string[] PicturePathArray;

        /// <summary>
        /// Looked up by layer name in the constructor; ClearPatrol uses these fields, so both
        /// layers must exist on the map when the control is built.
        /// </summary>
        private Zondy.MapGIS.CIVClient.GraphicsLayer patrolTimeLayer = null;

        private Zondy.MapGIS.CIVClient.GraphicsLayer patrolTraceLayer = null;

        /// <summary>
        /// Keyed by the patrol man's name, not ID; each value pairs the latest map point, encoded
        /// "x,y" by MapPointToString, with the figure built for it this round.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, System.Collections.Generic.KeyValuePair<string, K9PatrolManage.PatrolMen>> PatrolMenOnMap = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.KeyValuePair<string, K9PatrolManage.PatrolMen>>();

        /// <summary>
        /// Keyed by name, the map point each figure was last moved to; UpdatePosition animates from
        /// it and then overwrites it with the new point.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, Zondy.MapGIS.CIVClient.Geometry.MapPoint> LastPositionDict = new System.Collections.Generic.Dictionary<string, Zondy.MapGIS.CIVClient.Geometry.MapPoint>();

        /// <summary>
        /// One timer for every figure, so starting a move for one figure stops the image steps of
        /// the figure moved before it.
        /// </summary>
        System.Windows.Threading.DispatcherTimer dispatcherTimer = new System.Windows.Threading.DispatcherTimer();

        System.Collections.ObjectModel.ObservableCollection<K9PatrolManage.PatrolServices.PatrolMenMod> OnMapPatrolMen = new System.Collections.ObjectModel.ObservableCollection<K9PatrolManage.PatrolServices.PatrolMenMod>();

        /// <summary>
        /// Replaced by the staff list of each successful GetPatrolMen reply and cleared at the
        /// start of the next round.
        /// </summary>
        System.Collections.Generic.List<K9PatrolManage.PatrolServices.PatrolMenMod> QueriedOutPatrolMen = new System.Collections.Generic.List<K9PatrolManage.PatrolServices.PatrolMenMod>();

        /// <summary>
        /// Each staff record paired with its first matching location record for the current round;
        /// staff without a location are absent and are not drawn.
        /// </summary>
        System.Collections.Generic.Dictionary<K9PatrolManage.PatrolServices.PatrolMenMod, K9PatrolManage.PatrolServices.CurLocationMod> WithLocationPatrolMen = new System.Collections.Generic.Dictionary<K9PatrolManage.PatrolServices.PatrolMenMod, K9PatrolManage.PatrolServices.CurLocationMod>();

        private int count;

        /// <summary>
        /// Poll timer; its interval is read from PatrolMenInterval once, in the constructor.
        /// </summary>
        System.Windows.Threading.DispatcherTimer timer = new System.Windows.Threading.DispatcherTimer();

        private K9PatrolManage.PatrolServices.PatrolServiceClient patrolService = null;

        /// <summary>
        /// Poll interval in seconds, shared by all instances; it must be set before a control is
        /// constructed to take effect on it.
        /// </summary>
        private static double patrolMenInterval;

        public static double PatrolMenInterval
        {
            get
            {
                return patrolMenInterval;
            }

            set
            {
                patrolMenInterval = value;
            }
        }

        /// <summary>
        /// Only wires things up: the service client points at PatrolService.svc under the session's
        /// patrol server URL, and polling does not begin until Show is called.
        /// </summary>
        public LocatePatrolMen(MapGISClientControl.ViewManager viewManager, Zondy.MapGIS.CIVClient.Map drawMap)
        {
            this.InitializeComponent();
            this.patrolTimeLayer = drawMap.Layers["patrolTimeLayer"] as Zondy.MapGIS.CIVClient.GraphicsLayer;
            this.patrolTraceLayer = drawMap.Layers["patrolTraceLayer"] as Zondy.MapGIS.CIVClient.GraphicsLayer;
            this.viewManager = viewManager;
            this.drawMap = drawMap;

            this.drawMap.ExtentChanging += this.drawMap_ExtentChanging;
            this.drawMap.ExtentChanged += this.drawMap_ExtentChanged;
            this.drawMap.RotationChanged += this.drawMap_RotationChanged;

            this.patrolService = MapGISClientControl.WcfServiceClientFactory<K9PatrolManage.PatrolServices.PatrolServiceClient, K9PatrolManage.PatrolServices.IPatrolService>.CreateServiceClient(new System.Uri(SessionManage.Session.PatrolServerURL + "/PatrolService.svc"));
            this.patrolService.GetPatrolMenCompleted += this.patrolService_GetPatrolMenCompleted;
            this.patrolService.GetAllCurLocationCompleted += this.patrolService_GetAllCurLocationCompleted;
            this.timer.Interval = System.TimeSpan.FromSeconds(PatrolMenInterval);
            this.timer.Tick += this.timer_Tick;
        }

        /// <summary>
        /// After a rotation, shows all figures again and recomputes their screen spots; a canvas
        /// child that is not a PatrolMen makes the loop's cast throw, and the empty catch then just
        /// ends the loop early.
        /// </summary>
        private void drawMap_RotationChanged(object sender, System.Windows.DependencyPropertyChangedEventArgs e)
        {
            try
            {
                foreach (K9PatrolManage.PatrolMen pm in SessionManage.Session.CanvasPatrolmen.Children)
                {
                    pm.Visibility = System.Windows.Visibility.Visible;
                    pm.Closed = false;
                }
            }
            catch
            {
            }

            this.UpdatePosition();
        }

        /// <summary>
        /// Counterpart of drawMap_ExtentChanging: once the extent settles, figures are shown again
        /// and moved to the screen spots of their map points.
        /// </summary>
        private void drawMap_ExtentChanged(object sender, Zondy.MapGIS.CIVClient.ExtentEventArgs e)
        {
            try
            {
                foreach (K9PatrolManage.PatrolMen pm in SessionManage.Session.CanvasPatrolmen.Children)
                {
                    pm.Visibility = System.Windows.Visibility.Visible;
                    pm.Closed = false;
                }
            }
            catch
            {
            }

            this.UpdatePosition();
        }

        /// <summary>
        /// Collapses every figure while the map pans or zooms, because their canvas positions are
        /// screen coordinates that stay stale until drawMap_ExtentChanged calls UpdatePosition.
        /// </summary>
        private void drawMap_ExtentChanging(object sender, Zondy.MapGIS.CIVClient.ExtentEventArgs e)
        {
            try
            {
                foreach (K9PatrolManage.PatrolMen pm in SessionManage.Session.CanvasPatrolmen.Children)
                {
                    pm.Visibility = System.Windows.Visibility.Collapsed;
                    pm.Closed = false;
                }
            }
            catch
            {
            }
        }

        public void Show()
        {
            // Runs one round at once so figures appear without waiting a full interval. The round
            // stops the timer again, and its replies restart it, so one request chain is in flight.
            this.timer.Start();
            this.timer_Tick(null, null);
        }

        /// <summary>
        /// Stops polling and clears both dictionaries, so the next Show treats every patrol man as
        /// new; figures, the animation canvas and the trace and time layers are emptied as well,
        /// and the session flags record that clearing.
        /// </summary>
        public void Close()
        {
            this.timer.Stop();
            this.PatrolMenOnMap.Clear();
            this.LastPositionDict.Clear();
            SessionManage.Session.CanvasPatrolmen.Children.Clear();
            SessionManage.Session.CanvasPatrolAnimation.Children.Clear();
            (this.drawMap.Layers["patrolTraceLayer"] as Zondy.MapGIS.CIVClient.GraphicsLayer).Graphics.Clear();
            (this.drawMap.Layers["patrolTimeLayer"] as Zondy.MapGIS.CIVClient.GraphicsLayer).Graphics.Clear();
            SessionManage.Session.AnimatedPatrolCleared = true;
            SessionManage.Session.PatrolTraceCleared = SessionManage.TraceForm.None;
            SessionManage.Session.PatrolTimeTipCleared = true;
        }

        private void LocatePatrolMenStart()
        {
        }

        /// <summary>
        /// Clearing before the request makes a round pair only staff and locations from its own
        /// replies; stopping the timer keeps further ticks from sending requests while this one is
        /// pending.
        /// </summary>
        private void timer_Tick(object sender, System.EventArgs e)
        {
            this.timer.Stop();
            this.ClearTempCollections();
            this.patrolService.GetPatrolMenAsync();
        }

        /// <summary>
        /// Only a success result with a non-null list goes on to the location request and returns
        /// without restarting the timer, leaving that to the location reply; an error result, a
        /// null list or an exception falls through to restart the timer here.
        /// </summary>
        private void patrolService_GetPatrolMenCompleted(object sender, K9PatrolManage.PatrolServices.GetPatrolMenCompletedEventArgs e)
        {
            try
            {
                if (e.Result == K9PatrolManage.PatrolServices.ErrorMsg.Success)
                {
                    if (e.patrolmens != null)
                    {
                        this.QueriedOutPatrolMen = e.patrolmens;
                        // With no flags yet, every listed ID is flagged as shown; this loop does
                        // not check for repeats, so a repeated ID throws on Add and the catch ends
                        // the round without a location request.
                        if (SessionManage.Session.PatrolMenShowFlg.Count == 0)
                        {
                            foreach (K9PatrolManage.PatrolServices.PatrolMenMod curMen in this.QueriedOutPatrolMen)
                            {
                                SessionManage.Session.PatrolMenShowFlg.Add(curMen.nPTMen_ID, true);
                            }
                        }

                        // IDs that first appear in later rounds are added as shown, while flags
                        // already present keep whatever show choice was set.
                        foreach (K9PatrolManage.PatrolServices.PatrolMenMod curMen in this.QueriedOutPatrolMen)
                        {
                            if (!SessionManage.Session.PatrolMenShowFlg.Keys.Contains(curMen.nPTMen_ID))
                            {
                                SessionManage.Session.PatrolMenShowFlg.Add(curMen.nPTMen_ID, true);
                            }
                        }

                        this.patrolService.GetAllCurLocationAsync();
                        return;
                    }
                }
            }
            catch
            {
            }

            this.timer.Start();
        }

        /// <summary>
        /// The finally block restarts the timer whatever happens here, so the next round follows
        /// one interval after this reply.
        /// </summary>
        private void patrolService_GetAllCurLocationCompleted(object sender, K9PatrolManage.PatrolServices.GetAllCurLocationCompletedEventArgs e)
        {
            try
            {
                if (e.Result == K9PatrolManage.PatrolServices.ErrorMsg.Success)
                {
                    if (e.curLocations != null)
                    {
                        if (this.QueriedOutPatrolMen != null && this.QueriedOutPatrolMen.Count > 0)
                        {
                            // Pairs staff to locations by comparing nPTMen_ID with PccPTManID; the
                            // ContainsKey check keeps only the first match, so if ID 7 has two
                            // location records, the earlier one in the list is used.
                            for (int i = 0; i < this.QueriedOutPatrolMen.Count; i++)
                            {
                                for (int j = 0; j < e.curLocations.Count; j++)
                                {
                                    if (!this.WithLocationPatrolMen.ContainsKey(this.QueriedOutPatrolMen[i]) && this.QueriedOutPatrolMen[i].nPTMen_ID == e.curLocations[j].PccPTManID)
                                    {
                                        this.WithLocationPatrolMen.Add(this.QueriedOutPatrolMen[i], e.curLocations[j]);
                                    }
                                }
                            }

                            this.LayPatrolMenOnMap();
                        }
                    }
                }
            }
            catch
            {
            }
            finally
            {
                this.timer.Start();
            }
        }

        /// <summary>
        /// Rebuilds a figure for each paired staff record every round, copying the service model
        /// into the client model the figure takes; nPTMen_Exist maps to true only when it equals 1.
        /// </summary>
        private void LayPatrolMenOnMap()
        {
            string name = string.Empty;
            K9PatrolManage.PatrolServices.CurLocationMod curLocationMod = new K9PatrolManage.PatrolServices.CurLocationMod();
            string timeText = string.Empty;
            string xText = string.Empty;
            string yText = string.Empty;
            foreach (System.Collections.Generic.KeyValuePair<K9PatrolManage.PatrolServices.PatrolMenMod, K9PatrolManage.PatrolServices.CurLocationMod> person in this.WithLocationPatrolMen)
            {
                K9PatrolManage.PatrolServices.PatrolMenMod patrolMan = person.Key;
                curLocationMod = person.Value;
                name = patrolMan.strPTMen_Name;
                K9PatrolManage.Model.PatrolMenMod copiedMan = new K9PatrolManage.Model.PatrolMenMod();
                copiedMan.PTMen_ID = patrolMan.nPTMen_ID;
                copiedMan.PTMen_Name = patrolMan.strPTMen_Name;
                copiedMan.StrPTMen_Logname = patrolMan.strPTMen_Logname;
                copiedMan.PTMen_Dept = patrolMan.strPTMen_Dept;
                copiedMan.PTMen_Detail = patrolMan.strPTMen_Detail;
                copiedMan.PTMen_PhoneNum = patrolMan.strPTMen_PhoneNum;
                copiedMan.IsOnline = patrolMan.bIsOnline;
                copiedMan.PTMen_Exist = patrolMan.nPTMen_Exist == 1 ? true : false;

                // CurLocate is comma-separated, and only the second and third fields are used, as
                // X and Y. For "a,114.3,30.5" the point is (114.3, 30.5). A record with fewer than
                // three fields or an unreadable number is skipped, so the others are still shown.
                string[] fields = curLocationMod.CurLocate.Split(',');
                double x, y;
                if (fields.Length < 3 || !double.TryParse(fields[1], out x) || !double.TryParse(fields[2], out y))
                    continue;
                timeText = curLocationMod.CurLocate.Split(',')[0];
                xText = curLocationMod.CurLocate.Split(',')[1];
                yText = curLocationMod.CurLocate.Split(',')[2];
                Zondy.MapGIS.CIVClient.Geometry.MapPoint mp = new Zondy.MapGIS.CIVClient.Geometry.MapPoint(System.Convert.ToDouble(xText), System.Convert.ToDouble(yText));
                // Added only the first time a name is seen, so the entry keeps the point the
                // figure was last drawn at until UpdatePosition moves it on; a new name starts
                // with last and new points equal.
                if (!this.LastPositionDict.ContainsKey(copiedMan.PTMen_Name))
                    this.LastPositionDict.Add(copiedMan.PTMen_Name, mp);

                // A fresh figure object each round; MarchOn looks for a canvas figure with the
                // same name and animates that one instead.
                PatrolMen onemen = new K9PatrolManage.PatrolMen(this.viewManager, this.drawMap, copiedMan, true, false);
                System.Collections.Generic.KeyValuePair<string, K9PatrolManage.PatrolMen> pair = new System.Collections.Generic.KeyValuePair<string, K9PatrolManage.PatrolMen>(this.MapPointToString(mp), onemen);
                // A repeated name replaces the earlier entry, so the newest point and figure are
                // what UpdatePosition sees.
                if (!this.PatrolMenOnMap.ContainsKey(copiedMan.PTMen_Name))
                {
                    System.Windows.Point t = this.drawMap.MapToScreen(mp);
                    this.PatrolMenOnMap.Add(copiedMan.PTMen_Name, pair);
                }
                else
                {
                    this.PatrolMenOnMap[copiedMan.PTMen_Name] = pair;
                }
            }

            this.UpdatePosition();
        }

        /// <summary>
        /// Runs after each round and after every extent or rotation change; map points go through
        /// MapToScreen on each call, so positions follow the current view.
        /// </summary>
        private void UpdatePosition()
        {
            foreach (System.Collections.Generic.KeyValuePair<string, System.Collections.Generic.KeyValuePair<string, K9PatrolManage.PatrolMen>> patrolman in this.PatrolMenOnMap)
            {
                System.Collections.Generic.KeyValuePair<string, K9PatrolManage.PatrolMen> getmap = patrolman.Value;
                Zondy.MapGIS.CIVClient.Geometry.MapPoint mp = this.StringToMapPoint(getmap.Key);
                System.Windows.Point p = this.drawMap.MapToScreen(mp);

                // 当某人员被选择为“不显示”时，做出如下操作
                if (SessionManage.Session.PatrolMenShowFlg != null && SessionManage.Session.PatrolMenShowFlg.Keys.Contains(getmap.Value.thisMan.PTMen_ID) && SessionManage.Session.PatrolMenShowFlg[getmap.Value.thisMan.PTMen_ID] == false)
                {
                    // A patrol man flagged as not shown has his canvas figure found by its name
                    // text and removed; with several figures of that name, the last one found is
                    // removed.
                    string temp_name = getmap.Value.thisMan.PTMen_Name;
                    K9PatrolManage.PatrolMen pm = null;
                    foreach (K9PatrolManage.PatrolMen figure in SessionManage.Session.CanvasPatrolmen.Children)
                    {
                        if (figure.PatrolMenName.Text == temp_name)
                        {
                            pm = figure;
                        }
                    }

                    if (pm != null)
                        SessionManage.Session.CanvasPatrolmen.Children.Remove(pm);

                    continue;
                }

                // After a pan, zoom or rotation the stored map point equals the current one, so
                // last and new screen points coincide and the figure is simply placed at its new
                // spot; recording the point afterwards makes the next move start where this one
                // ends.
                if (this.LastPositionDict.ContainsKey(patrolman.Key))
                {
                    System.Windows.Point lastp = this.drawMap.MapToScreen(this.LastPositionDict[patrolman.Key]);
                    // double.Equals, unlike ==, treats NaN as equal to NaN, so this skips a figure
                    // whose last point has no screen position.
                    if (lastp.X.Equals(double.NaN) || lastp.Y.Equals(double.NaN))
                    {
                        continue;
                    }

                    this.MarchOn(getmap.Value, lastp, p);
                    this.LastPositionDict[patrolman.Key] = mp;
                }
                else
                {
                    MapGISClientControl.DragFrameworkElement.SetLeft(getmap.Value, p.X - 60);
                    MapGISClientControl.DragFrameworkElement.SetTop(getmap.Value, p.Y - 130);
                }

                getmap.Value.Visibility = System.Windows.Visibility.Visible;
            }
        }

        /// <summary>
        /// Animates one figure from lastpos to newpos on the patrolmen canvas and, for an online
        /// figure, sets its direction image.
        /// </summary>
        private void MarchOn(K9PatrolManage.PatrolMen target, System.Windows.Point lastpos, System.Windows.Point newpos)
        {
            this.count = 0;
            try
            {
                // Stopping and unhooking first keeps the shared image timer attached to this
                // handler once; without the -= each move would add another handler call per tick.
                this.dispatcherTimer.Stop();
                this.dispatcherTimer.Tick -= this.dispatcherTimer_Tick;
            }
            catch
            {
            }

            System.Windows.Media.Animation.Storyboard story = new System.Windows.Media.Animation.Storyboard();
            System.Windows.Point[] points = new System.Windows.Point[] { lastpos, newpos };
            if (SessionManage.Session.CanvasPatrolmen.Children.Count > 0)
            {
                bool find = false;
                // Reuses the figure already on the canvas with the same name text, so one figure
                // per name stays there; the new object is added only when none matches.
                foreach (K9PatrolManage.PatrolMen pmen in SessionManage.Session.CanvasPatrolmen.Children)
                {
                    if (pmen.PatrolMenName.Text == target.PatrolMenName.Text)
                    {
                        target = pmen;
                        find = true;
                        continue;
                    }
                }

                if (find == false)
                    SessionManage.Session.CanvasPatrolmen.Children.Add(target);
            }
            else
            {
                SessionManage.Session.CanvasPatrolmen.Children.Add(target);
            }

            // Anchors the bottom centre of the tools panel on the point: with a 120 by 130 panel
            // and a screen point (500, 300), Left is 440 and Top is 170.
            System.Windows.Controls.Canvas.SetLeft(target, points[0].X - target.ToolsPanel.Width / 2);
            System.Windows.Controls.Canvas.SetTop(target, points[0].Y - target.ToolsPanel.Height);
            int interval = 3000;

            System.Windows.Media.Animation.DoubleAnimationUsingKeyFrames animeX = new System.Windows.Media.Animation.DoubleAnimationUsingKeyFrames();
            // Two points 3000 ms apart give keyframes at 0 and 3000 ms in a 6000 ms run, so the
            // figure moves for 3 s and then holds still for 3 s.
            animeX.Duration = new System.Windows.Duration(System.TimeSpan.FromMilliseconds(points.Count() * interval));
            System.Windows.Media.Animation.Storyboard.SetTarget(animeX, target);
            System.Windows.Media.Animation.Storyboard.SetTargetProperty(animeX, new System.Windows.PropertyPath("(Canvas.Left)"));
            System.Windows.Media.Animation.DoubleAnimationUsingKeyFrames animeY = new System.Windows.Media.Animation.DoubleAnimationUsingKeyFrames();
            animeY.Duration = new System.Windows.Duration(System.TimeSpan.FromMilliseconds(points.Count() * interval));
            System.Windows.Media.Animation.Storyboard.SetTarget(animeY, target);
            System.Windows.Media.Animation.Storyboard.SetTargetProperty(animeY, new System.Windows.PropertyPath("(Canvas.Top)"));

            this.PicturePathArray = new string[points.Count()];
            for (int i = 0; i < points.Count(); i++)
            {
                System.Windows.Media.Animation.LinearDoubleKeyFrame frameX = new System.Windows.Media.Animation.LinearDoubleKeyFrame();
                // The first frame starts from the current Canvas.Left, just set from points[0];
                // later frames use the same anchor offsets as the placement above.
                frameX.Value = i == 0 ? System.Windows.Controls.Canvas.GetLeft(target) : points[i].X - target.ToolsPanel.Width / 2;
                frameX.KeyTime = System.Windows.Media.Animation.KeyTime.FromTimeSpan(System.TimeSpan.FromMilliseconds(interval * i));
                animeX.KeyFrames.Add(frameX);
                System.Windows.Media.Animation.LinearDoubleKeyFrame frameY = new System.Windows.Media.Animation.LinearDoubleKeyFrame();
                frameY.Value = i == 0 ? System.Windows.Controls.Canvas.GetTop(target) : points[i].Y - target.ToolsPanel.Height;
                frameY.KeyTime = System.Windows.Media.Animation.KeyTime.FromTimeSpan(System.TimeSpan.FromMilliseconds(interval * i));
                animeY.KeyFrames.Add(frameY);
                // A suffix exists only for legs between consecutive points, so the last entry
                // stays null and builds an image path with no suffix.
                if ((i + 1) < points.Count())
                    this.PicturePathArray[i] = this.SwitchPatrolMenPicture(points[i], points[i + 1]);
            }

            story.Children.Add(animeX);
            story.Children.Add(animeY);
            story.Begin();

            // 当人员为在线状态时，启动动画
            if (target.Online == true)
            {
                this.dispatcherTimer.Tick += this.dispatcherTimer_Tick;
                this.dispatcherTimer.Interval = System.TimeSpan.FromMilliseconds(interval);
                this.dispatcherTimer.Start();
                // Called directly with the figure as sender so the first direction image appears
                // without waiting an interval.
                this.dispatcherTimer_Tick(target, null);
            }
        }

        /// <summary>
        /// Sets the figure's image from the suffix at count, advances count with a wrap to 0 after
        /// the last index, and stops the timer when count reaches the last index. With two points
        /// the direct call shows the single leg's suffix, moves count to 1 and stops the timer at
        /// once. When sender is not a PatrolMen the cast yields null and the empty catch ends the
        /// call.
        /// </summary>
        private void dispatcherTimer_Tick(object sender, System.EventArgs e)
        {
            try
            {
                C1.Silverlight.Imaging.C1GifImage image = new C1.Silverlight.Imaging.C1GifImage();
                image.UriSource = new System.Uri("/K9PatrolManage;component/PatrolSpirit/zyxxy" + this.PicturePathArray[this.count] + ".gif", System.UriKind.Relative);
                (sender as K9PatrolManage.PatrolMen)._image.Source = image;
                this.count = this.count == this.PicturePathArray.Count() - 1 ? 0 : this.count + 1;
                if (this.count == this.PicturePathArray.Count() - 1)
                    this.dispatcherTimer.Stop();
            }
            catch
            {
            }
        }

        private void ClearTempCollections()
        {
            this.OnMapPatrolMen.Clear();
            this.QueriedOutPatrolMen.Clear();
            this.WithLocationPatrolMen.Clear();
        }

        /// <summary>
        /// Clears the trace and time layers and the animation canvas but, unlike Close, leaves
        /// polling and the figures in place.
        /// </summary>
        public void ClearPatrol()
        {
            this.patrolTraceLayer.Graphics.Clear();
            this.patrolTimeLayer.Graphics.Clear();
            SessionManage.Session.CanvasPatrolAnimation.Children.Clear();
            SessionManage.Session.AnimatedPatrolCleared = true;
        }

        /// <summary>
        /// Picks an image suffix from the direction between two screen points, where y grows
        /// downward, so y2 &lt; y1 means moving up. The asin of dy over distance gives the angle
        /// from horizontal: within π/8 it is _r or _l, up to 3π/8 it is _tr/_tl upward or _dr/_dl
        /// downward, beyond that _t or _d. From (0,0) to (10,-10) the angle is -π/4, giving _tr.
        /// </summary>
        private string SwitchPatrolMenPicture(System.Windows.Point StartPoint, System.Windows.Point EndPoint)
        {
            double x1 = StartPoint.X;
            double y1 = StartPoint.Y;

            double x2 = EndPoint.X;
            double y2 = EndPoint.Y;

            double distance = System.Math.Sqrt(System.Math.Pow(x2 - x1, 2) + System.Math.Pow(y2 - y1, 2));
            string suffix = "";
            if (y2 < y1)
            {
                if (System.Math.Asin((y2 - y1) / distance) >= -System.Math.PI / 8)
                {
                    if (x2 > x1)
                        suffix = "_r";
                    else
                        suffix = "_l";
                }
                else if (System.Math.Asin((y2 - y1) / distance) >= -3 * System.Math.PI / 8)
                {
                    if (x2 > x1)
                        suffix = "_tr";
                    else
                        suffix = "_tl";
                }
                else
                {
                    suffix = "_t";
                }
            }

            // Equal points give distance 0, so dy / distance is NaN, every comparison fails and
            // the result is _d; in the horizontal bands x2 equal to x1 counts as left.
            if (y2 >= y1)
            {
                if (System.Math.Asin((y2 - y1) / distance) < System.Math.PI / 8)
                {
                    if (x2 > x1)
                        suffix = "_r";
                    else
                        suffix = "_l";
                }
                else if (System.Math.Asin((y2 - y1) / distance) < 3 * System.Math.PI / 8)
                {
                    if (x2 > x1)
                        suffix = "_dr";
                    else
                        suffix = "_dl";
                }
                else
                {
                    suffix = "_d";
                }
            }

            return suffix;
        }

        /// <summary>
        /// A null point gives an empty string, which StringToMapPoint turns into a default
        /// MapPoint.
        /// </summary>
        private string MapPointToString(Zondy.MapGIS.CIVClient.Geometry.MapPoint point)
        {
            string pointStr = string.Empty;
            if (point != null)
            {
                pointStr = point.X + "," + point.Y;
            }

            return pointStr;
        }

        private Zondy.MapGIS.CIVClient.Geometry.MapPoint StringToMapPoint(string pointStr)
        {
            Zondy.MapGIS.CIVClient.Geometry.MapPoint point = new Zondy.MapGIS.CIVClient.Geometry.MapPoint();
            if (!string.IsNullOrEmpty(pointStr) && pointStr.IndexOf(',') > 0)
            {
                point = new Zondy.MapGIS.CIVClient.Geometry.MapPoint(System.Convert.ToDouble(pointStr.Split(',')[0]), System.Convert.ToDouble(pointStr.Split(',')[1]));
            }

            return point;
        }
    }
}

/*
 * Holds client-side helpers for the patrol management screens. TableColumn describes one column
 * and can convert itself to the service's column type. PatrolmenCollection tracks patrol officers,
 * their map points and the Popup controls that show them: it closes the popups while the map
 * extent is changing and places them again from the stored map points once it has changed. Its
 * three dictionaries are static, so every instance works on the same data. BaseEventManager binds
 * paged data to a grid, opens event detail popups and builds event service clients from the
 * session's server address; EventMan is a user with a read-only flag.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ServiceModel;
using System.Windows;
using System.Windows.Browser;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using C1.Silverlight;
using MapGISClientControl;
using Zondy.MapGIS.CIVClient;
using Zondy.MapGIS.CIVClient.Geometry;
using Zondy.MapGIS.CIVClient.Service;
using Zondy.MapGIS.CIVClient.Toolkit;
using K9PatrolManage.PatrolServices;
using SessionManage;
using System.Windows.Resources;
using K9PatrolManage.EventProcessor;
using System.Linq.Expressions;


namespace K9PatrolManage
{
    #region 数据库表模式(类比数据表)

    public class TableColumn
    {
        /// <summary>
        /// 列名
        /// </summary>
        private string name;

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// 值类型
        /// </summary>
        private string dataType;

        public string DataType
        {
            get { return dataType; }
            set { dataType = value; }
        }

        /// <summary>
        /// 长度
        /// </summary>
        private string length;

        public string Length
        {
            get { return length; }
            set { length = value; }
        }

        /// <summary>
        /// 可为空
        /// </summary>
        private bool canBeNull;

        public bool CanBeNull
        {
            get { return canBeNull; }
            set { canBeNull = value; }
        }

        /// <summary>
        /// 默认值
        /// </summary>
        private string defaultValue;

        public string DefaultValue
        {
            get { return defaultValue; }
            set { defaultValue = value; }
        }

        /// <summary>
        /// 值
        /// </summary>
        private string value;

        public string Value
        {
            get { return value; }
            set { this.value = value; }
        }

        /// <summary>
        /// The pictures and their addresses, as the service's column carries them (PatrolPlanToolbar
        /// copies them over); ConvertToServer leaves them out.
        /// </summary>
        public byte[] Images { get; set; }

        public List<string> ImageUrls { get; set; }

        /// <summary>
        /// Lists the schema fields one per line; Value and the image members are not included.
        /// </summary>
        public override string ToString()
        {
            string result = "列名:" + Name + "\r\n"
                + "值类型:" + DataType + "\r\n"
                + "长度:" + Length + "\r\n"
                + "可为空:" + CanBeNull + "\r\n"
                + "默认值:" + DefaultValue + "\r\n";
            return result;
        }

        /// <summary>
        /// 客户端列转服务端列
        /// </summary>
        public static K9PatrolManage.PatrolServices.TableColumn ConvertToServer(TableColumn client)
        {
            // Copies the six scalar fields one to one; a null client throws
            // NullReferenceException.
            return new K9PatrolManage.PatrolServices.TableColumn
            {
                CanBeNull = client.CanBeNull,
                DataType = client.DataType,
                DefaultValue = client.DefaultValue,
                Length = client.Length,
                Name = client.Name,
                Value = client.Value,
            };
        }
    }

    #endregion

    /// <summary>
    /// 巡警集合,保存所有巡警的地图地理坐标与目前对应的Popup控件
    /// </summary>
    public class PatrolmenCollection
    {
        /// <summary>
        /// Officers not on the way, keyed by officer with their map point; Add puts each officer in
        /// this dictionary or in PatrolMenOnTheWay, depending on OnTheWay.
        /// </summary>
        public static Dictionary<PatrolMen, MapPoint> PatrolMenDictionary = new Dictionary<PatrolMen, MapPoint>();
        /// <summary>
        /// Maps each popup to its officer and map point; Refresh reads the point from here to place
        /// the popup again.
        /// </summary>
        public static Dictionary<Popup, KeyValuePair<PatrolMen, MapPoint>> PatrolMenPopupDictionary = new Dictionary<Popup, KeyValuePair<PatrolMen, MapPoint>>();
        /// <summary>
        /// Officers whose OnTheWay flag was set when they were added.
        /// </summary>
        public static Dictionary<PatrolMen, MapPoint> PatrolMenOnTheWay = new Dictionary<PatrolMen, MapPoint>();
        public Map drawMap;
        public StackPanel PatrolMenContainerPanel;

        /// <summary>
        /// Each instance subscribes to its own map's extent events but changes the static
        /// dictionaries that all instances share.
        /// </summary>
        public PatrolmenCollection(Map drawMap, StackPanel PatrolMenContainerPanel)
        {
            this.drawMap = drawMap;
            this.PatrolMenContainerPanel = PatrolMenContainerPanel;

            drawMap.ExtentChanging += new EventHandler<ExtentEventArgs>(drawMap_ExtentChanging);
            drawMap.ExtentChanged += new EventHandler<ExtentEventArgs>(drawMap_ExtentChanged);
        }

        private void drawMap_ExtentChanged(object sender, ExtentEventArgs e)
        {
            Refresh();
        }

        /// <summary>
        /// Popup offsets are screen coordinates, so they go stale while the map pans or zooms; this
        /// closes each visible officer's popup until ExtentChanged calls Refresh.
        /// </summary>
        void drawMap_ExtentChanging(object sender, ExtentEventArgs e)
        {
            try
            {
                foreach (KeyValuePair<Popup, KeyValuePair<PatrolMen, MapPoint>> item in PatrolMenPopupDictionary)
                {
                    Popup PatrolMenCaller = item.Key;
                    KeyValuePair<PatrolMen, MapPoint> PatrolMenInfo = item.Value;

                    if ((Visibility)PatrolMenInfo.Key.GetValue(PatrolMen.VisibilityProperty) == System.Windows.Visibility.Visible)
                    {
                        PatrolMenInfo.Key.Visibility = System.Windows.Visibility.Collapsed;
                        PatrolMenCaller.IsOpen = false;
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Nothing is added when PatrolMenContainerPanel is null or the officer is already in the
        /// matching dictionary. ProduceNewPopup only registers the popup; it is first opened by
        /// Refresh.
        /// </summary>
        public void Add(PatrolMen patrolMen, MapPoint patrolMenCoordernate)
        {
            try
            {
                if (!PatrolMenDictionary.ContainsKey(patrolMen) && !patrolMen.OnTheWay && PatrolMenContainerPanel != null)
                {
                    PatrolMenDictionary.Add(patrolMen, patrolMenCoordernate);
                    ProduceNewPopup(patrolMen, patrolMenCoordernate);
                }
                if (!PatrolMenOnTheWay.ContainsKey(patrolMen) && patrolMen.OnTheWay && PatrolMenContainerPanel != null)
                {
                    PatrolMenOnTheWay.Add(patrolMen, patrolMenCoordernate);
                    ProduceNewPopup(patrolMen, patrolMenCoordernate);
                }
            }
            catch { }
        }

        /// <summary>
        /// Takes the officer out of both position dictionaries, closes his popup, takes him out of
        /// it and drops the popup mapping.
        /// </summary>
        public void Remove(PatrolMen patrolMen)
        {
            try
            {
                if (PatrolMenDictionary.ContainsKey(patrolMen))
                {
                    PatrolMenDictionary.Remove(patrolMen);
                }
                if (PatrolMenOnTheWay.ContainsKey(patrolMen))
                {
                    PatrolMenOnTheWay.Remove(patrolMen);
                }
                // If no entry matches, this fresh Popup stays, so the null check below passes and
                // the dictionary Remove finds nothing to remove.
                Popup PatrolMenCaller = new Popup();
                foreach (KeyValuePair<Popup, KeyValuePair<PatrolMen, MapPoint>> item in PatrolMenPopupDictionary)
                {
                    KeyValuePair<PatrolMen, MapPoint> PatrolMenInfo = item.Value;
                    if (PatrolMenInfo.Key == patrolMen)
                        PatrolMenCaller = item.Key;
                }
                if (PatrolMenCaller != null)
                {
                    PatrolMenCaller.IsOpen = false;
                    PatrolMenCaller.Child = null;
                    PatrolMenPopupDictionary.Remove(PatrolMenCaller);
                }
            }
            catch { }
        }
        /// <summary>
        /// 产生新的弹出框，把巡警的UI放进去
        /// </summary>
        private void ProduceNewPopup(PatrolMen patrolMen, MapPoint patrolMenCoordernate)
        {
            try
            {
                Popup PatrolMenCaller = new Popup();
                PatrolMenCaller.Child = patrolMen;
                // The popup's corner is placed 43 px left of and 123 px above the officer's screen
                // point, e.g. point (500, 300) gives offsets (457, 177); Refresh uses the same
                // offsets.
                System.Windows.Point screenP = drawMap.MapToScreen(patrolMenCoordernate);
                PatrolMenCaller.HorizontalOffset = screenP.X - 43;
                PatrolMenCaller.VerticalOffset = screenP.Y - 123;
                bool samePatrolMen = false;
                foreach (KeyValuePair<Popup, KeyValuePair<PatrolMen, MapPoint>> keyValuePair in PatrolMenPopupDictionary)
                {
                    KeyValuePair<PatrolMen, MapPoint> PatrolMenInfo = keyValuePair.Value;
                    if (PatrolMenInfo.Key == patrolMen)
                    {
                        samePatrolMen = true;
                    }
                }
                // Only the first popup for an officer is recorded; a later one created here is
                // dropped.
                if (!samePatrolMen)
                {
                    var PatrolMenInfo = new KeyValuePair<PatrolMen, MapPoint>(patrolMen, patrolMenCoordernate);
                    PatrolMenPopupDictionary.Add(PatrolMenCaller, PatrolMenInfo);
                }
            }
            catch { }
        }
        /// <summary>
        /// 恢复巡警的气泡位置
        /// </summary>
        public void Refresh()
        {
            // Recomputes each popup's screen position from its stored map point and reopens it
            // when its child is present and not Closed; popups whose child was detached by Clear
            // or ClearAnimation stay shut.
            try
            {
                foreach (KeyValuePair<Popup, KeyValuePair<PatrolMen, MapPoint>> item in PatrolMenPopupDictionary)
                {
                    Popup PatrolMenCaller = item.Key;
                    KeyValuePair<PatrolMen, MapPoint> PatrolMenInfo = item.Value;
                    System.Windows.Point screenP = drawMap.MapToScreen(PatrolMenInfo.Value);
                    if ((PatrolMenCaller.Child != null) && (!((PatrolMen)PatrolMenCaller.Child).Closed))
                    {
                        PatrolMenCaller.Child.Visibility = System.Windows.Visibility.Visible;
                        PatrolMenCaller.HorizontalOffset = screenP.X - 43;
                        PatrolMenCaller.VerticalOffset = screenP.Y - 123;
                        PatrolMenCaller.IsOpen = true;
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Closes the popups of officers not on the way, detaches their child and drops their
        /// popup entries, and empties PatrolMenDictionary, so an officer added again gets a new
        /// popup.
        /// </summary>
        public void Clear()
        {
            try
            {
                // Only officers that are not on the way are touched; their popups are first
                // gathered in a list and then removed, because removing from a Dictionary while
                // enumerating it throws, and the catch would hide that.
                PatrolMenDictionary.Clear();
                List<Popup> cleared = new List<Popup>();
                foreach (KeyValuePair<Popup, KeyValuePair<PatrolMen, MapPoint>> item in PatrolMenPopupDictionary)
                {
                    Popup PatrolMenCaller = item.Key;
                    KeyValuePair<PatrolMen, MapPoint> PatrolMenInfo = item.Value;
                    System.Windows.Point screenP = drawMap.MapToScreen(PatrolMenInfo.Value);

                    if (PatrolMenCaller != null)
                    {
                        if (PatrolMenCaller.Child != null)
                        {
                            if (!((PatrolMen)PatrolMenCaller.Child).OnTheWay)
                            {
                                PatrolMenCaller.Child.SetValue(PatrolMen.VisibilityProperty, System.Windows.Visibility.Collapsed);
                                PatrolMenCaller.IsOpen = false;
                                PatrolMenCaller.Child = null;
                                cleared.Add(PatrolMenCaller);
                                PatrolMenCaller = null;
                            }
                        }
                    }
                }
                cleared.ForEach(p => PatrolMenPopupDictionary.Remove(p));
            }
            catch { }
        }

        /// <summary>
        /// This mirrors Clear for officers on the way, and it empties PatrolMenOnTheWay.
        /// </summary>
        public void ClearAnimation()
        {
            try
            {
                // Clears the on-the-way dictionary and then detaches only the popups whose officer
                // has OnTheWay set, using the same collect-then-remove order as Clear.
                PatrolMenOnTheWay.Clear();
                List<Popup> cleared = new List<Popup>();
                foreach (KeyValuePair<Popup, KeyValuePair<PatrolMen, MapPoint>> item in PatrolMenPopupDictionary)
                {
                    Popup PatrolMenCaller = item.Key;
                    KeyValuePair<PatrolMen, MapPoint> PatrolMenInfo = item.Value;
                    System.Windows.Point screenP = drawMap.MapToScreen(PatrolMenInfo.Value);

                    if (PatrolMenCaller != null)
                    {
                        if (PatrolMenCaller.Child != null)
                        {
                            if (((PatrolMen)PatrolMenCaller.Child).OnTheWay)
                            {
                                PatrolMenCaller.Child.SetValue(PatrolMen.VisibilityProperty, System.Windows.Visibility.Collapsed);
                                PatrolMenCaller.IsOpen = false;
                                PatrolMenCaller.Child = null;
                                cleared.Add(PatrolMenCaller);
                                PatrolMenCaller = null;
                            }
                        }
                    }
                }
                cleared.ForEach(p => PatrolMenPopupDictionary.Remove(p));
            }
            catch { }
        }

        /// <summary>
        /// Returns the officer's visual parent as a Popup when the officer has an entry in
        /// PatrolMenPopupDictionary, and null when there is none or an exception occurs.
        /// </summary>
        public Popup GetParent(PatrolMen patrolMen)
        {
            Popup PatrolMenCaller = null;
            try
            {
                foreach (KeyValuePair<Popup, KeyValuePair<PatrolMen, MapPoint>> keyValuePair in PatrolMenPopupDictionary)
                {
                    KeyValuePair<PatrolMen, MapPoint> PatrolMenInfo = keyValuePair.Value;
                    if (PatrolMenInfo.Key == patrolMen)
                        PatrolMenCaller = patrolMen.Parent as Popup;

                }
                return PatrolMenCaller;
            }
            catch
            {
                return null;
            }
        }
    }

    /// <summary>
    /// 自定义的事件头部信息基类（如果有自定义的因为功能）添加事件（事件管理）
    /// </summary>
    public class BaseEventManager
    {
        /// <summary>
        /// Each manager gets its own client from NewEventServiceClient.
        /// </summary>
        public K9PatrolManage.EventService.EventServiceClient Esc = null;
        private EventMan man;
        ViewManager viewManager = null;
        /// <summary>
        /// Callback run after a detail popup reports a successful update, so the caller can reload
        /// its data.
        /// </summary>
        System.Action requestData = null;
        public EventMan Man
        {
            get { return man; }
            set { man = value; }
        }
        public BaseEventManager(EventMan man, Action requestData)
        {
            Man = man;
            this.requestData = requestData;
            // The view manager is read once, when the manager is constructed.
            viewManager = BaseToolBar.BaseViewManager;
            Esc = NewEventServiceClient;
        }

        /// <summary>
        /// 绑定数据
        /// </summary>
        /// <param name="source">数值源</param>
        /// <param name="_dataGrid">数据表格</param>
        /// <param name="_dataPager">待绑定的分页控件</param>
        public void BindData(IEnumerable source, C1.Silverlight.DataGrid.C1DataGrid _dataGrid, Pager _dataPager)
        {
            var pc = new System.Windows.Data.PagedCollectionView(source);
            // Page size is the number of 25 px rows that fit below a 275 px band, e.g. a height of
            // 780 gives (780 - 275) / 25 = 20.2, which Convert.ToInt32 rounds to 20.
            pc.PageSize = Convert.ToInt32((viewManager.ActualHeight - 275) / 25);
            _dataPager.Source = pc;
            _dataGrid.ItemsSource = pc;

        }
        /// <summary>
        /// 显示案件详细信息
        /// </summary>
        /// <param name="caseNo"></param>
        public void ShowDetail(string caseNo)
        {
            // Whether the detail can be edited depends on Man.IsReadonly.
            var detail = new ShowDetail(caseNo, Man.IsReadonly);
            detail.UpdateSuccessed += (s, a) => requestData();
            viewManager.OpenModalPopupBox1(detail, "事件详情", true, PopupBoxEffect.FlyInCenter, 600, 550);
        }
        /// <summary>
        /// Every read builds a new client on the shared basic binding, addressed at PatrolServerURL
        /// + "/EventService.svc". A caller that subscribes to its events, as AddEvent does, has to
        /// keep the same instance.
        /// </summary>
        public static K9PatrolManage.EventService.EventServiceClient NewEventServiceClient
        {
            get
            {

                return new K9PatrolManage.EventService.EventServiceClient(MapGISClientControl.Utility.BasicBinding,
                    new System.ServiceModel.EndpointAddress(SessionManage.Session.PatrolServerURL + "/EventService.svc"));
            }
        }
    }

    /// <summary>
    /// 事件管理人
    /// </summary>
    public class EventMan : User
    {
        private bool isReadonly = false;

        public bool IsReadonly
        {
            get { return isReadonly; }
            set { isReadonly = value; }
        }

        public EventMan()
        {
        }

        /// <summary>
        /// Copies only UserID and IsAdmin from the given user, and sets read-only to false.
        /// </summary>
        public EventMan(User user)
        {
            this.UserID = user.UserID;
            this.IsAdmin = user.IsAdmin;
            this.IsReadonly = false;
        }
        /// <summary>
        /// 事件责任人ID
        /// </summary>
        public string ManID
        {
            // Admins get an empty string; all other users get their UserID as text.
            get { return IsAdmin ? "" : this.UserID.ToString(); }
        }
    }
}

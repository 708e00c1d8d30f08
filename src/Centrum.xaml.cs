/*
 * Runs the first page of a wizard that defines a new patrol plan type. The user names the type,
 * picks a base type, optionally picks an equipment layer from a map layer tree, and sets the child
 * and feedback options. On load the page asks the patrol service for existing plan types, adds
 * those with children to the base-type combo, and keeps the whole list for duplicate-name checks.
 * Each edit of the name or base type, and each layer download, re-runs validation that turns the
 * Next button on or off. Clicking Next copies the page's choices into the static WizardPageWords.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using C1.Silverlight;
using System.Net;
using System.ServiceModel;
using MapGISClientControl;
using Zondy.MapGIS.CIVClient;
using System.IO;
using System.Text;
using System.ServiceModel.Channels;
using System.Runtime.Serialization.Json;
using K9PatrolManage.PatrolServices;
using K9PatrolManage.Util;
using System.Globalization;
using SessionManage;

namespace K9PatrolManage
{
    public partial class Centrum : ContentPane
    {
       
        /// <summary>
        /// Index of the chosen equipment layer; -1 means none, and EquipmentSelected treats it as
        /// missing. It is set only from a downloaded layer whose geometry matches a point or line
        /// base type. It is reset to -1 on a base-type change or a click on a node with a negative
        /// layer ID.
        /// </summary>
        private int layerId = -1;

        /// <summary>
        /// Null until GetPatrolMetaTypes succeeds; while null, JudgeNameIsExists refuses only empty
        /// names and the three area-type words.
        /// </summary>
        List<K9PatrolMetaType> metaTypes;//当前本地化计划类型集合

        /// <summary>
        /// The tree from the most recent LoadTreeView; item clicks read its SelectedItem, and it is
        /// replaced each time the tree is rebuilt.
        /// </summary>
        C1TreeView treeView;

        public Centrum()
        {
            InitializeComponent();

            Title = "第一步";
            Instructions = "请按下述提示操作";

            this.Loaded += new RoutedEventHandler(Centrum_Loaded);
            
        }

        /// <summary>
        /// Only disables Next and does not re-run BeginJudge, so with a non-empty name the button
        /// keeps whatever state the last validation left.
        /// </summary>
        protected override void OnActivating()
        {
            //当计划类型名字为空时，禁用下一步按钮
            if (string.IsNullOrEmpty(this.TxtPlanTypeName.Text.Trim()))
                this.ButtonNext.IsEnabled = false;
        }

        private void Centrum_Loaded(object sender, RoutedEventArgs e)
        {
            //获取所有已本地化的计划类型
            GetMetaTypes();

            //加载树形图层目录
            LoadTreeView(BaseToolBar.DrawMap);

            //计划类型输入框输入值发生变化时，下一步按钮是否启用的控制
            this.TxtPlanTypeName.TextChanged -= new TextChangedEventHandler(TxtPlanTypeName_TextChanged);
            // With the removal just above, this keeps a single subscription if Loaded fires again;
            // the same remove-then-add pattern follows for each control below.
            this.TxtPlanTypeName.TextChanged += new TextChangedEventHandler(TxtPlanTypeName_TextChanged);
            
            //点击下一步按钮时，传入所选项
            this.ButtonNext.Click -= new RoutedEventHandler(ButtonNextInCentrum_Click);
            this.ButtonNext.Click +=new RoutedEventHandler(ButtonNextInCentrum_Click);

            //是否有子类的改变事件注册
            this.ChkHaveChildren.Checked -= new RoutedEventHandler(ChkHaveChildren_Checked);           
            this.ChkHaveChildren.Unchecked -= new RoutedEventHandler(ChkHaveChildren_Checked);            
            this.ChkHaveChildren.Checked += new RoutedEventHandler(ChkHaveChildren_Checked);
            this.ChkHaveChildren.Unchecked += new RoutedEventHandler(ChkHaveChildren_Checked);

            //是否需要反馈改变事件注册
            this.ChkNeedFeedback.Checked -= new RoutedEventHandler(ChkNeedFeedback_Checked);
            this.ChkNeedFeedback.Unchecked -= new RoutedEventHandler(ChkNeedFeedback_Checked);
            this.ChkNeedFeedback.Checked += new RoutedEventHandler(ChkNeedFeedback_Checked);
            this.ChkNeedFeedback.Unchecked += new RoutedEventHandler(ChkNeedFeedback_Checked);

            //解释说明事件注册
            this.hybtExpandeExplain.Click -= new RoutedEventHandler(hybtExpandeExplain_Click);
            this.hybtExpandeExplain.Click += new RoutedEventHandler(hybtExpandeExplain_Click);

            //基础计划类型选中事件注册
            this.CombPlanBaseType.SelectionChanged +=new SelectionChangedEventHandler(CombPlanBaseType_SelectionChanged);

            //针对输入计划类型的判断
            BeginJudge();
        }           

        /// <summary>
        /// Swaps the link for the explanation panel; the handlers that show an input tip reverse
        /// this swap.
        /// </summary>
        private void hybtExpandeExplain_Click(object sender, RoutedEventArgs e)
        {
            this.hybtExpandeExplain.Visibility = Visibility.Collapsed;
            this.stpExplain.Visibility = Visibility.Visible;
        }

        private void ChkNeedFeedback_Checked(object sender, RoutedEventArgs e)
        {
            // Convert.ToBoolean turns a null IsChecked into false.
            if (Convert.ToBoolean(this.ChkNeedFeedback.IsChecked))
                this.ChkGroupFeedback.IsEnabled = true;
            else
            {
                // Unchecking feedback also clears group feedback and the group names already
                // stored in WizardPageWords, so no earlier group setup is carried forward.
                this.ChkGroupFeedback.IsChecked = false;
                this.ChkGroupFeedback.IsEnabled = false;
                WizardPageWords.IsNewMetaTypeGroupFeedBack = false;
                WizardPageWords.GroupNames = null;
            }
        }

        /// <summary>
        /// The base type decides whether an equipment layer is required and of which geometry, so
        /// the chosen layer is dropped, the page re-validated and the layer tree rebuilt.
        /// </summary>
        private void CombPlanBaseType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            this.layerId = -1;
            this.txtSelection.Text = "";
            BeginJudge();

            LoadTreeView(BaseToolBar.DrawMap);
        }

        private void ChkHaveChildren_Checked(object sender, RoutedEventArgs e)
        {
            // Feedback is forced off and locked; setting IsChecked to false raises
            // ChkNeedFeedback_Checked when the box was ticked, which in turn clears group
            // feedback.
            if (Convert.ToBoolean(this.ChkHaveChildren.IsChecked))
            {
                //重置是否需要反馈
                this.ChkNeedFeedback.IsChecked = false;                
                this.ChkNeedFeedback.IsChecked = false;                
                this.ChkNeedFeedback.IsEnabled = false;                

                this.stpExplain.Visibility = Visibility.Collapsed;
                this.hybtExpandeExplain.Visibility = Visibility.Visible;
                this.txtInputTip.Text = "计划类型有子类，不能实际执行，因此不可反馈。";
                this.stpInputTip.Visibility = Visibility.Visible;
            }
            else
            {
                // Only re-enables the feedback box; it stays unchecked until the user ticks it
                // again.
                this.ChkNeedFeedback.IsEnabled = true;
            }
        }

        /// <summary>
        /// Reachable only while Next is enabled, that is, after BeginJudge or a layer download has
        /// passed the page.
        /// </summary>
        private void ButtonNextInCentrum_Click(object sender,RoutedEventArgs e)
        {
            //传出要传的值
            WizardPageWords.NewMetaTypeName = this.TxtPlanTypeName.Text.Trim();
            // The first two combo entries are built-in, and their area type comes from their text
            // through GetAreaRealType. Later entries are service plan types whose Tag holds a
            // K9PatrolMetaType; their area type is its MetaDataBaseType. For example, a built-in
            // "路径巡检" gives "线范围".
            WizardPageWords.NewMetaTypeAreaType = this.CombPlanBaseType.SelectedIndex > 1
                    ? ((this.CombPlanBaseType.SelectedItem as ComboBoxItem).Tag as K9PatrolMetaType)
                    .MetaDataBaseType
                    : GetAreaRealType(Convert.ToString((this.CombPlanBaseType.SelectedItem as ComboBoxItem).Content));
            // For built-in entries the base name is whatever string sits in the item's Tag; for
            // service entries it is the parent plan type's name.
            WizardPageWords.NewMetaTypeBaseName = this.CombPlanBaseType.SelectedIndex > 1
                ? ((this.CombPlanBaseType.SelectedItem as ComboBoxItem).Tag as K9PatrolMetaType)
                    .MetaTypeName
                : Convert.ToString((this.CombPlanBaseType.SelectedItem as ComboBoxItem).Tag);
            WizardPageWords.IsNewMetaTypeHasChildren = Convert.ToBoolean(this.ChkHaveChildren.IsChecked);
            WizardPageWords.IsNewMetaTypeNeedFeedBack = Convert.ToBoolean(this.ChkNeedFeedback.IsChecked);
            WizardPageWords.EquipmentName = this.txtSelection.Text;
            WizardPageWords.EquipmentLayerID = layerId;
            // Copied only when feedback is on; otherwise WizardPageWords keeps its current value,
            // which ChkNeedFeedback_Checked sets to false on unchecking.
            if (WizardPageWords.IsNewMetaTypeNeedFeedBack)
                WizardPageWords.IsNewMetaTypeGroupFeedBack = Convert.ToBoolean(this.ChkGroupFeedback.IsChecked);

            // Area-based types need no equipment, so any layer name is cleared and the layer ID
            // becomes 0 rather than the -1 used for no selection.
            if (WizardPageWords.NewMetaTypeAreaType == "区范围")
            {
                WizardPageWords.EquipmentName = "";
                WizardPageWords.EquipmentLayerID = 0;
            }
        }

        /// <summary>
        /// Maps a built-in base-type label to an area type; an unknown label gives an empty string,
        /// which matches none of the area checks.
        /// </summary>
        private string GetAreaRealType(string name)
        {
            switch (name)
            {
                case "设备巡检":
                    return "点范围";
                case "路径巡检":
                    return "线范围";
                case "区域巡检":
                    return "区范围";
            }
            return "";
        }

        /// <summary>
        /// 获取本地化的计划类型
        /// </summary>
        private void GetMetaTypes()
        {
            // A new client is created on each call, pointed at PatrolService.svc under the
            // session's patrol server URL.
            PatrolServiceClient client = WcfServiceClientFactory<PatrolServiceClient, IPatrolService>
                .CreateServiceClient(new Uri(Session.PatrolServerURL + "/PatrolService.svc"));
            client.GetPatrolMetaTypesAsync();
            client.GetPatrolMetaTypesCompleted += new EventHandler<GetPatrolMetaTypesCompletedEventArgs>(patrolService_GetPatrolMetaTypesCompleted);
           
        }

        /// <summary>
        /// Only plan types marked HasChildren become base types, and BeAChildOfComb skips names
        /// already in the combo, so a repeated load adds no duplicates. Any exception is swallowed,
        /// which leaves the combo unchanged.
        /// </summary>
        private void patrolService_GetPatrolMetaTypesCompleted(object sender, GetPatrolMetaTypesCompletedEventArgs e)
        {
            try
            {
                if (e.Result == ErrorMsg.Success)
                {
                    // Stored before filtering, so duplicate-name checks see every type, including
                    // those without children.
                    metaTypes = e.K9MetaTypes;
                    foreach (var item in metaTypes)
                    {
                        if (item.HasChildren && !BeAChildOfComb(item.MetaTypeName))
                        {
                            ComboBoxItem subItem = new ComboBoxItem();
                            subItem.Content = item.MetaTypeName;
                            subItem.Tag = item;
                            this.CombPlanBaseType.Items.Add(subItem);
                        }
                    }
                }

            }
            catch { }
        }
  
        private void TxtPlanTypeName_TextChanged(object sender, TextChangedEventArgs e)
        {
            BeginJudge();
        }

        /// <summary>
        /// 下一步按钮是否可用的控制：
        /// 判断计划类型名称不能为空；
        /// 判断计划类型名称不能与系统中已存在的计划类型重名
        /// 若为下发设备类，需选择设备类
        /// </summary>
        private void BeginJudge()
        {
            // A numeric name is refused with its own tip. Otherwise && stops at the first failing
            // check. An empty name disables Next without changing the tip. JudgeNameIsExists and
            // EquipmentSelected write their own tips when they fail. For an area type with no
            // layer, EquipmentSelected writes its tip, which the success branch then clears.
            double parsedNum = 0;
            // NumberStyles.Any under the current culture accepts forms such as "12", "-3.5" or
            // "1e3", so names like these are refused.
            bool isNumber = double.TryParse(this.TxtPlanTypeName.Text, NumberStyles.Any,
                        CultureInfo.CurrentCulture.NumberFormat, out parsedNum);
            if (isNumber)//判断是否输入数字
            {
                this.stpExplain.Visibility = Visibility.Collapsed;
                this.hybtExpandeExplain.Visibility = Visibility.Visible;
                this.txtInputTip.Text = "计划类型名称不可为数字，请另取名称!";
                this.stpInputTip.Visibility = Visibility.Visible;
                this.ButtonNext.IsEnabled = false;
            }
            else
            {
                // Resolved the same way as in ButtonNextInCentrum_Click; the area type decides
                // whether a layer is required.
                string areaType = this.CombPlanBaseType.SelectedIndex > 1
                    ? ((this.CombPlanBaseType.SelectedItem as ComboBoxItem).Tag as K9PatrolMetaType)
                    .MetaDataBaseType
                    : GetAreaRealType(Convert.ToString((this.CombPlanBaseType.SelectedItem as ComboBoxItem).Content));
                if (!string.IsNullOrEmpty(this.TxtPlanTypeName.Text.Trim()) && !JudgeNameIsExists() && (EquipmentSelected() || (areaType == "区范围")))
                {
                    this.ButtonNext.IsEnabled = true;
                    this.txtInputTip.Text = "";
                    this.stpInputTip.Visibility = Visibility.Collapsed;
                }
                else
                {
                    this.ButtonNext.IsEnabled = false;
                } 
            }            
        }
  

       

        private bool JudgeNameIsExists()
        {
            bool judge = false;

            // Returns true whenever the name must be refused. That covers an empty name, one of
            // the three area-type words, a match among metaTypes, or an exception during lookup.
            // In the empty case the empty trimmed name is prefixed, so only the message shows.
            if (string.IsNullOrEmpty(this.TxtPlanTypeName.Text.Trim())    
                || this.TxtPlanTypeName.Text.Trim() == "点范围"
                ||  this.TxtPlanTypeName.Text.Trim() == "线范围"
                || this.TxtPlanTypeName.Text.Trim() == "区范围")
            {
                this.txtInputTip.Text = string.IsNullOrEmpty(this.TxtPlanTypeName.Text.Trim()) 
                    ? this.TxtPlanTypeName.Text.Trim() + "计划名称为空，请填写名称!" 
                    : this.TxtPlanTypeName.Text.Trim() + "已存在，请重新输入!";
                this.stpInputTip.Visibility = Visibility.Visible;
                judge = true;
            }
            else
            {                
                try
                {
                    // With no types loaded nothing is found and the name passes.
                    if (metaTypes != null && metaTypes.Count > 0)
                    {
                        var result = metaTypes.Where(r => r.MetaTypeName == this.TxtPlanTypeName.Text.Trim());
                        foreach (var item in result)
                        {
                            if (item.MetaTypeName != null)
                            {
                                judge = true;
                                this.stpExplain.Visibility = Visibility.Collapsed;
                                this.hybtExpandeExplain.Visibility = Visibility.Visible;
                                this.txtInputTip.Text = "计划类型已存在，请另取名称!";
                                this.stpInputTip.Visibility = Visibility.Visible;
                                break;
                            } 
                        }
                    }
                }
                catch
                {
                    judge = true;
                    this.stpExplain.Visibility = Visibility.Collapsed;
                    this.hybtExpandeExplain.Visibility = Visibility.Visible;
                    this.txtInputTip.Text = "服务未加载，无法判断计划名称是否已存在!";
                    this.stpInputTip.Visibility = Visibility.Visible;
                } 
            }

            return judge;
        }

        /// <summary>
        /// Checks only that a layer index was recorded; geometry was already matched when the layer
        /// was downloaded.
        /// </summary>
        private bool EquipmentSelected()
        {
            bool judge = false;
            try
            {
                if (this.layerId != -1)
                    judge = true;
            }
            catch { }
            if (!judge)
            {
                this.stpExplain.Visibility = Visibility.Collapsed;
                this.hybtExpandeExplain.Visibility = Visibility.Visible;
                this.txtInputTip.Text = "请选择设备类型!";
                this.stpInputTip.Visibility = Visibility.Visible;
            }
            return judge;
        }


        /// <summary>
        /// Builds a new LayerManager over BaseToolBar.DrawMap on each call, so the tree and its
        /// selection are replaced. An empty tree gets height 0 and is not put into drpType, which
        /// keeps its previous content. Otherwise only the new tree gets the click handler.
        /// </summary>
        private void LoadTreeView(Map map)
        {
            LayerManage.LayerManager layerManage = new LayerManage.LayerManager(BaseToolBar.DrawMap,false);
            treeView = layerManage.LayerTree;
            treeView.Width = 150;
            if (treeView.Items.Count == 0)
            {
                treeView.Height = 0;
            }
            else
            {
                treeView.ItemClick += new EventHandler<SourcedEventArgs>(treeView_ItemClick);
                drpType.Content = layerManage;//树形视图装载进入控件组件
            }
        }

        private void treeView_ItemClick(object sender, SourcedEventArgs e)
        {
            // With no selection the shown layer name is cleared, but layerId keeps its value.
            if (treeView.SelectedItem != null)
            {
                LayerManage.ItemHeader nodeInfo = (LayerManage.ItemHeader)((C1.Silverlight.C1HierarchicalPresenter)treeView.SelectedItem).Header;

                string areaType = this.CombPlanBaseType.SelectedIndex > 1
                    ? ((this.CombPlanBaseType.SelectedItem as ComboBoxItem).Tag as K9PatrolMetaType)
                    .MetaDataBaseType
                    : GetAreaRealType(Convert.ToString((this.CombPlanBaseType.SelectedItem as ComboBoxItem).Content));

                // A negative layer ID is refused unless the type is area-based. For area types the
                // click goes on to BindLayerDetailInfo, which makes no request for negative IDs.
                // The early return here skips rebuilding the tree and closing the dropdown.
                if (nodeInfo.LayerID < 0 && areaType != "区范围")
                {
                    txtSelection.Text = "该图层不支持查询";
                    layerId = -1;
                    return;
                }
                BindLayerDetailInfo(nodeInfo.LayerID);
            }
            else
            {
                txtSelection.Text = "";
            }
            // The tree is rebuilt and the dropdown closed before the download finishes;
            // txtSelection and layerId are set later, in client_DownloadStringCompleted.
            LoadTreeView(BaseToolBar.DrawMap);
            drpType.IsDropDownOpen = false;
           
        }       

        /// <summary>
        /// Compares against each item's Content text, so a built-in entry with the same text also
        /// blocks a service type.
        /// </summary>
        private bool BeAChildOfComb(string name)
        {
            bool judge = false;
            foreach (ComboBoxItem subItem in this.CombPlanBaseType.Items)
            {
                if (subItem.Content.ToString() == name)
                {
                    judge = true;
                    break;
                }
            }
            return judge;
        }

        /// <summary>
        /// Requests "&lt;MapServiceUrl&gt;/&lt;layerID&gt;?f=json", for example ".../5?f=json" for
        /// layer 5, and decodes the reply as UTF-8.
        /// </summary>
        private void BindLayerDetailInfo(int layerID)
        {
            if (layerID >= 0)
            {
                WebClient client = new WebClient();
                Uri uri = new Uri(Session.MapServiceUrl + "/" + layerID + "?f=json", UriKind.Absolute);
                client.Encoding = Encoding.UTF8;
                client.DownloadStringCompleted += new DownloadStringCompletedEventHandler(client_DownloadStringCompleted);
                client.DownloadStringAsync(uri);
            }
        }

        private void client_DownloadStringCompleted(object sender, DownloadStringCompletedEventArgs e)
        {
            // A failed download shows the error and leaves layerId and the selection unchanged.
            if (e.Error != null)
            {
                C1MessageBox.Show(e.Error.Message);
                return;
            }
            // Get the returned JSON string.
            string result = e.Result;

            FeatureLayer layerDetail = new FeatureLayer();
            DataContractJsonSerializer jsonSerializer = new DataContractJsonSerializer(typeof(FeatureLayer));
            MemoryStream stream = new MemoryStream(Encoding.UTF8.GetBytes(result));
            try
            {
                // A parse error, or a missing GeometryType, lands in the empty catch below and
                // leaves the page as it was.
                layerDetail = jsonSerializer.ReadObject(stream) as FeatureLayer;
                string areaType = this.CombPlanBaseType.SelectedIndex > 1
                    ? ((this.CombPlanBaseType.SelectedItem as ComboBoxItem).Tag as K9PatrolMetaType)
                    .MetaDataBaseType
                    : GetAreaRealType(Convert.ToString((this.CombPlanBaseType.SelectedItem as ComboBoxItem).Content));

                // The geometry must fit the base type: "point" layers for 点范围 and "polyline"
                // layers for 线范围, compared case-insensitively.
                if ((layerDetail.GeometryType.ToLower() == "point" && areaType == "点范围")
                    || (layerDetail.GeometryType.ToLower() == "polyline" && areaType == "线范围"))
                {
                    this.txtSelection.Text = layerDetail.Name;
                    this.layerId = Convert.ToInt32(layerDetail.ID);
                    // Next is enabled only if the name, which may have changed during the
                    // download, still passes the duplicate and non-numeric checks.
                    if (!JudgeNameIsExists() && !double.TryParse(this.TxtPlanTypeName.Text, NumberStyles.Any, CultureInfo.CurrentCulture.NumberFormat, out double parsedNum))
                    {
                        this.ButtonNext.IsEnabled = true;
                        this.txtInputTip.Text = "";
                        this.stpInputTip.Visibility = Visibility.Collapsed;
                    }
                }
                else if (areaType == "区范围")
                {
                    if (!JudgeNameIsExists() && !double.TryParse(this.TxtPlanTypeName.Text, NumberStyles.Any, CultureInfo.CurrentCulture.NumberFormat, out double parsedNum))
                    {
                        this.ButtonNext.IsEnabled = true;
                        this.txtInputTip.Text = "";
                        this.stpInputTip.Visibility = Visibility.Collapsed;
                    }
                }
                else
                {
                    // A point or line type given a layer of another geometry disables Next.
                    this.stpExplain.Visibility = Visibility.Collapsed;
                    this.hybtExpandeExplain.Visibility = Visibility.Visible;
                    this.txtInputTip.Text = "设备类型的几何形态与计划类型不匹配!";
                    this.stpInputTip.Visibility = Visibility.Visible;
                    this.ButtonNext.IsEnabled = false;
                }

            }
            catch
            { }
        }
    }
}

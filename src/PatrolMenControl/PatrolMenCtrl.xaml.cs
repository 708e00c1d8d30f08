/*
 * Builds a tree of patrol officers for a popup: the constructor starts an asynchronous service
 * call, and its completion handler fills patrolMenTree. The tree gets a company node, then one
 * node per permitted department and, under each, a checkbox node per officer. Checkbox state lives
 * in the session-wide SessionManage.Session.PatrolMenShowFlg dictionary keyed by officer ID, so
 * choices survive rebuilding this control. On Loaded, the scroll viewer is sized from the BoxPage
 * stored in Tag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using K9PatrolManage.PatrolServices;
using MapGISClientControl;

namespace K9PatrolManage.PatrolMenControl
{
    public partial class PatrolMenCtrl : UserControl
    {
        PatrolServices.PatrolServiceClient patrolService = null;
        public PatrolMenCtrl()
        {
            InitializeComponent();
            // The request starts in the constructor, before Loaded, so the reply may arrive before
            // or after sizing.
            GetPatrolMen();
           
            this.Loaded += new RoutedEventHandler(PatrolMenCtrl_Loaded);
        }
# region 数据绑定
        private void PatrolMenCtrl_Loaded(object sender, RoutedEventArgs e)
        {
            // Tag must already hold the hosting BoxPage; e.g. a 600 by 800 page gives a 510 by 735
            // viewer.
            this.scvDetail.Height = (this.Tag as GDev.PopupBox.BoxPage).ActualHeight - 90;
            this.scvDetail.Width = (this.Tag as GDev.PopupBox.BoxPage).ActualWidth - 65;
        }
        //获取巡警数据源
        void GetPatrolMen()
        {
            // The client is built from the session's PatrolServerURL with "/PatrolService.svc"
            // appended.
            patrolService = WcfServiceClientFactory<PatrolServices.PatrolServiceClient, PatrolServices.IPatrolService>.CreateServiceClient(new Uri(SessionManage.Session.PatrolServerURL + "/" + "PatrolService.svc"));
            patrolService.GetPatrolMenCompleted += new EventHandler<PatrolServices.GetPatrolMenCompletedEventArgs>(patrolService_GetPatrolMenCompleted);
            patrolService.GetPatrolMenAsync();
        }
        void patrolService_GetPatrolMenCompleted(object sender, GetPatrolMenCompletedEventArgs e)
        {
            try
            {
                // The tree is filled only for a Success result with a non-null list. Any exception
                // while building it is shown, leaving whatever items were already added.
                if (e.Result == PatrolServices.ErrorMsg.Success)
                {
                    // A null list is skipped silently.
                    if (e.patrolmens != null)
                    {
                        showPatrolFlg(e.patrolmens);
                    }
                }
            }
            catch (Exception ex)
            {
                C1.Silverlight.C1MessageBox.Show(ex.Message);
            }
        }
        void showPatrolFlg(List<PatrolMenMod> men)
        {
            // An empty list adds nothing at all, not even the company node.
            if (men.Count > 0)
            {
                C1.Silverlight.C1TreeViewItem companyItem = new C1.Silverlight.C1TreeViewItem();
                ItemHeader companyHeader = new ItemHeader();
                if (!string.IsNullOrEmpty(SessionManage.Session.CompanyName))
                {
                    companyHeader.Text = SessionManage.Session.CompanyName;
                }
                else
                {
                    companyHeader.Text = "公司";
                }
                companyHeader.ShowCheckBox = false;
                companyHeader.self = companyItem;
                companyItem.Header = companyHeader;
                // Department nodes are added next to this node at the top level, not beneath it.
                this.patrolMenTree.Items.Add(companyItem);
                // Holds the departments already given a node, so each appears once.
                List<string> departments = new List<string> { };
                foreach (PatrolMenMod m in men)
                {
                    if (!departments.Contains(m.strPTMen_Dept) )
                    {
                        // Admins see every department; other users only those their DepartName
                        // contains. A refused department is not recorded, so the check runs again
                        // for each of its officers.
                        if (SessionManage.Session.UserInfo.IsAdmin || SessionManage.Session.UserInfo.DepartName.Contains(m.strPTMen_Dept))
                        {
                            departments.Add(m.strPTMen_Dept);
                            C1.Silverlight.C1TreeViewItem departmentItem = new C1.Silverlight.C1TreeViewItem();
                            ItemHeader departmentHeader = new ItemHeader();
                            departmentItem.Tag = "部门";
                            departmentHeader.Text = m.strPTMen_Dept;
                            departmentHeader.ShowCheckBox = false;
                            departmentHeader.self = departmentItem;
                            departmentItem.Header = departmentHeader;
                            departmentItem.IsExpanded = true;
                            this.patrolMenTree.Items.Add(departmentItem);
                        }
                    }
                }
                // The second pass adds officers under the department nodes; an officer is placed
                // under the node whose header text equals the officer's department.
                foreach (C1.Silverlight.C1TreeViewItem treeItem in this.patrolMenTree.Items)
                {
                    ItemHeader treeItemHeader = (ItemHeader)treeItem.Header;
                    foreach (PatrolMenMod m in men)
                    {
                        if (m.strPTMen_Dept == treeItemHeader.Text && treeItem.Tag.ToString() == "部门")
                        {
                            C1.Silverlight.C1TreeViewItem manItem = new C1.Silverlight.C1TreeViewItem();
                            ItemHeader manHeader = new ItemHeader();
                            manItem.Tag = "人员";
                            manHeader.Text = m.strPTMen_Name;

                            // Created on first use; it lives in the session, so it is shared with
                            // other code reading the same flags.
                            if (SessionManage.Session.PatrolMenShowFlg == null)
                            {
                                SessionManage.Session.PatrolMenShowFlg = new Dictionary<int, bool>();
                            }
                            // A first-seen officer defaults to shown; a known ID keeps its earlier
                            // choice.
                            if (!(SessionManage.Session.PatrolMenShowFlg.Keys.Contains(m.nPTMen_ID)))
                            {
                                SessionManage.Session.PatrolMenShowFlg.Add(m.nPTMen_ID, true);
                            }
                            manHeader.ShowCheckBox = true;
                            manHeader.HeaderCheckBox.IsChecked = SessionManage.Session.PatrolMenShowFlg[m.nPTMen_ID];
                            manHeader.self = manItem;

                            manItem.Header = manHeader;
                            // Copied so each lambda keeps its own officer's ID.
                            int id = m.nPTMen_ID;
                            manHeader.HeaderCheckBox.Click += (s, e) =>
                            {
                                // The flag is updated before TraceManager.patrolmen.Show() is
                                // called, so that call sees the new value.
                                SessionManage.Session.PatrolMenShowFlg[id] = manHeader.IsChecked;
                                TraceManager.patrolmen.Show();
                            };
                            treeItem.Items.Add(manItem);
                        }
                    }
                }
            }
        }
    }
        #endregion
}

/*
 * Dialog that assigns the plan rows chosen earlier to one patrol worker. The constructor stores
 * the area type, plan table and selected point IDs, sets which checkboxes are shown, and starts an
 * async fetch of patrol men that fills the combo box. On load, both date pickers default to now,
 * and the normal checkbox controls whether the end date can be edited. OK builds an
 * AssignPointPlan from the session user, the chosen worker, the flags and the dates, checks it,
 * and sends it to the patrol service. It then reports the result and closes the hosting BoxPage
 * held in Tag.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using MapGISClientControl;
using Zondy.MapGIS.CIVClient;
using K9PatrolManage.PatrolServices;
using System.Collections.Generic;
using GDev.PopupBox;

namespace K9PatrolManage
{
    public partial class PointAssignment : UserControl
    {
        /// <summary>
        /// Created in the constructor; btnOk_Click reuses it for the assignment call.
        /// </summary>
        private PatrolServiceClient psc = null;
        string areaType = string.Empty;
        string tableName=string.Empty;
        int tableID = 0;
        /// <summary>
        /// IDs of the rows picked before the dialog opened; btnOk_Click counts them for its checks
        /// and sends them as PointIds.
        /// </summary>
        private List<int> pointIds = null;
        /// <summary>
        /// 构造函数
        /// </summary>
        public PointAssignment(string areaType,int tableID,string tableName,List<int> pointIds)
        {
            InitializeComponent();

            this.areaType = areaType;
            this.tableID = tableID;
            this.tableName = tableName;
            this.pointIds = pointIds;
            Loaded += PointAssignment_Loaded;
            //根据功能的不同设置界面UI
            if (areaType == "区范围")//区域巡检
            {
                // For "区范围" the all and normal boxes are hidden, and ChkUsed is checked and then
                // hidden, so IsUsed is sent as true without the user seeing the box.
                chkAll.Visibility = Visibility.Collapsed;
                ChkUsed.IsEnabled = true;
                ChkUsed.IsChecked = true;
                ChkNormal.Visibility = Visibility.Collapsed;
                ChkUsed.Visibility = Visibility.Collapsed;
            }
            else
            {
                // Every other area type shows both boxes, with ChkUsed checked by default.
                ChkNormal.IsEnabled = true; ;
                ChkUsed.IsEnabled = true;
                ChkUsed.IsChecked = true;
                ChkNormal.Visibility = Visibility.Visible;
                ChkUsed.Visibility = Visibility.Visible;
            }
            //获取下拉菜单 
            psc = WcfServiceClientFactory<PatrolServiceClient, IPatrolService>.CreateServiceClient(new Uri(SessionManage.Session.PatrolServerURL + "/PatrolService.svc"));
            tbkTableName.Text = tableName;
            // The handler is attached before GetPatrolMenAsync runs. Each item shows the worker's
            // name and keeps the whole PatrolMenMod in Tag, which btnOk_Click reads back. A null
            // list leaves the combo empty.
            psc.GetPatrolMenCompleted += (s, e) =>
            {
                if (e.patrolmens != null)
                {
                    e.patrolmens.ForEach(m =>
                    {
                        this.cmbMen.Items.Add(new ComboBoxItem() { Content=m.strPTMen_Name,Tag=m});
                    });
                 
                }
            };
            psc.GetPatrolMenAsync();
        }

        private void PointAssignment_Loaded(object sender, RoutedEventArgs e)
        {
            dpStart.DateTime = DateTime.Now;
            dpEnd.DateTime = DateTime.Now;

            // Checked and Unchecked share one handler, which reads the box's current state instead
            // of the event type.
            ChkNormal.Checked += ChkNormal_Checked;
            ChkNormal.Unchecked += ChkNormal_Checked;

            ToolTipService.SetToolTip(ChkNormal, "设备和路径两类计划中的常规任务由数据库作业驱动,\r\n自设定的开始时间起每天凌晨0时自动复制一条常规计划。\r\n此计划预期执行时间为当日0时至次0时。");
        }

        private void ChkNormal_Checked(object sender, RoutedEventArgs e)
        {
            CheckBox chkNormal = (CheckBox)sender;
            // IsChecked is nullable, and Convert.ToBoolean turns null into false, so an
            // indeterminate box leaves the end date editable.
            if (Convert.ToBoolean(chkNormal.IsChecked))
                dpEnd.IsEnabled = false;
            else
                dpEnd.IsEnabled = true;
        }

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            AssignPointPlan assignPointPlan = new AssignPointPlan();
            assignPointPlan.AssignerID = SessionManage.Session.UserInfo.UserID;
            assignPointPlan.AssignerName =SessionManage.Session.UserInfo.TrueName;
            assignPointPlan.IsAll = chkAll.IsChecked ?? false;

            // If "all" is not ticked and no rows were picked, dismissing the message closes the
            // dialog.
            if (assignPointPlan.IsAll == false && pointIds.Count <= 0)
            {
                C1.Silverlight.C1MessageBox.Show("请返回勾选要分配的计划条目!", "提示", C1.Silverlight.C1MessageBoxButton.OK, C1.Silverlight.C1MessageBoxIcon.Information,
                    (r) => { (Tag as BoxPage).Close(); });
            }
            else
            {
                // A "区域巡检" table accepts only one row per assignment.
                if (tableName == "区域巡检" && pointIds.Count > 1)
                {
                    C1.Silverlight.C1MessageBox.Show("只能选择一条计划进行分配!");
                    return;
                }
                if (cmbMen.SelectedIndex < 0)
                {
                    C1.Silverlight.C1MessageBox.Show("请选择巡检员!");
                    return;
                }
                assignPointPlan.PlanTypeID = tableID;
                assignPointPlan.IsNormal = Convert.ToBoolean(ChkNormal.IsChecked);
                assignPointPlan.IsUsed = Convert.ToBoolean(ChkUsed.IsChecked);
                assignPointPlan.CheckerID = ((cmbMen.SelectedItem as ComboBoxItem).Tag
                    as PatrolMenMod).nPTMen_ID;
                assignPointPlan.CheckerName = ((cmbMen.SelectedItem as ComboBoxItem).Tag
                                   as PatrolMenMod).strPTMen_Name;
                assignPointPlan.PatrolDept = ((cmbMen.SelectedItem as ComboBoxItem).Tag
                                   as PatrolMenMod).strPTMen_Dept;
                // A picker left empty falls back to the current time.
                assignPointPlan.Start = dpStart.DateTime ?? DateTime.Now;
                assignPointPlan.End = dpEnd.DateTime ?? DateTime.Now;
                assignPointPlan.PointIds = this.pointIds;

                var st = assignPointPlan.Start;
                // If start is not before end, the two are swapped, so start 10:00 and end 09:00
                // become 09:00 to 10:00. Equal values stay equal.
                if (assignPointPlan.Start >= assignPointPlan.End)
                {
                    assignPointPlan.Start = assignPointPlan.End;
                    assignPointPlan.End=st;
                }
                // Seconds are normalised: start goes to :00 and end to :59 of its minute, so
                // 09:00:41 to 10:00:12 becomes 09:00:00 to 10:00:59.
                assignPointPlan.Start = Convert.ToDateTime(assignPointPlan.Start.ToString("yyyy-MM-dd HH:mm") + ":00");
                assignPointPlan.End = Convert.ToDateTime(assignPointPlan.End.ToString("yyyy-MM-dd HH:mm") + ":59");
                psc.AssignPointRowPlanAsync(tableName, assignPointPlan);
                psc.AssignPointRowPlanCompleted += (sc, ex) =>
                {
                    // Reading ex.Result throws when the async call failed, and the catch reports
                    // this as a service configuration problem.
                    try
                    {

                        // On success the message carries changedRowCount as returned by the
                        // service.
                        string resultMsg = ex.Result == ErrorMsg.Success ? ("分配成功:" + ex.changedRowCount + "条计划已分配!") :"未完成分配";
                        C1.Silverlight.C1MessageBox.Show(resultMsg,
                            "分配结果",
                            C1.Silverlight.C1MessageBoxButton.OK,
                            C1.Silverlight.C1MessageBoxIcon.Information,
                            (r) =>
                            {
                                if (ex.Result == ErrorMsg.Success)
                                {
                                    (Tag as BoxPage).Close();
                                }
                            });
                    }
                    catch
                    {
                        C1.Silverlight.C1MessageBox.Show("分配异常，请检查服务配置!");
                    }
                  
                    (Tag as BoxPage).Close();
                };
            }
           
        }
        /// <summary>
        /// Cancel closes the BoxPage host without calling the service.
        /// </summary>
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            (Tag as BoxPage).Close();
        }
    }  
}

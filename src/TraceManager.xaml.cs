/*
 * A toolbar panel for patrol traces. It shows and hides the patrol-men locator, and it lets the
 * user draw a rectangle to delete trace points, then commit or roll back those deletions through
 * the PatrolTraceController singleton. It also opens a patrol-men display-control popup. A
 * permission check at construction can replace the three delete handlers with a no-permission
 * message.
 */
using System.Windows;
using System.Windows.Controls;
using SessionManage.ServiceReference;
using System;
using System.Windows.Input;
using SessionManage;
using C1.Silverlight;
using MapGISClientControl;
using K9PatrolManage.PatrolMenControl;
using LayerManage;
using Zondy.MapGIS.CIVClient.Geometry;
using Zondy.MapGIS.CIVClient;
using Zondy.MapGIS.CIVClient.Renderer;



namespace K9PatrolManage
{
    public partial class TraceManager : UserControl
    {
        private ViewManager viewManage = null;
        /// <summary>
        /// Static, so every TraceManager shares one locator. Only the first constructor creates it.
        /// </summary>
        public static LocatePatrolMen patrolmen = null;
        public TraceManager(ViewManager vm)
        {
            // Required to initialize variables
            InitializeComponent();
            viewManage = vm;
            if (patrolmen == null)
                patrolmen = new LocatePatrolMen(BaseToolBar.BaseViewManager, BaseToolBar.DrawMap);
            // Must run after InitializeComponent so the image controls exist when their handlers
            // are swapped.
            setFunctionState();
        }

        private void setFunctionState()
        {
            // Handlers are only swapped when the user is neither an admin nor granted the
            // trace-point delete function.
            if (!UserFunctionQuery.IsAdmin() && !UserFunctionQuery.HasFunction("巡线轨迹点删除"))
            {
                // Detaching first keeps the real action from running alongside NoFunctions.
                this.imgStartDelete.MouseLeftButtonUp -= imgStartDelete_MouseLeftButtonUp;
                this.imgCommitDelete.MouseLeftButtonUp -= imgCommitDelete_MouseLeftButtonUp;
                this.imgRollbackDelete.MouseLeftButtonUp -= imgRollbackDelete_MouseLeftButtonUp;
                this.imgStartDelete.MouseLeftButtonUp += NoFunctions;
                this.imgCommitDelete.MouseLeftButtonUp += NoFunctions;
                this.imgRollbackDelete.MouseLeftButtonUp += NoFunctions;
            }
        }

       

       
        private void NoFunctions(object sender, MouseButtonEventArgs e)
        {
            C1.Silverlight.C1MessageBox.Show("对不起，您无权进行此项操作，请联系管理员。");
        }

        private void imgShowMen_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            patrolmen.Show();
            
        }

        private void imgHideMen_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            patrolmen.Close();
        }

        private void imgStartDelete_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // There are three states. Show arms rectangle drawing, Hide asks the user to show the
            // trace first, and any other state refuses the operation with a message.
            if (Session.PatrolTraceCleared == TraceForm.Show)
            {
                // Clears earlier draw handlers so the completed rectangle reaches only
                // PatrolTraceController's DrawObject_DrawComplete.
                BaseToolBar.BaseViewManager.RemoveDrawEvent();
                BaseToolBar.BaseViewManager.AddDrawEvent(BaseToolBar.DrawObject,
                new EventHandler<DrawEventArgs>(PatrolTraceController.Instance.DrawObject_DrawComplete),
                    DrawEventType.Complete);
                // The mode is set while the draw object is deactivated and disabled, then it is
                // re-enabled so the next drag draws a rectangle.
                BaseToolBar.DrawObject.Deactivate();
                BaseToolBar.DrawObject.IsEnabled = false;
                BaseToolBar.DrawObject.DrawMode = Zondy.MapGIS.CIVClient.DrawMode.Rectangle;
                BaseToolBar.DrawObject.IsEnabled = true;
            }
            else if (Session.PatrolTraceCleared == TraceForm.Hide)
            {
                C1MessageBox.Show("当前未显示轨迹，请首先显示轨迹");
            }
            else
            {
                C1MessageBox.Show("轨迹回放状态下不可进行此操作！");
            }
        }

        /// <summary>
        /// Opens a modal 400 by 500 popup holding a stretched PatrolMenCtrl. It does not end any
        /// deletion.
        /// </summary>
        private void imgEndDelete_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            PatrolMenCtrl pmc = new PatrolMenCtrl();
            pmc.VerticalAlignment = VerticalAlignment.Stretch;
            pmc.HorizontalAlignment = HorizontalAlignment.Stretch;

            viewManage.OpenModalPopupBox1(pmc, "巡线员显示控制", false, PopupBoxEffect.None,400,500);
        }

        private void imgCommitDelete_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Applies the pending deletions. Rollback below discards them instead.
            PatrolTraceController.Instance.Commit();
        }

        private void imgRollbackDelete_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            PatrolTraceController.Instance.Rollback();
        }

      

        
    }
}

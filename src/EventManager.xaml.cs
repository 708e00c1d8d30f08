/*
 * Hosts four event tabs and feeds them all from one EventMan. Choosing a tab highlights its header
 * and calls Start on that tab's content with the shared object. The export action added to the
 * host page on load calls Export on whichever tab is selected. Both handlers pick the content type
 * from the header text and discard any exception, so a bad cast or missing content leaves the tab
 * as it was.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using C1.Silverlight;
using PanelManage;
using GDev.PopupBox;
using MapGISClientControl;

namespace K9PatrolManage
{
    public partial class EventManager : UserControl
    {
        /// <summary>
        /// Shared with every tab's Start call; it is assigned before InitializeComponent so it is
        /// already set if a selection change fires while the XAML loads.
        /// </summary>
        private EventMan man = null;

        public EventManager(EventMan man)
        {
            this.man = man;

            InitializeComponent();

            // When this handler runs, Tag must hold the host BoxPage, because the handler casts it
            // without a check before adding the export action.
            this.Loaded += new RoutedEventHandler(EventManager_Loaded);
        }

        //弹出界面加载事件
        void EventManager_Loaded(object sender, RoutedEventArgs e)
        {
            //配置界面的导出EXCEL表格功能
            (this.Tag as BoxPage).AddOperation(Utility.GetExportImageControl(
                "导出", new MouseButtonEventHandler(btnExport_MouseLeftButtonDown)));
        }

        //Header切换，将该处所对应的事件类型更新出来
        private void tcAllEvents_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // Only the first newly selected item matters; an event that only removes items
                // does nothing.
                if (e.AddedItems.Count > 0)
                {
                    C1TabItem item = e.AddedItems[0] as C1TabItem;

                    if (tcAllEvents != null)
                    {
                        tcAllEvents.Items.ToList().ForEach(i =>
                        {
                            (i as C1TabItem).Foreground = new SolidColorBrush(Colors.White);
                        });
                    }

                    item.Foreground = new SolidColorBrush(Colors.Black);

                    // Headers must match these strings exactly, or nothing is started. The
                    // in-progress tab and the all-events tab share one content type and differ
                    // only by the flag passed to Start.
                    switch (item.Header.ToString())
                    {
                        case "在办事件":
                            (item.Content as UndoingManager).Start(man, false);
                            break;
                        case "已办事件":
                            (item.Content as DoingManager).Start(man);
                            break;
                        case "历史事件":
                            (item.Content as DoneManager).Start(man);
                            break;
                        case "所有事件":
                            (item.Content as UndoingManager).Start(man, true);
                            break;
                    }
                }
            }
            catch
            {
            }
        }

        //导出事件信息表
        private void btnExport_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                C1TabItem item = tcAllEvents.SelectedItem as C1TabItem;
                if (item != null)
                {
                    switch (item.Header.ToString())
                    {
                        case "在办事件":
                        case "所有事件":
                            (item.Content as UndoingManager).Export();
                            break;
                        case "已办事件":
                            (item.Content as DoingManager).Export();
                            break;
                        case "历史事件":
                            (item.Content as DoneManager).Export();
                            break;
                    }
                }
            }
            catch
            {
            }
        }
    }
}

/*
 * Lists patrol meta types from the patrol WCF service as rows in stpMetaTypes and lets the user
 * delete one. On Loaded the page hides its Next and Back buttons and calls GetMetaTypes, whose
 * completion handler rebuilds every row from the reply. Each row is a horizontal StackPanel
 * holding three children: a bordered TextBlock with the type name and its HasChildren flag in Tag,
 * a collapsed edit link and a delete link. The delete handler reads the name and flag back from
 * that row, confirms with the user and calls DropPlanTypeByName, and that call's completion
 * reloads the list. Each service call builds its own client from Session.PatrolServerURL.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Media.Animation;
using SessionManage;
using C1.Silverlight;
using K9PatrolManage.PatrolServices;
using System.ServiceModel;
using MapGISClientControl;

namespace K9PatrolManage
{
    /// <summary>
    ///  巡检基类修改界面
    ///  列出巡检基类类型并提供删除
    /// </summary>
    public partial class BaseModifyPage : ContentPane
    {
        public BaseModifyPage()
        {
            InitializeComponent();

            // Loading waits for Loaded rather than running in the constructor; if Loaded fires
            // again the list is simply cleared and rebuilt.
            this.Loaded += new RoutedEventHandler(BaseModifyPage_Loaded);
        }

        private void BaseModifyPage_Loaded(object sender, RoutedEventArgs e)
        {
            //下一步
            this.ButtonNext.Visibility = Visibility.Collapsed;
            //上一步
            this.ButtonBack.Visibility = Visibility.Collapsed;
            GetMetaTypes();
        }

        /// <summary>
        /// 获得基类数据
        /// </summary>
        private void GetMetaTypes()
        {
            // A new client is built for every request from the session's server URL with
            // /PatrolService.svc appended, and the reply arrives only through
            // GetPatrolMetaTypesCompleted.
            PatrolServiceClient patrolService = MapGISClientControl.WcfServiceClientFactory<PatrolServiceClient, IPatrolService>
                     .CreateServiceClient(new Uri(Session.PatrolServerURL + "/PatrolService.svc"));
            patrolService.GetPatrolMetaTypesAsync();
            patrolService.GetPatrolMetaTypesCompleted += new EventHandler<GetPatrolMetaTypesCompletedEventArgs>(patrolService_GetPatrolMetaTypesCompleted);
        }

        private void patrolService_GetPatrolMetaTypesCompleted(object sender, GetPatrolMetaTypesCompletedEventArgs e)
        {
            try
            {
                // Rows are cleared before the status is read, so each reload replaces the list
                // instead of appending to it. A reply that is not Success therefore leaves the
                // panel empty with no message; only a thrown exception shows one.
                stpMetaTypes.Children.Clear();
                if (e.Result == ErrorMsg.Success)
                {
                    foreach (K9PatrolMetaType item in e.K9MetaTypes)
                    {
                        //过滤区域巡检
                        if (item.MetaTypeName == "区域巡检")
                        {
                            // The type named 区域巡检 never gets a row, so it cannot be deleted from
                            // this page.
                            continue;
                        }
                        StackPanel newSP = GenerateStackPanel();

                        Border border = GenerateBorder();
                        TextBlock textBlock = GenerateTextBlock(item.MetaTypeName);
                        // HasChildren rides in Tag so hpDelete_Click can decide whether to ask
                        // about cascading without another service call.
                        textBlock.Tag = item.HasChildren;

                        HyperlinkButton hpEdit = GenerateHpBt("编辑");
                        // The edit link is added but collapsed, so delete is the only action a
                        // user sees on a row.
                        hpEdit.Visibility = Visibility.Collapsed;
                        hpEdit.Click += new RoutedEventHandler(hpEdit_Click);

                        HyperlinkButton hpDelete = GenerateHpBt("删除");
                        hpDelete.Click += new RoutedEventHandler(hpDelete_Click);

                        // The Border must be the row's first child and hold the TextBlock, because
                        // the delete handler finds the name and flag at Children[0].Child.
                        border.Child = textBlock;
                        newSP.Children.Add(border);
                        newSP.Children.Add(hpEdit);
                        newSP.Children.Add(hpDelete);
                        newSP.Margin = new Thickness(0, 5, 0, 5);
                        //加载项  并添加 左侧按钮事件
                        stpMetaTypes.Children.Add(newSP);
                    }
                }
            }
            catch
            {
                C1MessageBox.Show("操作异常，请检查服务配置!");
            }
        }

        private void hpDelete_Click(object sender, RoutedEventArgs e)
        {
            PatrolServiceClient patrolService = MapGISClientControl.WcfServiceClientFactory<PatrolServiceClient, IPatrolService>
                .CreateServiceClient(new Uri(Session.PatrolServerURL + "/PatrolService.svc"));
            // The completed handler is attached before any prompt, so if the user answers No this
            // client is simply never used.
            patrolService.DropPlanTypeByNameCompleted += new EventHandler<DropPlanTypeByNameCompletedEventArgs>(patrolService_DropPlanTypeByNameCompleted);
            HyperlinkButton hp = (HyperlinkButton)sender;
            // The clicked link's parent is its row. If the row layout changes, one of these
            // as-casts returns null and this line throws NullReferenceException.
            string metaTypeName = ((((hp.Parent as StackPanel).Children[0] as Border).Child as TextBlock).Text);
            bool hasChildren = Convert.ToBoolean(((((hp.Parent as StackPanel).Children[0] as Border).Child as TextBlock).Tag));
            // Example: for a type with children, Yes then No calls DropPlanTypeByNameAsync(name,
            // false) and Yes then Yes passes true. No at the first prompt sends nothing.
            if (hasChildren)
            {
                C1MessageBox.Show("执行此操作将删除“" + metaTypeName + "”，确认执行?", "警告", C1MessageBoxButton.YesNo, C1MessageBoxIcon.Question, result1 =>
                {
                    if (result1 == MessageBoxResult.Yes)
                    {
                        C1MessageBox.Show("“" + metaTypeName + "”有子类巡检计划，是否级联删除?", "警告", C1MessageBoxButton.YesNo, C1MessageBoxIcon.Question, result =>
                        {
                            if (result == MessageBoxResult.Yes)
                            {
                                patrolService.DropPlanTypeByNameAsync(metaTypeName, true);
                            }
                            else
                            {
                                patrolService.DropPlanTypeByNameAsync(metaTypeName, false);
                            }
                        }
                        );
                    }
                }
                );
            }
            else
            {
                // Without children, cascading is never offered and false is always passed.
                C1MessageBox.Show("执行此操作将删除“" + metaTypeName + "”，确认执行?", "警告", C1MessageBoxButton.YesNo, C1MessageBoxIcon.Question, result =>
                {
                    if (result == MessageBoxResult.Yes)
                    {
                        patrolService.DropPlanTypeByNameAsync(metaTypeName, false);
                    }
                }
                );
            }
        }

        /// <summary>
        /// The success message needs both a Success status and IsDroped. Any other reply shows
        /// nothing. A failed or cancelled call makes the getters throw, which lands in the catch.
        /// A reply read without fault reads the list of types again.
        /// </summary>
        private void patrolService_DropPlanTypeByNameCompleted(object sender, DropPlanTypeByNameCompletedEventArgs e)
        {
            try
            {
                if (e.Result == ErrorMsg.Success && e.IsDroped)
                    C1MessageBox.Show("删除成功!");
                GetMetaTypes();
            }
            catch
            {
                // GetMetaTypes runs inside the try, so an exception while starting the reload also
                // shows this failure message.
                C1MessageBox.Show("删除失败!");
            }
        }

        /// <summary>
        /// This handler is never reached through the UI because its link stays collapsed.
        /// </summary>
        private void hpEdit_Click(object sender, RoutedEventArgs e)
        {

        }

        #region Generate Controls

        /// <summary>
        /// 生产左侧单元
        /// </summary>
        /// <returns></returns>
        private Border GenerateBorder()
        {
            Border border = new Border();
            border.VerticalAlignment = VerticalAlignment.Center;
            border.HorizontalAlignment = HorizontalAlignment.Center;
            border.Height = 27;
            border.Width = 170;
            border.BorderBrush = new SolidColorBrush(System.Windows.Media.Colors.Black);
            border.BorderThickness = new Thickness(1);
            border.CornerRadius = new CornerRadius(1, 1, 3, 3);

            //创建一个LinearGradientBrush控件
            LinearGradientBrush brush = new LinearGradientBrush();
            //将起始点设为控件的顶部中点
            brush.StartPoint = new Point(0.5, 0);
            //将终止点设为控件的底部中点
            brush.EndPoint = new Point(0.5, 1);
            //添加画笔的渐变点的范围（即画笔开始变换颜色的位置），
            //使用范围为0.0-1.0,相当于百分比的形式
            brush.GradientStops.Add(new GradientStop() { Color = Color.FromArgb(255, 210, 210, 210), Offset = 0.78 });
            // Offset 0 is the top edge, so the cell fades from dark grey at the top to light grey
            // at 78% of its height and stays light below that.
            brush.GradientStops.Add(new GradientStop() { Color = Color.FromArgb(255, 45, 45, 45), Offset = 0 });
            border.Background = brush;

            return border;
        }

        /// <summary>
        /// The row is horizontal and centred; the caller adds the vertical spacing through Margin.
        /// </summary>
        private StackPanel GenerateStackPanel()
        {
            StackPanel sp = new StackPanel();
            sp.Orientation = System.Windows.Controls.Orientation.Horizontal;
            sp.VerticalAlignment = VerticalAlignment.Bottom;
            sp.HorizontalAlignment = HorizontalAlignment.Center;
            return sp;
        }

        /// <summary>
        /// 生产左侧单元中的文字块
        /// </summary>
        /// <returns></returns>
        private TextBlock GenerateTextBlock(string name)
        {
            TextBlock textBlock = new TextBlock();
            // The shared style is applied first, so the alignment, colour and size set after it
            // are local values that take precedence over the style.
            textBlock.Style = (Style)(Application.Current.Resources["NormalTextBlockStyle"]);
            textBlock.VerticalAlignment = VerticalAlignment.Center;
            textBlock.HorizontalAlignment = HorizontalAlignment.Center;
            textBlock.Text = name;
            textBlock.Foreground = new SolidColorBrush(System.Windows.Media.Colors.White);
            textBlock.TextAlignment = TextAlignment.Left;
            textBlock.FontSize = 16;
            return textBlock;
        }

        /// <summary>
        /// 生产左侧单元中的按钮
        /// </summary>
        /// <returns></returns>
        private HyperlinkButton GenerateHpBt(string name)
        {
            HyperlinkButton hpbt = new HyperlinkButton();
            // As with the text block, the properties set after the style override it.
            hpbt.Style = (Style)(Application.Current.Resources["NormalHyperlinkButtonStyle"]);
            hpbt.VerticalAlignment = VerticalAlignment.Center;
            hpbt.HorizontalAlignment = HorizontalAlignment.Center;
            hpbt.Content = name;
            hpbt.Height = 30;
            hpbt.Margin = new Thickness(10, 0, 10, 0);
            hpbt.Cursor = System.Windows.Input.Cursors.Hand;
            hpbt.FontSize = 15;
            hpbt.FontWeight = FontWeights.Bold;
            hpbt.Foreground = new SolidColorBrush(System.Windows.Media.Colors.Blue);
            return hpbt;
        }
        #endregion
    }
}

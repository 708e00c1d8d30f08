using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Threading;
using C1.Silverlight.DataGrid;
using GDev.PopupBox;
using K9PatrolManage.PatrolServices;
using MapGISClientControl;
using Xunit;

namespace K9PatrolManage.Tests
{
    /// <summary>The plan board's jobs, each driven from the board the host opens, as the user gives input.</summary>
    public class PlanJobsTests : IClassFixture<PatrolServerFixture>, IDisposable
    {
        readonly PatrolServerFixture server;

        public PlanJobsTests(PatrolServerFixture server)
        {
            this.server = server;
            ModuleHost.Setup(server);
            System.Windows.MessageBox.LastMessage = null;
        }

        public void Dispose()
        {
            ModuleHost.CloseAll();
        }

        static void Wait(Func<bool> condition, string what)
        {
            Assert.True(Dispatcher.RunUntil(condition, TimeSpan.FromSeconds(20)), what);
        }

        /// <summary>Waits for the message box with this text.</summary>
        static void Shows(string message)
        {
            Wait(() => System.Windows.MessageBox.LastMessage == message, message + " (last: " + System.Windows.MessageBox.LastMessage + ")");
        }

        /// <summary>Runs what is queued on the dispatcher now (e.g. a message box's answer).</summary>
        static void Flush()
        {
            bool ran = false;
            Dispatcher.CurrentDispatcher.BeginInvoke(() => ran = true);
            Wait(() => ran, "dispatcher");
        }

        static T Find<T>(Func<T, bool> match) where T : DependencyObject
        {
            return OpenWindows.All.Reverse().Select(w => ModuleHost.Find(w, match)).FirstOrDefault(e => e != null);
        }

        static T Named<T>(string name) where T : FrameworkElement
        {
            return Find<T>(e => e.Name == name);
        }

        /// <summary>Clicks the first button or link showing this content in the open windows (the last opened first).</summary>
        static void Click(string content, DependencyObject within = null)
        {
            Func<ButtonBase, bool> match = b => Equals(b.Content, content) && b.Visibility == Visibility.Visible;
            ButtonBase button = within == null ? Find(match) : ModuleHost.Find(within, match);
            Assert.True(button != null, content);
            button.UserClick();
        }

        /// <summary>The plan board as the host opens it, with its type tree loaded.</summary>
        static PatrolPlanSlate OpenBoard()
        {
            ViewManager vm = BaseToolBar.BaseViewManager;
            PatrolPlanSlate board = new PatrolPlanSlate(vm, new PanelManage.PanelManage());
            vm.OpenModalPopupBox(board, "巡检计划", false, PopupBoxEffect.FadeWhiteDown);
            TreeView tree = ModuleHost.Find<TreeView>(board, t => t.Name == "TreeOfLife");
            Wait(() => tree.Items.Count == 3, "type tree");
            return board;
        }

        /// <summary>The user picks the type in the tree; returns the plan grid once it has rows.</summary>
        static C1DataGrid Pick(PatrolPlanSlate board, string type)
        {
            TreeView tree = ModuleHost.Find<TreeView>(board, t => t.Name == "TreeOfLife");
            TreeViewItem leaf = tree.Items.Cast<TreeViewItem>().SelectMany(r => r.Items.Cast<TreeViewItem>()).Single(i => (string)i.Header == type);
            C1DataGrid grid = ModuleHost.Find<C1DataGrid>(board, g => g.Name == "_dataGrid");
            object before = grid.ItemsSource;
            leaf.IsSelected = true;
            Wait(() => grid.ItemsSource != before && grid.Rows.Count > 0, type + " plans");
            return grid;
        }

        static string Cell(C1DataGrid grid, DataGridRow row, string header)
        {
            DataGridColumn column = grid.Columns.FirstOrDefault(c => Equals(c.Header, header));
            Assert.True(column != null, header + " not in " + string.Join("|", grid.Columns.Select(c => c.Header)));
            FrameworkElement content = row.GetCellPresenter(column).CellContent;
            return content is TextBlock ? ((TextBlock)content).Text : Convert.ToString(((ToggleButton)content).IsChecked);
        }

        static DataGridRow Row(C1DataGrid grid, string header, string value)
        {
            return grid.Rows.First(r => Cell(grid, r, header) == value);
        }

        /// <summary>Ticks the row's check box (the grid's first column).</summary>
        static void Tick(C1DataGrid grid, DataGridRow row)
        {
            ((CheckBox)row.GetCellPresenter(grid.Columns[0]).CellContent).UserClick();
        }

        static void ClickInRow(C1DataGrid grid, DataGridRow row, string link)
        {
            Click(link, row.GetCellPresenter(grid.Columns.First(c => ModuleHost.Find<ButtonBase>(row.GetCellPresenter(c), b => Equals(b.Content, link)) != null)));
        }

        /// <summary>Calls the server through the module's proxy, running the dispatcher meanwhile.</summary>
        T Server<T>(Action<PatrolServiceClient, TaskCompletionSource<T>> call)
        {
            TaskCompletionSource<T> reply = null;
            server.Call<T>((c, done) => { reply = done; call(c, done); });
            Wait(() => reply.Task.IsCompleted, "server reply");
            return reply.Task.Result;
        }

        List<PatrolServices.PatrolPieceModel> Plans(string table)
        {
            return Server<List<PatrolServices.PatrolPieceModel>>((c, done) =>
            {
                c.GetPlanListFromTableCompleted += (s, e) => done.SetResult(e.pieces);
                c.GetPlanListFromTableAsync(table);
            });
        }

        /// <summary>A valve plan entered by this name (as the plan toolbar writes one); returns its ID.</summary>
        int AddValvePlan(string addedBy)
        {
            Assert.Equal(ErrorMsg.Success, Server<ErrorMsg>((c, done) =>
            {
                c.ImportRowPlanToTableCompleted += (s, e) => done.SetResult(e.Result);
                c.ImportRowPlanToTableAsync("阀门巡检", "INSERT INTO 阀门巡检 ( 区域,位置,是否启用,计划录入人,计划录入时间 ) VALUES ( '1000,3000','测试路',1,'" + addedBy + "',GETDATE() )");
            }));
            return Plans("阀门巡检").Last(p => p.StrAddMan == addedBy).NID;
        }

        [Fact]
        public void BrowsePlansByType()
        {
            PatrolPlanSlate board = OpenBoard();
            TreeView tree = ModuleHost.Find<TreeView>(board, t => t.Name == "TreeOfLife");
            Assert.Equal(new[] { "设备巡检", "路径巡检", "区域巡检" }, tree.Items.Cast<TreeViewItem>().Select(i => (string)i.Header));
            Assert.Equal("阀门巡检", ((TreeViewItem)tree.Items.Cast<TreeViewItem>().First().Items[0]).Header);

            C1DataGrid grid = Pick(board, "阀门巡检");
            Assert.Equal("阀门巡检", ModuleHost.Find<TextBlock>(board, t => t.Name == "tbkCurrentPlan").Text);
            Assert.Contains(grid.Rows, r => Cell(grid, r, "巡检员名称") == "王五");
            grid = Pick(board, "区域巡检");
            Assert.Equal("一号片区", Cell(grid, grid.Rows[0], "区域名称"));
            Assert.False(ModuleHost.Find<CheckBox>(board, c => c.Name == "chkAll").IsEnabled);
        }

        [Fact]
        public void DeleteTickedPlans()
        {
            int kept = AddValvePlan("删除甲"), deleted = AddValvePlan("删除乙");
            PatrolPlanSlate board = OpenBoard();
            C1DataGrid grid = Pick(board, "阀门巡检");
            Image delete = ModuleHost.Find<Image>(board, i => i.Name == "imgDelete");
            Tick(grid, Row(grid, "ID", kept.ToString()));
            System.Windows.MessageBox.AnswerNext(MessageBoxResult.Cancel);
            delete.UserClick();
            Assert.Equal("删除所选计划?", System.Windows.MessageBox.LastMessage);
            Flush();
            Tick(grid, Row(grid, "ID", kept.ToString()));
            Tick(grid, Row(grid, "ID", deleted.ToString()));
            delete.UserClick();
            Wait(() => grid.Rows.All(r => Cell(grid, r, "ID") != deleted.ToString()), "list without the deleted plan");
            Assert.Contains(grid.Rows, r => Cell(grid, r, "ID") == kept.ToString());
            Assert.Equal(new[] { kept }, Plans("阀门巡检").Where(p => p.StrAddMan.StartsWith("删除")).Select(p => p.NID));
        }

        [Fact]
        public void DeleteWithNothingTicked()
        {
            PatrolPlanSlate board = OpenBoard();
            Pick(board, "阀门巡检");
            ModuleHost.Find<Image>(board, i => i.Name == "imgDelete").UserClick();
            Assert.Equal("请勾选将要删除的计划!", System.Windows.MessageBox.LastMessage);
        }

        /// <summary>Ticks the rows, opens the assignment box and waits for its inspectors.</summary>
        static ComboBox OpenAssignment(PatrolPlanSlate board, C1DataGrid grid, params DataGridRow[] rows)
        {
            foreach (DataGridRow row in rows) Tick(grid, row);
            ModuleHost.Find<Image>(board, i => i.Name == "imgAssign").UserClick();
            ComboBox men = Named<ComboBox>("cmbMen");
            Wait(() => men.Items.Count > 0, "inspectors");
            return men;
        }

        [Fact]
        public void AssignPlanToInspector()
        {
            int plan = AddValvePlan("分配测试");
            PatrolPlanSlate board = OpenBoard();
            C1DataGrid grid = Pick(board, "阀门巡检");
            ComboBox men = OpenAssignment(board, grid, Row(grid, "ID", plan.ToString()));
            men.SelectedItem = men.Items.Cast<ComboBoxItem>().Single(i => Equals(i.Content, "赵六"));
            Click("分配");
            Shows("分配成功:1条计划已分配!");
            Wait(() => Cell(grid, Row(grid, "ID", plan.ToString()), "巡检员名称") == "赵六", "reloaded list shows the inspector");
            Assert.DoesNotContain(OpenWindows.All, w => w is BoxPage && ((BoxPage)w).Content is PointAssignment);
            PatrolServices.PatrolPieceModel stored = Plans("阀门巡检").Single(p => p.NID == plan);
            Assert.Equal(("赵六", "临时分配"), (stored.StrPatrolManName, stored.StrAssignType));
        }

        [Fact]
        public void AssignWithNoPlanTicked()
        {
            PatrolPlanSlate board = OpenBoard();
            OpenAssignment(board, Pick(board, "阀门巡检"));
            Click("分配");
            Assert.Equal("请返回勾选要分配的计划条目!", System.Windows.MessageBox.LastMessage);
            Wait(() => !OpenWindows.All.Any(w => w is BoxPage && ((BoxPage)w).Content is PointAssignment), "box closed");
        }

        [Fact]
        public void AssignWithNoInspectorChosen()
        {
            PatrolPlanSlate board = OpenBoard();
            C1DataGrid grid = Pick(board, "阀门巡检");
            OpenAssignment(board, grid, grid.Rows[0]);
            Click("分配");
            Assert.Equal("请选择巡检员!", System.Windows.MessageBox.LastMessage);
        }

        [Fact]
        public void AssignMoreThanOneArea()
        {
            Assert.Equal(ErrorMsg.Success, Server<ErrorMsg>((c, done) =>
            {
                c.CreateAreaPlanCompleted += (s, e) => done.SetResult(e.Result);
                c.CreateAreaPlanAsync(new PatrolArea { AreaName = "二号片区", Remark = "", OriginalArea = "2000,3000|2100,3000|2100,3100|" });
            }));
            PatrolPlanSlate board = OpenBoard();
            C1DataGrid grid = Pick(board, "区域巡检");
            ComboBox men = OpenAssignment(board, grid, grid.Rows[0], grid.Rows[1]);
            men.SelectedIndex = 0;
            Click("分配");
            Assert.Equal("只能选择一条计划进行分配!", System.Windows.MessageBox.LastMessage);
        }

        static string Shown(UIElement within)
        {
            return string.Join(" ", Texts(within));
        }

        static IEnumerable<string> Texts(DependencyObject e)
        {
            if (e is TextBlock) yield return ((TextBlock)e).Text;
            if (e is TextBox) yield return ((TextBox)e).Text;
            for (int i = 0; i < System.Windows.Media.VisualTreeHelper.GetChildrenCount(e); i++)
                foreach (string t in Texts(System.Windows.Media.VisualTreeHelper.GetChild(e, i))) yield return t;
        }

        [Fact]
        public void PlanDetailsAndCheckpoints()
        {
            PatrolPlanSlate board = OpenBoard();
            C1DataGrid grid = Pick(board, "阀门巡检");
            ClickInRow(grid, Row(grid, "ID", "1"), "详情");
            StackPanel detail = Named<StackPanel>("stpDetail");
            Wait(() => detail.Children.Count > 0, "valve plan detail");
            Assert.Contains("位置: 人民路1号", Shown(detail));
            Assert.Contains("口径: DN100", Shown(detail));

            grid = Pick(board, "管线巡检");
            ((BoxPage)OpenWindows.All.First(w => w is BoxPage && ((BoxPage)w).Content is PointDetail)).Close();
            ClickInRow(grid, Row(grid, "ID", "1"), "详情");
            Click("到位点");
            C1DataGrid points = Find<C1DataGrid>(g => g.Name == "_dataGrid" && g.Columns.Any(c => Equals(c.Header, "位置")));
            Wait(() => points.Rows.Count == 3, "checkpoints");
            Assert.Equal(new[] { "起点泵站", "东门阀井", "终点水塔" }, points.Rows.Select(r => Cell(points, r, "位置")));
            Assert.DoesNotContain(OpenWindows.All, w => w is BoxPage && ((BoxPage)w).Content is PointDetail);
            ClickInRow(points, points.Rows[1], "定位");
            Zondy.MapGIS.CIVClient.GraphicsLayer trace = (Zondy.MapGIS.CIVClient.GraphicsLayer)BaseToolBar.DrawMap.Layers["patrolTraceLayer"];
            Assert.Contains(trace.Graphics, g => g.Geometry is Zondy.MapGIS.CIVClient.Geometry.MapPoint && ((Zondy.MapGIS.CIVClient.Geometry.MapPoint)g.Geometry).X == 1500);
            Assert.DoesNotContain(OpenWindows.All, w => w is BoxPage && ((BoxPage)w).Content is LinePointsList);
        }

        static Zondy.MapGIS.CIVClient.GraphicsLayer TraceLayer
        {
            get { return (Zondy.MapGIS.CIVClient.GraphicsLayer)BaseToolBar.DrawMap.Layers["patrolTraceLayer"]; }
        }

        [Fact]
        public void LocateRouteOnMap()
        {
            PatrolPlanSlate board = OpenBoard();
            C1DataGrid grid = Pick(board, "管线巡检");
            ClickInRow(grid, Row(grid, "ID", "1"), "定位");
            Assert.DoesNotContain(OpenWindows.All, w => w is BoxPage && ((BoxPage)w).Content == board);
            Func<IEnumerable<string>> labels = () => TraceLayer.Graphics.Select(g => g.Symbol).OfType<Zondy.MapGIS.CIVClient.Symbols.TextSymbol>().Select(t => t.Text);
            Wait(() => labels().Count() == 3, "checkpoint labels");
            Assert.StartsWith("已到位:起点泵站,", labels().First());
            Assert.Equal(new[] { "未到位:东门阀井,", "未到位:终点水塔," }, labels().Skip(1));
            Zondy.MapGIS.CIVClient.Geometry.Polyline route = TraceLayer.Graphics.Select(g => g.Geometry).OfType<Zondy.MapGIS.CIVClient.Geometry.Polyline>().Single();
            Assert.Equal(new[] { 1000.0, 1500, 1500 }, route.Paths[0].Select(p => p.X));
            Zondy.MapGIS.CIVClient.Geometry.Envelope view = BaseToolBar.DrawMap.Extent;
            Assert.True(view.XMin <= 1000 && view.XMax >= 1500 && view.YMin <= 3000 && view.YMax >= 3500 && view.XMax - view.XMin < 1000, "zoomed to the route");
        }

        [Fact]
        public void EventsReportedAgainstPlan()
        {
            PatrolPlanSlate board = OpenBoard();
            C1DataGrid grid = Pick(board, "阀门巡检");
            ClickInRow(grid, Row(grid, "ID", "1"), "事件");
            TextBox links = null;
            Wait(() => (links = Named<TextBox>("txtEVENT_LinkInfo")) != null && links.Text != "", "event detail");
            Assert.Equal("事件详情", ((BoxPage)OpenWindows.All.Last()).Title);
            Assert.Equal("2024000001", Named<TextBlock>("txtNo").Text);
            Assert.Equal("位置:人民路1号;横座标:1200.5;纵座标:3400.5;口径:DN100;", links.Text);
            ClickInRow(grid, Row(grid, "ID", "3"), "事件");
            Shows("没有事件被上报!");
        }

        [Fact]
        public void PlanFeedback()
        {
            PatrolPlanSlate board = OpenBoard();
            C1DataGrid grid = Pick(board, "阀门巡检");
            ClickInRow(grid, Row(grid, "ID", "1"), "反馈");
            StackPanel rows = Named<StackPanel>("ctclQueryResult");
            Wait(() => rows.Children.Count > 0, "feedback rows");
            Assert.Equal("反馈详情", ((BoxPage)OpenWindows.All.Last()).Title);
            Assert.True(ModuleHost.Find<CheckBox>(rows.Children[0], c => true).IsChecked);
            Assert.Equal("压力 1.2", Shown(rows.Children[1]));
        }
    }
}

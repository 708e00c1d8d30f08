/*
 * Drives the patrol plan board and its plan toolbar the way a user would, then checks what the
 * windows show and what the service stored. A test opens the board, picks a plan type in its tree,
 * and works through the grid's links and images or the toolbar's drawing, query and checkpoint
 * windows. Stored plans are read back through service calls rather than the UI. xUnit gives every
 * test in the class one shared fixture, so rows a test adds stay in the database for later tests.
 * Tests therefore use distinct names and places, or compare counts taken before and after.
 */
using System;
using System.Collections.Generic;
using System.IO;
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
using static K9PatrolManage.Tests.ModuleHost;

namespace K9PatrolManage.Tests
{
    /// <summary>The plan board's jobs, each driven from the board the host opens, as the user gives input.</summary>
    public class PlanJobsTests : IClassFixture<PatrolServerFixture>, IDisposable
    {
        /// <summary>
        /// The server shared by every test of the class. Its URL is used to restore
        /// Session.PatrolServerURL after it has been pointed elsewhere, and Execute writes rows
        /// that no service operation writes.
        /// </summary>
        readonly PatrolServerFixture server;

        /// <summary>
        /// xUnit builds a new instance for each test, so ModuleHost.Start runs once per test
        /// against the same fixture server.
        /// </summary>
        public PlanJobsTests(PatrolServerFixture server)
        {
            this.server = server;
            ModuleHost.Start(server);
        }

        /// <summary>
        /// xUnit calls this after every test, so ModuleHost.CloseAll runs once per test.
        /// </summary>
        public void Dispose()
        {
            ModuleHost.CloseAll();
        }

        /// <summary>Clicks the first button or link showing this content in the open windows (the last opened first).</summary>
        static void Click(string content, DependencyObject within = null)
        {
            // Content is compared with Equals, so a string label matches by value. A button with
            // the same label that is not Visible is passed over.
            Func<ButtonBase, bool> match = b => Equals(b.Content, content) && b.Visibility == Visibility.Visible;
            // Without a container the search covers every shown window. With one, the search stays
            // inside it, which lets ClickInRow target a single cell and lets route tests pick one
            // checkpoint window out of several that show the same buttons.
            ButtonBase button = within == null ? FindShown(match, true) : Find(within, match);
            // The label is the failure message, so a missing button reports which label was not
            // found.
            Assert.True(button != null, content);
            button.UserClick();
        }

        /// <summary>The plan board as the host opens it, with its type tree loaded.</summary>
        static PatrolPlanSlate OpenBoard()
        {
            // A new board is built on every call, so calling OpenBoard twice in one test gives two
            // separate boards.
            ViewManager vm = BaseToolBar.BaseViewManager;
            PatrolPlanSlate board = new PatrolPlanSlate(vm, new PanelManage.PanelManage());
            vm.OpenModalPopupBox(board, "巡检计划", false, PopupBoxEffect.FadeWhiteDown);
            TreeView tree = ModuleHost.Find<TreeView>(board, t => t.Name == "TreeOfLife");
            // The tree is complete once it has three roots, the three categories that
            // BrowsePlansByType checks by name.
            WaitUntil(() => tree.Items.Count == 3, "type tree");
            return board;
        }

        /// <summary>The user picks the type in the tree; returns the plan grid once its list has come.</summary>
        static C1DataGrid Pick(PatrolPlanSlate board, string type)
        {
            TreeView tree = ModuleHost.Find<TreeView>(board, t => t.Name == "TreeOfLife");
            // Only second-level items are searched, so a category root cannot be picked here.
            // Single throws if the type is missing or appears twice.
            TreeViewItem leaf = tree.Items.Cast<TreeViewItem>().SelectMany(r => r.Items.Cast<TreeViewItem>()).Single(i => (string)i.Header == type);
            C1DataGrid grid = ModuleHost.Find<C1DataGrid>(board, g => g.Name == "_dataGrid");
            // The wait below ends only when a different ItemsSource object is assigned, so the old
            // reference is kept to compare against.
            object before = grid.ItemsSource;
            leaf.UserClick();
            WaitUntil(() => grid.ItemsSource != before, type + " plans");
            return grid;
        }

        /// <summary>
        /// Returns the text of a TextBlock cell, or the IsChecked of a ToggleButton cell as "True",
        /// "False" or "" for null. Any other cell content fails the cast. For example, a reached
        /// checkpoint gives "True" under "是否到位". A header that is not present fails with the list
        /// of every header in the grid.
        /// </summary>
        static string Cell(C1DataGrid grid, DataGridRow row, string header)
        {
            DataGridColumn column = grid.Columns.FirstOrDefault(c => Equals(c.Header, header));
            Assert.True(column != null, header + " not in " + string.Join("|", grid.Columns.Select(c => c.Header)));
            FrameworkElement content = row.GetCellPresenter(column).CellContent;
            return content is TextBlock ? ((TextBlock)content).Text : Convert.ToString(((ToggleButton)content).IsChecked);
        }

        /// <summary>
        /// Returns the first row whose cell under the header equals the value. First throws when no
        /// row matches.
        /// </summary>
        static DataGridRow Row(C1DataGrid grid, string header, string value)
        {
            return grid.Rows.First(r => Cell(grid, r, header) == value);
        }

        /// <summary>Ticks the row's check box (the grid's first column).</summary>
        static void Tick(C1DataGrid grid, DataGridRow row)
        {
            ((CheckBox)row.GetCellPresenter(grid.Columns[0]).CellContent).UserClick();
        }

        /// <summary>
        /// Finds the first column whose cell in this row holds a button showing the link, then
        /// clicks only inside that cell, so the caller needs no column index. First throws when no
        /// cell has the link.
        /// </summary>
        static void ClickInRow(C1DataGrid grid, DataGridRow row, string link)
        {
            Click(link, row.GetCellPresenter(grid.Columns.First(c => ModuleHost.Find<ButtonBase>(row.GetCellPresenter(c), b => Equals(b.Content, link)) != null)));
        }

        /// <summary>
        /// The Server helper passes the client and a completion object. The Completed handler gives
        /// the list to done before the request is sent, so the reply cannot arrive with no handler
        /// attached.
        /// </summary>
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
            // The plan goes in as a raw INSERT statement with addedBy placed inside single quotes,
            // so the name must contain no quote.
            Assert.Equal(ErrorMsg.Success, Server<ErrorMsg>((c, done) =>
            {
                c.ImportRowPlanToTableCompleted += (s, e) => done.SetResult(e.Result);
                c.ImportRowPlanToTableAsync("阀门巡检", "INSERT INTO 阀门巡检 ( 区域,位置,是否启用,计划录入人,计划录入时间 ) VALUES ( '1000,3000','测试路',1,'" + addedBy + "',GETDATE() )");
            }));
            // Last takes the newest plan with that adder. The database is shared across the class,
            // so each test gives its own name.
            return Plans("阀门巡检").Last(p => p.StrAddMan == addedBy).NID;
        }

        /// <summary>
        /// Checks the tree's three categories, one grid per type, and how rows are styled by
        /// assignment type.
        /// </summary>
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
            Assert.Equal("常规分配", Cell(grid, Row(grid, "ID", "1"), "分配类型"));        // the values the rows are styled by
            grid = Pick(board, "管线巡检");
            // Exactly two 王五 route rows are expected, the regular one first.
            Assert.Equal(new[] { "常规分配", "临时分配" }, grid.Rows.Where(r => Cell(grid, r, "巡检员名称") == "王五").Select(r => Cell(grid, r, "分配类型")));
            Style regular = Row(grid, "ID", "1").CellStyle, oneOff = Row(grid, "ID", "5").CellStyle;      // rows styled by assignment
            Assert.Same(Application.Current.Resources["NormalRowStyle"], regular);
            Assert.Same(Application.Current.Resources["NotNormalRowStyle"], oneOff);
            // Assert.Same would also pass if both the resource and the style were null, so
            // non-null and distinct styles are checked as well.
            Assert.NotNull(regular);
            Assert.NotSame(regular, oneOff);
            grid = Pick(board, "区域巡检");
            Assert.Equal("一号片区", Cell(grid, grid.Rows[0], "区域名称"));
            // The select-all box stays disabled for area plans.
            Assert.False(ModuleHost.Find<CheckBox>(board, c => c.Name == "chkAll").IsEnabled);
        }

        /// <summary>
        /// The first delete is answered Cancel. Because Tick clicks the check box, the second Tick
        /// on kept clears its tick. Only deleted is then ticked when delete is clicked a second
        /// time.
        /// </summary>
        [Fact]
        public void DeleteTickedPlans()
        {
            int kept = AddValvePlan("删除甲"), deleted = AddValvePlan("删除乙");
            PatrolPlanSlate board = OpenBoard();
            C1DataGrid grid = Pick(board, "阀门巡检");
            Image delete = ModuleHost.Find<Image>(board, i => i.Name == "imgDelete");
            Tick(grid, Row(grid, "ID", kept.ToString()));
            // The answer is queued before the click, since the confirmation appears during it.
            System.Windows.MessageBox.AnswerNext(MessageBoxResult.Cancel);
            delete.UserClick();
            Assert.Equal("删除所选计划?", System.Windows.MessageBox.LastMessage);
            // Lets the work queued by the cancelled confirmation run before the ticks change.
            RunQueued("dispatcher");
            Tick(grid, Row(grid, "ID", kept.ToString()));
            Tick(grid, Row(grid, "ID", deleted.ToString()));
            delete.UserClick();
            WaitUntil(() => grid.Rows.All(r => Cell(grid, r, "ID") != deleted.ToString()), "list without the deleted plan");
            Assert.Contains(grid.Rows, r => Cell(grid, r, "ID") == kept.ToString());
            // Only plans whose adder starts with "删除" are compared, because other tests' plans
            // share the table. Of the two added, only kept may remain.
            Assert.Equal(new[] { kept }, Plans("阀门巡检").Where(p => p.StrAddMan.StartsWith("删除")).Select(p => p.NID));
        }

        /// <summary>
        /// With nothing ticked, a message replaces the confirmation, so no answer is queued.
        /// </summary>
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
            // Rows are ticked before the assignment image is clicked. The box's inspector list is
            // filled by a reply, hence the wait.
            foreach (DataGridRow row in rows) Tick(grid, row);
            ModuleHost.Find<Image>(board, i => i.Name == "imgAssign").UserClick();
            ComboBox men = Named<ComboBox>("cmbMen");
            WaitUntil(() => men.Items.Count > 0, "inspectors");
            return men;
        }

        /// <summary>
        /// A plan assigned through the box is stored with the chosen inspector and the type "临时分配".
        /// The board's grid is reloaded to show it, and the box closes.
        /// </summary>
        [Fact]
        public void AssignPlanToInspector()
        {
            int plan = AddValvePlan("分配测试");
            PatrolPlanSlate board = OpenBoard();
            C1DataGrid grid = Pick(board, "阀门巡检");
            ComboBox men = OpenAssignment(board, grid, Row(grid, "ID", plan.ToString()));
            men.SelectedItem = men.Items.Cast<ComboBoxItem>().Single(i => Equals(i.Content, "赵六"));
            Click("分配");
            WaitForMessage("分配成功:1条计划已分配!");
            WaitUntil(() => Cell(grid, Row(grid, "ID", plan.ToString()), "巡检员名称") == "赵六", "reloaded list shows the inspector");
            // After a successful assignment no box holding PointAssignment remains open.
            Assert.DoesNotContain(OpenWindows.All, w => w is BoxPage && ((BoxPage)w).Content is PointAssignment);
            PatrolServices.PatrolPieceModel stored = Plans("阀门巡检").Single(p => p.NID == plan);
            Assert.Equal(("赵六", "临时分配"), (stored.StrPatrolManName, stored.StrAssignType));
        }

        /// <summary>
        /// Assigning with no plan ticked shows a message, and the box still closes.
        /// </summary>
        [Fact]
        public void AssignWithNoPlanTicked()
        {
            PatrolPlanSlate board = OpenBoard();
            OpenAssignment(board, Pick(board, "阀门巡检"));
            Click("分配");
            Assert.Equal("请返回勾选要分配的计划条目!", System.Windows.MessageBox.LastMessage);
            WaitUntil(() => !OpenWindows.All.Any(w => w is BoxPage && ((BoxPage)w).Content is PointAssignment), "box closed");
        }

        /// <summary>
        /// A row is ticked but SelectedItem is never set, so the inspector check fails.
        /// </summary>
        [Fact]
        public void AssignWithNoInspectorChosen()
        {
            PatrolPlanSlate board = OpenBoard();
            C1DataGrid grid = Pick(board, "阀门巡检");
            OpenAssignment(board, grid, grid.Rows[0]);
            Click("分配");
            Assert.Equal("请选择巡检员!", System.Windows.MessageBox.LastMessage);
        }

        /// <summary>
        /// A second area is created first so the area grid has two rows to tick. Ticking both gives
        /// the one-plan-only message.
        /// </summary>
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

        /// <summary>
        /// Joins every text with single spaces, so adjacent blocks "a" and "b" read as "a b". Tests
        /// match label and value with Contains.
        /// </summary>
        static string Shown(UIElement within)
        {
            return string.Join(" ", Texts(within));
        }

        /// <summary>
        /// Walks the visual tree depth first, parent before children. Only elements already in the
        /// visual tree are reached, so nothing is returned before a template is applied.
        /// </summary>
        static IEnumerable<string> Texts(DependencyObject e)
        {
            if (e is TextBlock) yield return ((TextBlock)e).Text;
            if (e is TextBox) yield return ((TextBox)e).Text;
            for (int i = 0; i < System.Windows.Media.VisualTreeHelper.GetChildrenCount(e); i++)
                foreach (string t in Texts(System.Windows.Media.VisualTreeHelper.GetChild(e, i))) yield return t;
        }

        /// <summary>
        /// Checks the valve detail first. It then opens the route's checkpoints from the route
        /// detail and locates one of them on the map.
        /// </summary>
        [Fact]
        public void PlanDetailsAndCheckpoints()
        {
            PatrolPlanSlate board = OpenBoard();
            C1DataGrid grid = Pick(board, "阀门巡检");
            ClickInRow(grid, Row(grid, "ID", "1"), "详情");
            StackPanel detail = Named<StackPanel>("stpDetail");
            WaitUntil(() => detail.Children.Count > 0, "valve plan detail");
            Assert.Contains("位置: 人民路1号", Shown(detail));
            Assert.Contains("口径: DN100", Shown(detail));

            grid = Pick(board, "管线巡检");
            ((BoxPage)OpenWindows.All.First(w => w is BoxPage && ((BoxPage)w).Content is PointDetail)).Close();
            ClickInRow(grid, Row(grid, "ID", "1"), "详情");
            Click("到位点");
            // The board's grid has the same name, so the checkpoint grid is told apart by its "位置"
            // column.
            C1DataGrid points = FindShown<C1DataGrid>(g => g.Name == "_dataGrid" && g.Columns.Any(c => Equals(c.Header, "位置")), true);
            WaitUntil(() => points.Rows.Count == 3, "checkpoints");
            Assert.Equal(new[] { "起点泵站", "东门阀井", "终点水塔" }, points.Rows.Select(r => Cell(points, r, "位置")));
            Assert.Equal(new[] { "True", "True", "False" }, points.Rows.Select(r => Cell(points, r, "是否到位")));     // as the arrival records
            // Opening the checkpoint list closes the detail box.
            Assert.DoesNotContain(OpenWindows.All, w => w is BoxPage && ((BoxPage)w).Content is PointDetail);
            ClickInRow(points, points.Rows[1], "定位");
            // The second checkpoint is at 1500,3000. Locating it centres the map there, adds a
            // point to the trace layer and closes the list.
            WaitUntil(() => Centred(1500, 3000), "map centred on the checkpoint");
            Zondy.MapGIS.CIVClient.GraphicsLayer trace = (Zondy.MapGIS.CIVClient.GraphicsLayer)BaseToolBar.DrawMap.Layers["patrolTraceLayer"];
            Assert.Contains(trace.Graphics, g => g.Geometry is Zondy.MapGIS.CIVClient.Geometry.MapPoint && ((Zondy.MapGIS.CIVClient.Geometry.MapPoint)g.Geometry).X == 1500);
            Assert.DoesNotContain(OpenWindows.All, w => w is BoxPage && ((BoxPage)w).Content is LinePointsList);
        }

        /// <summary>
        /// Looked up by name on every read. The cast throws if that layer is not a GraphicsLayer.
        /// </summary>
        static Zondy.MapGIS.CIVClient.GraphicsLayer TraceLayer
        {
            get { return (Zondy.MapGIS.CIVClient.GraphicsLayer)BaseToolBar.DrawMap.Layers["patrolTraceLayer"]; }
        }

        /// <summary>Whether the map shows the point at its centre.</summary>
        static bool Centred(double x, double y)
        {
            // Compares the extent's midpoints with the point, to within 1e-6. For example, an
            // extent of 1000 to 2000 in X has centre 1500.
            Zondy.MapGIS.CIVClient.Geometry.Envelope view = BaseToolBar.DrawMap.Extent;
            return Math.Abs((view.XMin + view.XMax) / 2 - x) < 1e-6 && Math.Abs((view.YMin + view.YMax) / 2 - y) < 1e-6;
        }

        /// <summary>
        /// The resolution is read before anything is located. Each locate halves the current
        /// resolution, so after two locates it is a quarter of the start.
        /// </summary>
        [Fact]
        public void LocatePointPlanTwice()
        {
            double resolution = BaseToolBar.DrawMap.Resolution;
            PatrolPlanSlate board = OpenBoard();
            C1DataGrid grid = Pick(board, "阀门巡检");
            ClickInRow(grid, Row(grid, "ID", "1"), "定位");
            WaitUntil(() => Centred(1200.5, 3400.5), "map centred on the plan");
            Assert.Equal(resolution / 2, BaseToolBar.DrawMap.Resolution, 6);
            board = OpenBoard();
            grid = Pick(board, "阀门巡检");
            ClickInRow(grid, Row(grid, "ID", "3"), "定位");
            WaitUntil(() => Centred(1310, 3390), "map centred on the second plan");
            // Runs the extent events the pan queued, then checks that the map is still centred on
            // the second plan.
            RunQueued("the pan's own extent events");
            Assert.True(Centred(1310, 3390));
            Assert.Equal(resolution / 4, BaseToolBar.DrawMap.Resolution, 6);
        }

        [Fact]
        public void LocateRouteOnMap()
        {
            PatrolPlanSlate board = OpenBoard();
            C1DataGrid grid = Pick(board, "管线巡检");
            // 2 of 3 checkpoints gives 66%, not 67%, so the rate is cut down rather than rounded.
            Assert.Equal("66%", Cell(grid, Row(grid, "ID", "1"), "完成率"));          // two of three checkpoints reached
            ClickInRow(grid, Row(grid, "ID", "1"), "定位");
            // Locating a route closes the board.
            Assert.DoesNotContain(OpenWindows.All, w => w is BoxPage && ((BoxPage)w).Content == board);
            // Reads the text symbols on the trace layer in the layer's graphic order, one label
            // for each checkpoint.
            Func<IEnumerable<string>> labels = () => TraceLayer.Graphics.Select(g => g.Symbol).OfType<Zondy.MapGIS.CIVClient.Symbols.TextSymbol>().Select(t => t.Text);
            WaitUntil(() => labels().Count() == 3, "checkpoint labels");
            Assert.StartsWith("已到位:起点泵站,", labels().First());
            Assert.StartsWith("已到位:东门阀井,", labels().ElementAt(1));
            // A reached checkpoint's label carries more after the comma. The unreached one ends at
            // the comma.
            Assert.Equal("未到位:终点水塔,", labels().Last());
            Zondy.MapGIS.CIVClient.Geometry.Polyline route = TraceLayer.Graphics.Select(g => g.Geometry).OfType<Zondy.MapGIS.CIVClient.Geometry.Polyline>().Single();
            // The route's vertices follow checkpoint order: 1000, 1500, 1500 in X.
            Assert.Equal(new[] { 1000.0, 1500, 1500 }, route.Paths[0].Select(p => p.X));
            Zondy.MapGIS.CIVClient.Geometry.Envelope view = BaseToolBar.DrawMap.Extent;
            // The extent must hold the route's box of 1000 to 1500 by 3000 to 3500 yet be under
            // 1000 wide, so the map zoomed in on the route.
            Assert.True(view.XMin <= 1000 && view.XMax >= 1500 && view.YMin <= 3000 && view.YMax >= 3500 && view.XMax - view.XMin < 1000, "zoomed to the route");
        }

        /// <summary>
        /// A plan with a reported event opens the event detail with its links as "field:value;"
        /// pairs. Plan 3 has none and gives a message.
        /// </summary>
        [Fact]
        public void EventsReportedAgainstPlan()
        {
            PatrolPlanSlate board = OpenBoard();
            C1DataGrid grid = Pick(board, "阀门巡检");
            ClickInRow(grid, Row(grid, "ID", "1"), "事件");
            TextBox links = null;
            WaitUntil(() => (links = Named<TextBox>("txtEVENT_LinkInfo")) != null && links.Text != "" && Named<TextBlock>("txtNo").Text != "", "event detail");   // two replies, either first
            Assert.Equal("事件详情", ((BoxPage)OpenWindows.All.Last()).Title);
            Assert.Equal("2024000001", Named<TextBlock>("txtNo").Text);
            Assert.Equal("位置:人民路1号;横座标:1200.5;纵座标:3400.5;口径:DN100;", links.Text);
            ClickInRow(grid, Row(grid, "ID", "3"), "事件");
            WaitForMessage("没有事件被上报!");
        }

        /// <summary>
        /// Links are written straight to the database because no service operation writes them. Two
        /// rows belong to case 2024000001 and one to 2024000002. The rows stay in the shared
        /// database for the class's later tests.
        /// </summary>
        [Fact]
        public void EventsReportedAgainstRoute()
        {
            server.Execute("INSERT INTO 事件关联 (事件编号, 计划表名, 计划ID, 关联字段, 关联值) VALUES ('2024000001', '管线巡检', 1, '位置', '起点泵站'), "
                + "('2024000001', '管线巡检', 1, '口径', 'DN300'), ('2024000002', '管线巡检', 1, '位置', '东门阀井')");
            PatrolPlanSlate board = OpenBoard();
            C1DataGrid grid = Pick(board, "管线巡检");
            ClickInRow(grid, Row(grid, "ID", "1"), "事件");
            // With more than one case against the route, a button is shown for each case, labelled
            // "事件:" and its number.
            WaitUntil(() => FindShown<ButtonBase>(b => Equals(b.Content, "事件:2024000002"), true) != null, "case list");
            Click("事件:2024000002");
            TextBox links = null;
            // The second case has a single link, so its text is exactly one pair.
            WaitUntil(() => (links = Named<TextBox>("txtEVENT_LinkInfo")) != null && links.Text == "位置:东门阀井;", "the second case's links");
        }

        /// <summary>
        /// The first feedback row holds a ticked check box. The second row's texts, joined with a
        /// space, read "压力 1.2".
        /// </summary>
        [Fact]
        public void PlanFeedback()
        {
            PatrolPlanSlate board = OpenBoard();
            C1DataGrid grid = Pick(board, "阀门巡检");
            ClickInRow(grid, Row(grid, "ID", "1"), "反馈");
            StackPanel rows = Named<StackPanel>("ctclQueryResult");
            WaitUntil(() => rows.Children.Count > 0, "feedback rows");
            Assert.Equal("反馈详情", ((BoxPage)OpenWindows.All.Last()).Title);
            Assert.True(ModuleHost.Find<CheckBox>(rows.Children[0], c => true).IsChecked);
            Assert.Equal("压力 1.2", Shown(rows.Children[1]));
        }

        [Fact]
        public void CheckpointFeedback()
        {
            PatrolPlanSlate board = OpenBoard();
            C1DataGrid grid = Pick(board, "管线巡检");
            // The route row is chosen by inspector and by the regular-task cell reading "False".
            // Single requires exactly one such row.
            ClickInRow(grid, grid.Rows.Single(r => Cell(grid, r, "巡检员名称") == "王五" && Cell(grid, r, "是否常规任务") == "False"), "反馈");
            StackPanel rows = Named<StackPanel>("ctclQueryResult");
            WaitUntil(() => rows.Children.Count > 0, "route feedback");
            Assert.False(ModuleHost.Find<CheckBox>(rows.Children[0], c => true).IsChecked);       // 是否破损
            ((BoxPage)OpenWindows.All.Last()).Close();
            ClickInRow(grid, Row(grid, "ID", "1"), "详情");
            Click("到位点");
            C1DataGrid points = FindShown<C1DataGrid>(g => g.Name == "_dataGrid" && g.Columns.Any(c => Equals(c.Header, "位置")), true);
            WaitUntil(() => points.Rows.Count == 3, "checkpoints");
            // Feedback for one checkpoint is opened from its own row in the checkpoint list.
            ClickInRow(points, Row(points, "位置", "东门阀井"), "反馈");
            rows = Named<StackPanel>("ctclQueryResult");
            WaitUntil(() => rows.Children.Count > 0, "checkpoint feedback");
            Assert.True(ModuleHost.Find<CheckBox>(rows.Children[0], c => true).IsChecked);
        }

        /// <summary>Picks the type on the board and opens the plan toolbar (制定巡检计划).</summary>
        static PatrolPlanToolbar OpenToolbar(string type)
        {
            // A type is picked first, because the add-plan image with no type only shows a
            // message, as MakePlansWithNoTypePicked checks.
            PatrolPlanSlate board = OpenBoard();
            Pick(board, type);
            ModuleHost.Find<Image>(board, i => i.Name == "ImgQueryAddPlan").UserClick();
            return FindShown<PatrolPlanToolbar>(t => true, true);
        }

        /// <summary>
        /// Builds a closed rectangular ring of five points, the first repeated last. For example,
        /// Area(1150, 3350, 1350, 3450) covers valves 1 to 3.
        /// </summary>
        static Zondy.MapGIS.CIVClient.Geometry.Polygon Area(double x0, double y0, double x1, double y1)
        {
            Zondy.MapGIS.CIVClient.Geometry.Polygon area = new Zondy.MapGIS.CIVClient.Geometry.Polygon();
            area.Rings.Add(new Zondy.MapGIS.CIVClient.Geometry.PointCollection {
                new Zondy.MapGIS.CIVClient.Geometry.MapPoint(x0, y0), new Zondy.MapGIS.CIVClient.Geometry.MapPoint(x1, y0),
                new Zondy.MapGIS.CIVClient.Geometry.MapPoint(x1, y1), new Zondy.MapGIS.CIVClient.Geometry.MapPoint(x0, y1),
                new Zondy.MapGIS.CIVClient.Geometry.MapPoint(x0, y0) });
            return area;
        }

        /// <summary>
        /// Title images are tagged with the first current theme's name followed by the icon's file
        /// name, so the same icon is found under whichever theme is current.
        /// </summary>
        static void ClickTitleButton(string icon)
        {
            FindShown<Image>(i => Equals(i.Tag, SessionManage.Session.CurrentThemes[0] + icon), true).UserClick();
        }

        /// <summary>
        /// True while any box holds a board. Toolbar tests use it to see the board closed on
        /// opening and reopened after a plan is made.
        /// </summary>
        bool BoardOpen
        {
            get { return OpenWindows.All.Any(w => w is BoxPage && ((BoxPage)w).Content is PatrolPlanSlate); }
        }

        /// <summary>Draws the area with the valve toolbar, queries and waits for the results.</summary>
        static void QueryValves(Zondy.MapGIS.CIVClient.Geometry.Polygon area)
        {
            // The list title image showing up is the sign that query results have come.
            OpenToolbar("阀门巡检");
            Click("开始绘制");
            Assert.True(BaseToolBar.DrawObject.UserDraw(area));
            Click("查询");
            WaitUntil(() => FindShown<Image>(i => Equals(i.Tag, SessionManage.Session.CurrentThemes[0] + "list.png"), true) != null, "results");
        }

        /// <summary>Opens the list of results and, once its first page shows, turns to the second, whose rows replace the first page's.</summary>
        static ResultList SecondPage()
        {
            // Expects four rows a page, so callers set BaseViewManager.Height to 285 first. The
            // first page's first data item is kept so the wait can tell when the second page has
            // replaced it.
            ClickTitleButton("list.png");
            ResultList list = FindShown<ResultList>(l => true, true);
            C1DataGrid grid = ModuleHost.Find<C1DataGrid>(list, g => true);
            WaitUntil(() => grid.Rows.Count == 4, "first page");
            object first = grid.Rows[0].DataItem;
            ModuleHost.Find<Pager>(list, p => true).PageIndex = 1;
            WaitUntil(() => grid.Rows.Count == 4 && grid.Rows[0].DataItem != first, "second page");
            return list;
        }

        /// <summary>
        /// Two conditions narrow the drawn area to one result. Select-all with add then makes one
        /// plan for that row, at 1310,3390.
        /// </summary>
        [Fact]
        public void EquipmentPlansFromAllRowsOfTheCondition()
        {
            int before = Plans("阀门巡检").Count(p => p.StrGeoArea == "1310,3390");
            PatrolPlanToolbar toolbar = OpenToolbar("阀门巡检");
            // Opening the toolbar closes the board.
            Assert.False(BoardOpen);
            Click("开始绘制");
            Assert.True(BaseToolBar.DrawObject.UserDraw(Area(1150, 3350, 1350, 3450)));     // valves 1, 2 and 3
            Click("设置条件");
            ComboBox fields = Named<ComboBox>("cmbField");
            WaitUntil(() => fields.Items.Count > 0, "layer fields");
            fields.SelectedItem = fields.Items.Cast<ComboBoxItem>().Single(i => Equals(i.Content, "口径"));
            Named<TextBox>("txtValue").Text = "DN100";
            Click("确定");
            // A condition is written as field, operator and the value in single quotes.
            Assert.Equal("口径 = 'DN100'", ModuleHost.Find<TextBox>(toolbar, t => t.Name == "txtCon").Text);
            Click("设置条件");
            fields = Named<ComboBox>("cmbField");
            WaitUntil(() => fields.Items.Count > 0, "layer fields");
            fields.SelectedItem = fields.Items.Cast<ComboBoxItem>().Single(i => Equals(i.Content, "编号"));
            // Index 1 of the operator list gives "<>", as the condition text below shows.
            Named<ComboBox>("cmbOperator").SelectedIndex = 1;        // <>
            Named<TextBox>("txtValue").Text = "FM-001";
            Click("确定");
            // A further condition is appended with " and ".
            Assert.Equal("口径 = 'DN100' and 编号 <> 'FM-001'", ModuleHost.Find<TextBox>(toolbar, t => t.Name == "txtCon").Text);
            Click("查询");
            TextBlock found = null;
            // The result count reads "共1条" once only one feature meets both conditions.
            WaitUntil(() => (found = Named<TextBlock>("txtMsg")) != null && found.Text == "共1条", "filtered result");
            ClickTitleButton("list.png");
            C1DataGrid rows = FindShown<C1DataGrid>(g => g.Name == "_dataGrid", true);
            WaitUntil(() => rows.Rows.Count == 1, "result rows");
            ClickOpens("btnStat");                                  // 统计: the query's features counted by a field
            fields = Named<ComboBox>("cmbField");
            WaitUntil(() => fields.Items.Count > 0, "layer fields");
            fields.SelectedItem = fields.Items.Cast<ComboBoxItem>().Single(i => Equals(i.Content, "口径"));
            StackPanel counts = Named<StackPanel>("lstCounts");
            WaitUntil(() => counts.Children.Count > 0, "counts");
            // Each count is value, full-width colon and number, followed by a total line.
            Assert.Equal(new[] { "DN100：1", "合计：1" }, counts.Children.Cast<TextBlock>().Select(t => t.Text));
            ((BoxPage)OpenWindows.All.Last()).Close();
            // Select-all takes every row of the conditioned query, here one row.
            FindShown<CheckBox>(c => c.Name == "chkAll", true).UserClick();      // every row of the condition, FM-003
            FindShown<Image>(i => i.Name == "imgAdd", true).UserClick();
            WaitForMessage("成功制定1条巡检计划！");
            WaitUntil(() => BoardOpen, "board reopened");
            Assert.Equal(before + 1, Plans("阀门巡检").Count(p => p.StrGeoArea == "1310,3390"));
        }

        /// <summary>
        /// Exports the second page to a temporary file through a queued save dialog, then ticks
        /// FM-005 on that page and makes a plan for it at 1050,3150.
        /// </summary>
        [Fact]
        public void EquipmentPlanFromRowTickedAfterPagingAndExport()
        {
            int before = Plans("阀门巡检").Count(p => p.StrGeoArea == "1050,3150");
            BaseToolBar.BaseViewManager.Height = 285;       // four rows a page
            QueryValves(Area(1000, 3000, 1600, 3600));
            ResultList list = SecondPage();
            string export = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xls");
            SaveFileDialog.ChooseNext(export);
            ModuleHost.Find<Image>((BoxPage)list.Tag, i => i.Name == "btnExport").UserClick();
            WaitForMessage("输出完成！");
            // The export only needs to complete, so its file is deleted straight away.
            File.Delete(export);
            C1DataGrid rows = ModuleHost.Find<C1DataGrid>(list, g => true);
            Tick(rows, Row(rows, "编号", "FM-005"));
            FindShown<Image>(i => i.Name == "imgAdd", true).UserClick();
            WaitForMessage("成功制定1条巡检计划！");
            WaitUntil(() => BoardOpen, "board reopened");
            Assert.Equal(before + 1, Plans("阀门巡检").Count(p => p.StrGeoArea == "1050,3150"));
        }

        /// <summary>
        /// FM-004 is ticked, the list is paged to 1 and back to 0, and it is ticked again. The
        /// count must rise by exactly one, neither none nor two.
        /// </summary>
        [Fact]
        public void EquipmentPlanFromRowTickedAgainAfterPagingBack()
        {
            int before = Plans("阀门巡检").Count(p => p.StrGeoArea == "1380,3350");
            BaseToolBar.BaseViewManager.Height = 285;       // four rows a page
            QueryValves(Area(1000, 3000, 1600, 3600));
            ClickTitleButton("list.png");
            ResultList list = FindShown<ResultList>(l => true, true);
            C1DataGrid rows = ModuleHost.Find<C1DataGrid>(list, g => true);
            WaitUntil(() => rows.Rows.Count == 4, "first page");
            Tick(rows, Row(rows, "编号", "FM-004"));
            foreach (int page in new[] { 1, 0 })
            {
                // Each turn waits until the first row's data item differs from the one shown
                // before the page changed.
                object shown = rows.Rows[0].DataItem;
                ModuleHost.Find<Pager>(list, p => true).PageIndex = page;
                WaitUntil(() => rows.Rows.Count == 4 && rows.Rows[0].DataItem != shown, "page " + page);
            }
            Tick(rows, Row(rows, "编号", "FM-004"));           // shown unticked on the page read again
            FindShown<Image>(i => i.Name == "imgAdd", true).UserClick();
            WaitForMessage("成功制定1条巡检计划！");
            Assert.Equal(before + 1, Plans("阀门巡检").Count(p => p.StrGeoArea == "1380,3350"));
        }

        /// <summary>A valve plan made from one result row, as the result list hands it to a new toolbar.</summary>
        void PlanFromRow(string position, string caliber, double x)
        {
            // The query makes a toolbar with a layer whose CompletePointPlan is then called with a
            // hand-made row.
            QueryValves(Area(1150, 3350, 1350, 3450));
            // Clears the recorded message so the wait below needs a new message.
            System.Windows.MessageBox.LastMessage = null;
            // The plan's area comes from the coordinates, with 3777.0 written as 3777. For
            // example, x 1777 gives "1777,3777".
            Dictionary<string, object> row = new Dictionary<string, object> { { "OID", 11 }, { "编号", "FM-011" }, { "位置", position }, { "口径", caliber }, { "横座标", x }, { "纵座标", 3777.0 } };
            FindShown<PatrolPlanToolbar>(t => true, true).CompletePointPlan(new List<Dictionary<string, object>> { row });
            WaitForMessage("成功制定1条巡检计划！");
            // Single means exactly one plan at that place, so each call uses its own x.
            Assert.Single(Plans("阀门巡检"), p => p.StrGeoArea == x + ",3777");
        }

        /// <summary>
        /// A position of 1100 characters, then one with a semicolon inside, must each still give
        /// one plan.
        /// </summary>
        [Fact]
        public void EquipmentPlansFromRowsWithLongTextOrSemicolon()
        {
            PlanFromRow(new string('甲', 1100), "DN100", 1777);
            PlanFromRow(new string('甲', 500) + ";" + new string('乙', 600), "DN100", 1778);
        }

        /// <summary>
        /// A null caliber must still give one plan.
        /// </summary>
        [Fact]
        public void EquipmentPlanFromRowWithNullValue()
        {
            PlanFromRow("测试路", null, 1779);
        }

        /// <summary>
        /// A feature with only OID and coordinates, or no attributes at all, shows "" as its
        /// details. A null-valued field is left out, so only "位置:人民路5号" remains.
        /// </summary>
        [Fact]
        public void SummaryOfFeaturesWithNoFieldShownOrNullValue()
        {
            Zondy.MapGIS.CIVClient.Graphic keysOnly = new Zondy.MapGIS.CIVClient.Graphic(), none = new Zondy.MapGIS.CIVClient.Graphic(), nulled = new Zondy.MapGIS.CIVClient.Graphic();
            keysOnly.Attributes.Add("OID", 1);
            keysOnly.Attributes.Add("横座标", 1200.5);
            keysOnly.Attributes.Add("纵座标", 3400.5);
            nulled.Attributes.Add("编号", null);
            nulled.Attributes.Add("位置", "人民路5号");
            Zondy.MapGIS.CIVClient.Tasks.QueryTaskResult result = new Zondy.MapGIS.CIVClient.Tasks.QueryTaskResult { FeatureSet = new Zondy.MapGIS.CIVClient.Tasks.FeatureSet(), LayerName = "阀门" };
            result.FeatureSet.Features.AddRange(new[] { keysOnly, none, nulled });
            ResultSummarylist summary = new ResultSummarylist(result, new Zondy.MapGIS.CIVClient.Tasks.Query());
            C1DataGrid grid = ModuleHost.Find<C1DataGrid>(summary, g => g.Name == "detailsDataGrid");
            Assert.Equal(new[] { "", "", "位置:人民路5号" }, ((System.Windows.Data.PagedCollectionView)grid.ItemsSource).Cast<DetailItem>().Select(d => d.Details));
        }

        /// <summary>
        /// Of the three valves in the area, FM-002 is excluded in the summary. Apply then makes
        /// plans only for the other two, and its count stays unchanged.
        /// </summary>
        [Fact]
        public void EquipmentPlansFromSummaryLessExcluded()
        {
            Func<string, int> count = at => Plans("阀门巡检").Count(p => p.StrGeoArea == at);
            int[] before = { count("1200.5,3400.5"), count("1250,3420"), count("1310,3390") };
            QueryValves(Area(1150, 3350, 1350, 3450));
            C1DataGrid summary = null;
            WaitUntil(() => (summary = FindShown<C1DataGrid>(g => g.Name == "detailsDataGrid", true)) != null && summary.Rows.Count == 3, "summary");
            DataGridRow valve2 = summary.Rows.Single(r => Cell(summary, r, "要素").Contains("FM-002"));
            // The row is selected before its exclude link is clicked.
            summary.SelectedIndex = valve2.Index;
            ClickInRow(summary, valve2, "排除");
            // An excluded row's second column offers "加入" instead.
            Assert.NotNull(ModuleHost.Find<ButtonBase>(summary.Rows[valve2.Index].GetCellPresenter(summary.Columns[1]), b => Equals(b.Content, "加入")));
            ClickTitleButton("apply.png");
            WaitForMessage("成功制定2条巡检计划！");
            Assert.Equal(new[] { before[0] + 1, before[1], before[2] + 1 }, new[] { count("1200.5,3400.5"), count("1250,3420"), count("1310,3390") });
        }

        /// <summary>A later summary starts with nothing excluded, and paging the list leaves it every result.</summary>
        [Fact]
        public void EquipmentPlansFromLaterSummaryTakeEveryResult()
        {
            // An exclusion made in the first summary must not carry over to the later one. Paging
            // the list must not cut the results either, so apply makes ten plans, one for each
            // result.
            BaseToolBar.BaseViewManager.Height = 285;       // four rows a page
            QueryValves(Area(1000, 3000, 1600, 3600));
            C1DataGrid summary = null;
            WaitUntil(() => (summary = FindShown<C1DataGrid>(g => g.Name == "detailsDataGrid", true)) != null && summary.Rows.Count > 0, "summary");
            summary.SelectedIndex = 0;
            ClickInRow(summary, summary.Rows[0], "排除");
            C1DataGrid first = summary;
            Click("查询");
            // The wait ends once a summary grid other than the first is shown with rows.
            WaitUntil(() => (summary = FindShown<C1DataGrid>(g => g.Name == "detailsDataGrid", true)) != first && summary.Rows.Count > 0, "later summary");
            ((BoxPage)SecondPage().Tag).Close();
            ClickTitleButton("apply.png");
            WaitForMessage("成功制定10条巡检计划！");
            WaitUntil(() => BoardOpen, "board reopened");
        }

        /// <summary>
        /// Add with no result row ticked gives a message.
        /// </summary>
        [Fact]
        public void EquipmentPlanCreateWithNoRowTicked()
        {
            QueryValves(Area(1150, 3350, 1350, 3450));
            ClickTitleButton("list.png");
            FindShown<Image>(i => i.Name == "imgAdd", true).UserClick();
            Assert.Equal("请选择查询结果以创建计划！", System.Windows.MessageBox.LastMessage);
        }

        /// <summary>
        /// Querying before drawing gives a message. The toolbar stays visible and the loading
        /// indicator is collapsed.
        /// </summary>
        [Fact]
        public void EquipmentQueryBeforeDrawing()
        {
            PatrolPlanToolbar toolbar = OpenToolbar("阀门巡检");
            Click("查询");
            Assert.Equal("请选择查询范围再重试", System.Windows.MessageBox.LastMessage);
            Assert.Equal(Visibility.Visible, ModuleHost.Find<Grid>(toolbar, g => g.Name == "LayoutRoot").Visibility);
            Assert.Equal(Visibility.Collapsed, FindShown<PanelManage.Loading>(l => true, true).Visibility);
        }

        /// <summary>
        /// Setting a condition before drawing gives the same message as querying.
        /// </summary>
        [Fact]
        public void EquipmentFilterBeforeDrawing()
        {
            OpenToolbar("阀门巡检");
            Click("设置条件");
            Assert.Equal("请选择查询范围再重试", System.Windows.MessageBox.LastMessage);
        }

        /// <summary>
        /// Clicking add with no type picked gives a message.
        /// </summary>
        [Fact]
        public void MakePlansWithNoTypePicked()
        {
            ModuleHost.Find<Image>(OpenBoard(), i => i.Name == "ImgQueryAddPlan").UserClick();
            Assert.Equal("请在左侧树中选择巡检类型", System.Windows.MessageBox.LastMessage);
        }

        /// <summary>
        /// Creates a point plan type whose layer argument is "". Picking it and clicking add gives
        /// the message about the device not being in a layer.
        /// </summary>
        [Fact]
        public void MakeEquipmentPlansOfTypeWithoutLayer()
        {
            Assert.Equal(ErrorMsg.Success, Server<ErrorMsg>((c, done) =>
            {
                c.ExecuteCreateProcessCompleted += (s, e) => done.SetResult(e.Result);
                c.ExecuteCreateProcessAsync("无图层巡检", "点范围", "点范围", "", 0, false, false, new List<EventLinkWord>(),
                    new List<PatrolServices.FeedBackRow>(), new List<PatrolServices.TableColumn>());
            }));
            PatrolPlanSlate board = OpenBoard();
            Pick(board, "无图层巡检");
            ModuleHost.Find<Image>(board, i => i.Name == "ImgQueryAddPlan").UserClick();
            Assert.Equal("设备不在图层中，请修正并确认巡检设备!", System.Windows.MessageBox.LastMessage);
        }

        /// <summary>
        /// Reads the values as X,Y pairs. An odd count reads past the end and throws. For example,
        /// Line(1000, 3100, 1200, 3100) gives two points.
        /// </summary>
        static Zondy.MapGIS.CIVClient.Geometry.Polyline Line(params double[] xy)
        {
            Zondy.MapGIS.CIVClient.Geometry.PointCollection points = new Zondy.MapGIS.CIVClient.Geometry.PointCollection();
            for (int i = 0; i < xy.Length; i += 2) points.Add(new Zondy.MapGIS.CIVClient.Geometry.MapPoint(xy[i], xy[i + 1]));
            Zondy.MapGIS.CIVClient.Geometry.Polyline line = new Zondy.MapGIS.CIVClient.Geometry.Polyline();
            line.Paths.Add(points);
            return line;
        }

        /// <summary>The user fills in a checkpoint window (设定到位点信息).</summary>
        static void SetCheckpoint(LinePointSet window, string position)
        {
            // Gives the checkpoint a position and a time window from 08:00 to 09:30.
            ModuleHost.Find<TextBox>(window, t => t.Name == "tbxPosition").Text = position;
            ModuleHost.Find<C1.Silverlight.DateTimeEditors.C1TimeEditor>(window, t => t.Name == "tdStart").Value = new TimeSpan(8, 0, 0);
            ModuleHost.Find<C1.Silverlight.DateTimeEditors.C1TimeEditor>(window, t => t.Name == "tdEnd").Value = new TimeSpan(9, 30, 0);
        }

        /// <summary>Draws the route with the toolbar, not ending it yet (确认结束路径绘制? Cancel); returns the checkpoint windows, one a vertex.</summary>
        static LinePointSet[] DrawRoute(params double[] xy)
        {
            // The Cancel answer is queued before drawing, since the end-of-drawing question
            // appears during UserDraw.
            Click("绘制线路");
            System.Windows.MessageBox.AnswerNext(MessageBoxResult.Cancel);
            Assert.True(BaseToolBar.DrawObject.UserDraw(Line(xy)));
            return OpenWindows.All.OfType<LinePointSet>().ToArray();
        }

        /// <summary>
        /// Answers OK to end the drawing. Each vertex's window is then filled in and continued in
        /// turn, and the confirm box saves three checkpoints.
        /// </summary>
        [Fact]
        public void RoutePlanFromDrawnLine()
        {
            OpenToolbar("管线巡检");
            Click("绘制线路");
            System.Windows.MessageBox.AnswerNext(MessageBoxResult.OK);        // 确认结束路径绘制: yes
            Assert.True(BaseToolBar.DrawObject.UserDraw(Line(1000, 3100, 1200, 3100, 1200, 3300)));
            // The end-of-drawing question was asked during the draw.
            Assert.Equal("确认结束路径绘制,进入下一步操作?", System.Windows.MessageBox.LastMessage);
            LinePointSet[] windows = OpenWindows.All.OfType<LinePointSet>().ToArray();
            Assert.Equal(3, windows.Length);
            string[] names = { "南门", "转角井", "北门" };
            for (int i = 0; i < 3; i++)
            {
                SetCheckpoint(windows[i], names[i]);
                Click("继续拾取", windows[i]);
            }
            WaitUntil(() => FindShown<LinePoints>(l => true, true) != null, "checkpoints to confirm");
            Click("确定");
            WaitForMessage("成功添加3个路径到位点！");
            WaitUntil(() => BoardOpen, "board reopened");
            PatrolServices.PatrolPieceModel route = Plans("管线巡检").Last();
            // The route's area holds three parts split by "|", one for each vertex.
            Assert.Equal(3, route.StrGeoArea.Split('|').Length);
            List<LinePoint> points = Server<List<LinePoint>>((c, done) =>
            {
                c.GetLinePointsCompleted += (s, e) => done.SetResult(e.linePoints);
                c.GetLinePointsAsync("管线巡检", route.NID);
            });
            Assert.Equal(names, points.Select(p => p.Position));
            // The third checkpoint keeps its vertex's X of 1200.
            Assert.Equal(1200, points[2].CoordernateX);
        }

        /// <summary>
        /// Continuing with no position shows a message. Nothing is recorded and the window stays
        /// open.
        /// </summary>
        [Fact]
        public void RouteCheckpointWithoutPosition()
        {
            PatrolPlanToolbar toolbar = OpenToolbar("管线巡检");
            LinePointSet first = DrawRoute(1000, 3100, 1200, 3100)[0];
            Click("继续拾取", first);
            Assert.Equal("请输入坐标点位置信息！", System.Windows.MessageBox.LastMessage);
            Assert.Empty(toolbar.linePointList);
            Assert.Contains(first, OpenWindows.All);
        }

        /// <summary>
        /// Finishing after a single checkpoint gives the message that there are too few points.
        /// </summary>
        [Fact]
        public void RouteFinishedWithOneCheckpoint()
        {
            OpenToolbar("管线巡检");
            LinePointSet first = DrawRoute(1000, 3100, 1200, 3100)[0];
            SetCheckpoint(first, "南门");
            Click("完成拾取", first);
            Assert.Equal("到位点个数不足以生成巡检路径，请继续选择地图中的点！", System.Windows.MessageBox.LastMessage);
        }

        /// <summary>
        /// Finishing on a third window with no position is refused and the window stays. Once
        /// named, it finishes and the confirm box lists all three names.
        /// </summary>
        [Fact]
        public void RouteFinishedWithoutPositionAfterTwoCheckpoints()
        {
            OpenToolbar("管线巡检");
            LinePointSet[] windows = DrawRoute(1000, 3100, 1200, 3100, 1200, 3300);
            SetCheckpoint(windows[0], "南门");
            Click("继续拾取", windows[0]);
            SetCheckpoint(windows[1], "转角井");
            Click("继续拾取", windows[1]);
            Click("完成拾取", windows[2]);
            Assert.Equal("请输入坐标点位置信息！", System.Windows.MessageBox.LastMessage);
            Assert.Contains(windows[2], OpenWindows.All);
            SetCheckpoint(windows[2], "北门");
            Click("完成拾取", windows[2]);
            LinePoints confirm = FindShown<LinePoints>(l => true, true);           // 确认路径到位点信息
            Assert.All(new[] { "南门", "转角井", "北门" }, p => Assert.NotNull(ModuleHost.Find<TextBox>(confirm, t => t.Text == p)));
        }

        /// <summary>
        /// A refused early finish followed by continuing leaves one entry in linePointList, not
        /// two.
        /// </summary>
        [Fact]
        public void RouteCheckpointFinishedTooEarlyThenContinuedIsRecordedOnce()
        {
            PatrolPlanToolbar toolbar = OpenToolbar("管线巡检");
            LinePointSet first = DrawRoute(1000, 3100, 1200, 3100)[0];
            SetCheckpoint(first, "南门");
            Click("完成拾取", first);
            Click("继续拾取", first);
            Assert.Single(toolbar.linePointList);
        }

        /// <summary>Draws a route of two checkpoints (南门, 北门); returns the box to confirm them.</summary>
        static LinePoints DrawTwoCheckpointRoute()
        {
            OpenToolbar("管线巡检");
            LinePointSet[] windows = DrawRoute(1000, 3100, 1200, 3100);
            SetCheckpoint(windows[0], "南门");
            Click("继续拾取", windows[0]);
            SetCheckpoint(windows[1], "北门");
            Click("完成拾取", windows[1]);
            // The confirm box appears once the last window finishes, hence the wait.
            LinePoints confirm = null;
            WaitUntil(() => (confirm = FindShown<LinePoints>(l => true, true)) != null, "checkpoints to confirm");
            return confirm;
        }

        /// <summary>
        /// The second checkpoint's X box, found by its text "1200", is cleared. Confirming is
        /// refused and the box stays open. Restoring the value lets two checkpoints be saved.
        /// </summary>
        [Fact]
        public void RouteCheckpointCoordinateClearedBeforeConfirming()
        {
            LinePoints confirm = DrawTwoCheckpointRoute();
            TextBox x = ModuleHost.Find<TextBox>(confirm, t => t.Text == "1200");
            x.Text = "";
            Click("确定");
            Assert.Equal("请输入正确的坐标！", System.Windows.MessageBox.LastMessage);
            Assert.Contains(OpenWindows.All, w => w is BoxPage && ((BoxPage)w).Content == confirm);
            x.Text = "1200";
            Click("确定");
            WaitForMessage("成功添加2个路径到位点！");
        }

        /// <summary>
        /// Swapped into Session.PatrolServerURL so the module's service calls fail.
        /// </summary>
        const string Unreached = "http://127.0.0.1:1/patrol";

        /// <summary>Route, area and equipment plans whose service call fails: the message, and no board reopened.</summary>
        [Fact]
        public void PlansWhenTheServerIsNotReached()
        {
            // The URL is swapped only after the route is drawn, so the failure falls on
            // confirming. The box reports it and the board is not reopened.
            DrawTwoCheckpointRoute();
            SessionManage.Session.PatrolServerURL = Unreached;
            Click("确定");
            WaitForMessage("计划制定异常，请检查服务配置！");
            RunQueued("the box's answer");
            Assert.False(BoardOpen);

            // Restores the fixture's URL so the area can be drawn before the next failure is set
            // up.
            SessionManage.Session.PatrolServerURL = server.PatrolServerUrl;
            OpenToolbar("区域巡检");
            Click("开始绘制");
            Assert.True(BaseToolBar.DrawObject.UserDraw(Area(2600, 3000, 2700, 3100)));
            AreaSet window = OpenWindows.All.OfType<AreaSet>().Single();
            ModuleHost.Find<TextBox>(window, t => t.Name == "tbxName").Text = "四号片区";
            SessionManage.Session.PatrolServerURL = Unreached;
            // Cleared so the wait needs this part's own message.
            System.Windows.MessageBox.LastMessage = null;
            Click("完成", window);
            WaitForMessage("计划制定异常，请检查服务配置！");
            RunQueued("the box's answer");
            Assert.False(BoardOpen);

            SessionManage.Session.PatrolServerURL = server.PatrolServerUrl;
            QueryValves(Area(1150, 3350, 1350, 3450));
            ClickTitleButton("apply.png");                   // asks for the table's columns, then inserts
            // Swapped after apply is clicked. The message is expected only after that.
            SessionManage.Session.PatrolServerURL = Unreached;
            System.Windows.MessageBox.LastMessage = null;
            WaitForMessage("计划制定异常，请检查服务配置！");
            RunQueued("the box's answer");
            Assert.False(BoardOpen);
        }

        /// <summary>
        /// Reads the stored areas through the service, without the UI.
        /// </summary>
        List<PatrolArea> Areas()
        {
            return Server<List<PatrolArea>>((c, done) =>
            {
                c.GetAreaPlanListCompleted += (s, e) => done.SetResult(e.areas);
                c.GetAreaPlanListAsync();
            });
        }

        /// <summary>Draws the area with the toolbar and names it in the area window (设定区域信息).</summary>
        static void DrawArea(Zondy.MapGIS.CIVClient.Geometry.Polygon area, string name)
        {
            // Expects exactly one area window after drawing.
            OpenToolbar("区域巡检");
            Click("开始绘制");
            Assert.True(BaseToolBar.DrawObject.UserDraw(area));
            AreaSet window = OpenWindows.All.OfType<AreaSet>().Single();
            ModuleHost.Find<TextBox>(window, t => t.Name == "tbxName").Text = name;
            Click("完成", window);
        }

        /// <summary>
        /// The stored bounding rectangle is minimum X, minimum Y, maximum X and maximum Y.
        /// Area(2200, 3000, 2300, 3100) gives "2200,3000,2300,3100".
        /// </summary>
        [Fact]
        public void AreaPlanFromDrawnPolygon()
        {
            DrawArea(Area(2200, 3000, 2300, 3100), "三号片区");
            WaitForMessage("成功制定一条区域巡检计划！");
            WaitUntil(() => BoardOpen, "board reopened");
            Assert.Contains(Areas(), a => a.AreaName == "三号片区" && a.CircumRectangle == "2200,3000,2300,3100");
        }

        /// <summary>
        /// An empty name is refused with a message.
        /// </summary>
        [Fact]
        public void AreaPlanWithoutName()
        {
            DrawArea(Area(2400, 3000, 2500, 3100), "");
            Assert.Equal("请输入区域名称！", System.Windows.MessageBox.LastMessage);
        }

        /// <summary>
        /// The drawn area crosses one already stored, so it is refused and no area of that name is
        /// saved.
        /// </summary>
        [Fact]
        public void AreaPlanCrossingAnother()
        {
            DrawArea(Area(1050, 3050, 1150, 3150), "交叉片区");
            WaitForMessage("计划制定失败，区域存在交叉!");
            Assert.DoesNotContain(Areas(), a => a.AreaName == "交叉片区");
        }
    }
}

/*
 * Shows per-patrolman statistics for a chosen time range and exports them to a spreadsheet file.
 * The constructor creates the service client and fills the year and month lists. It then selects
 * day-range mode, puts today in both pickers and runs a first query at once. A query builds the
 * range from the mode in cmbType, starts the asynchronous statistics call and shows the loading
 * tip. The completion handler hides the tip and binds the result to the grid and pager through one
 * paged view. Export reads that view's source list, so it reflects the last completed query.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Linq;
using GDev.PopupBox;
using C1.Silverlight;
using MapGISClientControl;
using PanelManage;
using SessionManage;
using K9PatrolManage.PatrolServices;

namespace K9PatrolManage
{
    public partial class PatrolManAnalyzer : UserControl
    {
        /// <summary>
        /// Created once in the constructor and reused by every query, so its completion handler is
        /// attached only once.
        /// </summary>
        PatrolServiceClient psc = null;

        public PatrolManAnalyzer()
        {
            InitializeComponent();

            this.Loaded += new RoutedEventHandler(PatrolManAnalyzer_Loaded);

            // The loading tip starts hidden; each query shows it and its completion hides it.
            this.pmLoad.CloseTip();

            psc = WcfServiceClientFactory<PatrolServiceClient,
                IPatrolService>.CreateServiceClient(new Uri(Session.PatrolServerURL + "/PatrolService.svc"));

            psc.GetPatrolManStatisticsCompleted += new EventHandler<GetPatrolManStatisticsCompletedEventArgs>(psc_GetPatrolManStatisticsCompleted);

            MonthComboBox.Items.Clear();
            YearComboBox.Items.Clear();

            for (int i = 1; i < 13; i++)
            {
                ComboBoxItem cmbi = new ComboBoxItem();
                cmbi.Content = i.ToString();
                MonthComboBox.Items.Add(cmbi);
            }

            // Eleven years, oldest first: if the current year is Y, the items run from Y-10 to Y,
            // so no future year can be picked here.
            for (int i = -10; i < 1; i++)
            {
                ComboBoxItem cmbi = new ComboBoxItem();
                cmbi.Content = DateTime.Now.AddYears(i).Year.ToString();
                YearComboBox.Items.Add(cmbi);
            }

            cmbType.SelectedIndex = 0;

            dpStart.SelectedDate = DateTime.Now;
            dpEnd.SelectedDate = DateTime.Now;

            // Runs the first query with the pickers' initial values, without waiting for a click.
            btnOk_Click(null, null);
        }

        private void PatrolManAnalyzer_Loaded(object sender, RoutedEventArgs e)
        {
            (this.Tag as BoxPage).AddOperation(Utility.GetExportImageControl(
               "导出", new MouseButtonEventHandler(btnExport_MouseLeftButtonDown)));
        }

        void psc_GetPatrolManStatisticsCompleted(object sender, GetPatrolManStatisticsCompletedEventArgs e)
        {
            // Hidden before the error check so the tip also goes away when the call fails.
            this.pmLoad.Hide();
            if (e.Error != null)
            {
                C1MessageBox.Show(e.Error.Message);
                return;
            }

            if (e.statistics != null && e.statistics.Count > 0)
            {
                //生成分页
                PagedCollectionView pcv = new PagedCollectionView(e.statistics);
                // Page size is the number of rows that fit in the base view's height less 275,
                // divided by the row height. For a height of 800 and rows of 25, that is (800 -
                // 275) / 25 = 21 rows per page.
                pcv.PageSize = Convert.ToInt32((BaseToolBar.BaseViewManager.ActualHeight - 275) / dgManAnalyzer.RowHeight.Value);

                dpManAnalyzer.Source = pcv;
                dgManAnalyzer.ItemsSource = pcv;
            }
            else
            {
                // An empty or missing result clears both grid and pager instead of leaving the
                // previous query's rows, which export would otherwise still read.
                dpManAnalyzer.Source = null;
                dgManAnalyzer.ItemsSource = null;
            }
        }

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            // Both bounds default to now and stay that way only if no mode is selected, giving a
            // zero-length range.
            DateTime startTime = DateTime.Now;
            DateTime endTime = DateTime.Now;

            switch (cmbType.SelectedIndex)
            {
                case 0:
                    // Start is midnight of the chosen start day, built by printing the short date
                    // and parsing it back, so it relies on the current culture reading its own
                    // format. With no date it falls back to midnight of tomorrow.
                    startTime = dpStart.SelectedDate.HasValue ? DateTime.Parse(dpStart.SelectedDate.Value.ToShortDateString() + " 00:00:00")
                        : DateTime.Parse(DateTime.Now.AddDays(1).ToShortDateString() + " 00:00:00");

                    // End is one second before the following day: a pick at midnight of a day
                    // becomes that day's 23:59:59. With no date it is now plus one day minus a
                    // second.
                    endTime = dpEnd.SelectedDate.HasValue ? DateTime.Parse(dpEnd.SelectedDate.Value.AddDays(1).AddSeconds(-1).ToString())
                        : DateTime.Parse(DateTime.Now.AddDays(1).AddSeconds(-1).ToString());
                    // Dates picked in reverse order are swapped rather than rejected, each still
                    // stretched to its whole day.
                    if (startTime > endTime)
                    {
                        // Example: start day 5 at 00:00 and end day 3 at 23:59:59 become start day
                        // 3 at 00:00 and end day 5 at 23:59:59.
                        DateTime a = startTime;
                        startTime = endTime.Date;
                        endTime = a.AddDays(1).AddSeconds(-1);
                    }
                    break;
                case 1:
                    if (MonthComboBox.SelectedItem != null && YearComboBox.SelectedItem != null)
                    {
                        // First day of the chosen month, built from the combo texts; a month still
                        // ahead of now is refused before any call is made.
                        startTime = DateTime.Parse(((YearComboBox.SelectedItem as ComboBoxItem).Content
                            + "-" + (MonthComboBox.SelectedItem as ComboBoxItem).Content + "-1 00:00:00"));

                        if (DateTime.Now < startTime)
                        {
                            C1MessageBox.Show("所选日期大于当前日期,无法进行统计,谢谢");
                            return;
                        }

                        // For the current month the range ends at midnight tomorrow, so today
                        // counts. For a past month it ends on the first of the next month, so
                        // month 3 runs from 1 March to 1 April.
                        if (DateTime.Now.Year == startTime.Year && DateTime.Now.Month == startTime.Month)
                        {
                            endTime = DateTime.Parse(DateTime.Now.AddDays(1).ToShortDateString() + " 00:00:00");
                        }
                        else
                        {
                            endTime = startTime.AddMonths(1);
                        }
                    }
                    else
                    {
                        C1MessageBox.Show("请先选择年和月后,再进行查询操作,谢谢");
                        return;
                    }
                    break;
                case 2:
                    if (YearComboBox.SelectedItem != null)
                    {
                        // Year mode works the same way: from 1 January of the chosen year to 1
                        // January of the next, or to midnight tomorrow for the current year. A
                        // later year is refused.
                        startTime = DateTime.Parse((YearComboBox.SelectedItem as ComboBoxItem).Content + "-1-1 00:00:00");

                        if (DateTime.Now.Year < startTime.Year)
                        {
                            C1MessageBox.Show("所选年数大于当前日期,无法进行统计,谢谢");
                            return;
                        }

                        if (DateTime.Now.Year == startTime.Year)
                        {
                            endTime = DateTime.Parse(DateTime.Now.AddDays(1).ToShortDateString() + " 00:00:00");
                        }
                        else
                        {
                            endTime = startTime.AddYears(1);
                        }
                    }
                    else
                    {
                        C1MessageBox.Show("请先选择年后,再进行查询操作,谢谢");
                        return;
                    }
                    break;
            }

            // The result arrives in psc_GetPatrolManStatisticsCompleted; the tip is shown only
            // after the call has been started.
            psc.GetPatrolManStatisticsAsync(startTime, endTime);

            this.pmLoad.Show();
        }

        private void btnExport_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.DefaultExt = "*.xls";
            sfd.Filter = "Excel (*.xls)|*.xls|All files (*.*)|*.*";

            // Continues unless the dialog returns false, which a cancel does.
            if (sfd.ShowDialog() != false)
            {
                // Reads the whole source list, so every row is exported, not just the visible
                // page; a query that found no rows leaves no source and exports none.
                List<PatrolManStatistics> source = dgManAnalyzer.ItemsSource == null ? new List<PatrolManStatistics>()
                    : ((dgManAnalyzer.ItemsSource as PagedCollectionView).SourceCollection as List<PatrolManStatistics>);

                // One dictionary per statistics row, each value keyed by its label, handed
                // together to Utility.ExportExcelFromC1DataGrid.
                List<IDictionary> DictList = new List<IDictionary>();

                foreach (PatrolManStatistics model in source)
                {
                    IDictionary dict = new Dictionary<string, string>();

                    dict.Add("巡检员", model.PATROLMANNAME);
                    dict.Add("常规点(已到位数/总到位点数/路径数)", model.NORMALPOINTCOUNT);
                    dict.Add("临时点(已到位数/总到位点数/路径数)", model.UNNORMALPOINTCOUNT);
                    dict.Add("设备已到位点数", model.EQUIPMENTCOUNT);
                    dict.Add("上报事件", model.REPORTEVENTCOUNT);
                    dict.Add("异常情况", model.ERRORCOUNT);
                    // Only the distance goes through Convert.ToInt32 before being turned back to
                    // text; the other values are added as they come.
                    dict.Add("里程数(米)", Convert.ToInt32(model.TRACEDISTANCE).ToString());
                    dict.Add("总在线时间(分钟)", model.PATROLMANWORKTIME);

                    DictList.Add(dict);
                }

                XDocument xdoc = Utility.ExportExcelFromC1DataGrid(DictList);

                // Disposing the writer after Save flushes the XML into the chosen file and closes
                // it.
                using (StreamWriter writer = new StreamWriter(sfd.OpenFile()))
                {
                    xdoc.Save(writer);
                }

                C1MessageBox.Show("输出完成！");
            }
        }

        /// <summary>
        /// Shows the inputs of the chosen mode: the date pickers for a day range, the year and
        /// month lists for a month, and the year list alone for a year. A cleared selection changes
        /// nothing.
        /// </summary>
        private void cmbType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if ((sender as ComboBox).SelectedItem != null)
            {
                switch ((sender as ComboBox).SelectedIndex)
                {
                    case 0:
                        txtTimeStart.Visibility = Visibility.Visible;
                        dpStart.Visibility = Visibility.Visible;
                        dpEnd.Visibility = Visibility.Visible;
                        Year.Visibility = Visibility.Collapsed;
                        Month.Visibility = Visibility.Collapsed;
                        break;
                    case 1:
                        txtTimeStart.Visibility = Visibility.Collapsed;
                        dpStart.Visibility = Visibility.Collapsed;
                        dpEnd.Visibility = Visibility.Collapsed;
                        Year.Visibility = Visibility.Visible;
                        Month.Visibility = Visibility.Visible;
                        break;
                    case 2:
                        txtTimeStart.Visibility = Visibility.Collapsed;
                        dpStart.Visibility = Visibility.Collapsed;
                        dpEnd.Visibility = Visibility.Collapsed;
                        Year.Visibility = Visibility.Visible;
                        Month.Visibility = Visibility.Collapsed;
                        break;
                }
            }
        }
    }
}

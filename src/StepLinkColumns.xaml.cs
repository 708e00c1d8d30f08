/*
 * Builds two lists of fields for a new type in a wizard: "detail preset" columns as SQL column
 * definitions, and "event attached" words, each tied to the type name. When the page loads, it
 * fetches the equipment layer's field list from the map service as JSON and fills LstFields. The
 * add and delete buttons move the selected layer fields into LstDetail and LstEvent. Each list box
 * is kept in step with a backing list, matched by field name. ButtonNext hands both backing lists
 * to WizardPageWords for later wizard steps.
 */
using System;
using System.Net;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;
using Zondy.MapGIS.CIVClient;
using Zondy.MapGIS.CIVClient.Toolkit;
using System.Runtime.Serialization.Json;
using System.IO;
using K9PatrolManage.PatrolServices;
using System.Collections.Generic;

namespace K9PatrolManage
{
    public partial class StepLinkColumns : ContentPane
    {
        /// <summary>
        /// Backs LstDetail: each TableColumn matches the LstDetail item whose content equals its
        /// Name, so add and delete must change both together.
        /// </summary>
        List<TableColumn> tableColumns = new List<TableColumn>();
        /// <summary>
        /// Backs LstEvent: each EventLinkWord matches the LstEvent item whose content equals its
        /// Word, including the three preset words.
        /// </summary>
        List<EventLinkWord> linkWords = new List<EventLinkWord>();
        /// <summary>
        /// Preset event words for position, x coordinate and y coordinate; they are always listed
        /// in LstEvent and cannot be deleted.
        /// </summary>
        string[] preaddWords = { "位置", "横座标", "纵座标" };
        public StepLinkColumns()
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(StepLinkColumns_Loaded);
        }

        void StepLinkColumns_Loaded(object sender, RoutedEventArgs e)
        {
            // When the new type has children, all four buttons stay disabled and no fields are
            // fetched. No handlers are attached here either, including ButtonNext's, so this page
            // hands nothing to WizardPageWords on that path.
            if (WizardPageWords.IsNewMetaTypeHasChildren)
            {
                BtnAddColumn.IsEnabled = false;
                BtnDelColumn.IsEnabled = false;
                BtnAddETColumn.IsEnabled = false;
                BtnDelETColumn.IsEnabled = false;
                this.txtInputTip.Text = "存在子类，不可添加预设详情及事件附属字段,请点击下一步!";
                this.stpInputTip.Visibility = System.Windows.Visibility.Visible;
            }
            else
            {
                BtnAddColumn.IsEnabled = true;
                BtnDelColumn.IsEnabled = true;
                BtnAddETColumn.IsEnabled = true;
                BtnDelETColumn.IsEnabled = true;
                this.txtInputTip.Text = "";
                this.stpInputTip.Visibility = System.Windows.Visibility.Collapsed;
                BindLayerDetailInfo();

                // Only the point-range area type may add detail preset columns; other types keep
                // both detail buttons disabled and show a tip explaining why.
                if (WizardPageWords.NewMetaTypeAreaType == "点范围")
                {
                    // Removing before adding keeps each handler attached once if Loaded fires
                    // again. Delegates to the same method on the same instance compare equal, and
                    // removing one that was never added does nothing.
                    this.BtnAddColumn.Click -= new RoutedEventHandler(BtnAddColumn_Click);
                    this.BtnDelColumn.Click -= new RoutedEventHandler(BtnDelColumn_Click);
                    this.BtnAddColumn.Click += new RoutedEventHandler(BtnAddColumn_Click);
                    this.BtnDelColumn.Click += new RoutedEventHandler(BtnDelColumn_Click);
                }
                else
                {
                    BtnAddColumn.IsEnabled = false;
                    this.txtInputTip.Text = "非点范围，不可添加详情预设字段!";
                    this.stpInputTip.Visibility = System.Windows.Visibility.Visible;
                    BtnDelColumn.IsEnabled = false;
                }

                this.BtnAddETColumn.Click -= new RoutedEventHandler(BtnAddETColumn_Click);
                this.BtnDelETColumn.Click -= new RoutedEventHandler(BtnDelETColumn_Click);
                this.BtnAddETColumn.Click += new RoutedEventHandler(BtnAddETColumn_Click);
                this.BtnDelETColumn.Click += new RoutedEventHandler(BtnDelETColumn_Click);
                this.ButtonNext.Click -= new RoutedEventHandler(ButtonNext_Click);
                this.ButtonNext.Click += new RoutedEventHandler(ButtonNext_Click);                
            }
        }
        /// <summary>
        /// Rebuilds the event list from scratch with the preset words, so any event words added
        /// earlier on this page are dropped from both LstEvent and linkWords.
        /// </summary>
        private void LstEvent_Loaded(object sender, RoutedEventArgs e)
        {
            this.LstEvent.Items.Clear();
            linkWords.Clear();
            for (int i = 0; i < preaddWords.Length; i++)
            {
                if (!BeAChildOfList(preaddWords[i], LstEvent))
                {
                    EventLinkWord link = new EventLinkWord();
                    link.TableName = WizardPageWords.NewMetaTypeName;
                    link.Word = preaddWords[i];
                    linkWords.Add(link);
                    ListBoxItem item = new ListBoxItem();
                    item.Content = preaddWords[i];
                    item.Foreground = new SolidColorBrush(Colors.Green);
                    ToolTipService.SetToolTip(item, link.TableName + "," + link.Word);
                    // Disabled items mark presets; BtnDelETColumn_Click uses IsEnabled to refuse
                    // deleting them.
                    item.IsEnabled = false;
                    this.LstEvent.Items.Add(item);
                }
            }              
        }
        /// <summary>
        /// Assigns the list references themselves, so WizardPageWords sees the same List objects
        /// this page edits.
        /// </summary>
        void ButtonNext_Click(object sender, RoutedEventArgs e)
        {
            WizardPageWords.PreparedTableColumns = tableColumns;
            WizardPageWords.EventLinkWords = linkWords;
        }

       
        //删除事件附属字段
        void BtnDelETColumn_Click(object sender, RoutedEventArgs e)
        {
            if (this.LstEvent.SelectedIndex < 0)
            {
                this.txtInputTip.Text = "请选择要删除的事件附属字段。";
                this.stpInputTip.Visibility = System.Windows.Visibility.Visible;
                return;
            }

            // A disabled item is one of the preset words added in LstEvent_Loaded.
            if (!(this.LstEvent.SelectedItem as ListBoxItem).IsEnabled)
            {
                this.txtInputTip.Text = "预设字段，不可删除。";
                this.stpInputTip.Visibility = System.Windows.Visibility.Visible;
                return;
            }

            // Finds the backing EventLinkWord by comparing its Word with the selected item's text.
            // It is removed only when one is found, so the list and the box stay matched.
            bool finded = false;
            EventLinkWord linkWord = null;
            foreach (EventLinkWord link in linkWords)
            {
                if (link.Word == (this.LstEvent.SelectedItem as ListBoxItem).Content.ToString())
                {
                    finded = true;
                    linkWord = link;
                    break;
                }
            }
            if (finded)
            {
                this.LstEvent.Items.Remove(this.LstEvent.SelectedItem);
                linkWords.Remove(linkWord);
            }
        }

        //新增事件附属字段
        void BtnAddETColumn_Click(object sender, RoutedEventArgs e)
        {
            // With detail columns allowed (point-range types), adding an event word also adds the
            // same field as a detail column. That call may set its own tip, which the messages
            // below then overwrite.
            if (BtnAddColumn.IsEnabled)
                BtnAddColumn_Click(null, null);

            if (this.LstFields.SelectedIndex < 0)
            {
                this.txtInputTip.Text = "请选择要添加的事件附属字段。";
                this.stpInputTip.Visibility = System.Windows.Visibility.Visible;
                return;
            }

            // The Tag holds the FeatureLayerField that client_DownloadStringCompleted stored on
            // the item.
            FeatureLayerField field = ((this.LstFields.SelectedItem as ListBoxItem).Tag as FeatureLayerField);
            // Duplicates are rejected by display name, so a field matching a preset word such as
            // the position word reports "already exists".
            if (!BeAChildOfList(field.Name, LstEvent))
            {
                EventLinkWord link = new EventLinkWord();
                link.TableName = WizardPageWords.NewMetaTypeName;
                link.Word = field.Name;
                linkWords.Add(link);

                ListBoxItem item = new ListBoxItem();
                item.Content = field.Name;
                item.Foreground = new SolidColorBrush(Colors.Green);
                ToolTipService.SetToolTip(item, link.TableName + "," + link.Word);
                this.LstEvent.Items.Add(item);

                this.txtInputTip.Text = "成功添加事件附属字段“" + field.Name + "”.";
                this.stpInputTip.Visibility = System.Windows.Visibility.Visible;
            }
            else
            {
                this.txtInputTip.Text = "事件附属字段“" + field.Name + "”已存在.";
                this.stpInputTip.Visibility = System.Windows.Visibility.Visible;
            }
        }

        //删除详情预设字段
        void BtnDelColumn_Click(object sender, RoutedEventArgs e)
        {
            if (this.LstDetail.SelectedIndex < 0)
            {
                this.txtInputTip.Text = "请选择要删除的详情预设字段。";
                this.stpInputTip.Visibility = System.Windows.Visibility.Visible;
                return;
            }
            bool finded = false;
            TableColumn tablecolumn = null;
            // Linear search by name; at most one column can match because adding refuses names
            // already in LstDetail.
            foreach (TableColumn column in tableColumns)
            {
                if (column.Name == (this.LstDetail.SelectedItem as ListBoxItem).Content.ToString())
                {
                    finded = true;
                    tablecolumn = column;
                    break;
                }
            }
            if (finded)
            {
                this.LstDetail.Items.Remove(this.LstDetail.SelectedItem);
                tableColumns.Remove(tablecolumn);
            }
        }
        
        //增加详情预设字段
        void BtnAddColumn_Click(object sender, RoutedEventArgs e)
        {
            // Builds a nullable TableColumn from the selected layer field and shows it green in
            // LstDetail, or reports that the name is already present.
            if (this.LstFields.SelectedIndex < 0)
            {
                this.txtInputTip.Text = "请选择要添加的详情预设字段。";
                this.stpInputTip.Visibility = System.Windows.Visibility.Visible;
                return;
            }

            FeatureLayerField field = ((this.LstFields.SelectedItem as ListBoxItem).Tag as FeatureLayerField);
            if (!BeAChildOfList(field.Name, LstDetail))
            {
                TableColumn column = new TableColumn();
                column.Name = field.Name;
                // Type then length are derived in two steps. For example, "DOUBLE_TYPE" gives
                // "decimal" then "(18,3)", "STR_TYPE" gives "varchar" then "(200)", "LONG_TYPE"
                // gives "int" with an empty length, and an unknown type leaves both empty.
                column.DataType = GetSqlType(field.Type);
                column.Length = GetLength(column.DataType);
                column.CanBeNull = true;
                tableColumns.Add(column);

                ListBoxItem item = new ListBoxItem();
                item.Content = field.Name;
                item.Foreground = new SolidColorBrush(Colors.Green);
                // The tooltip is the TableColumn object itself rather than a text string.
                ToolTipService.SetToolTip(item, column);
                this.LstDetail.Items.Add(item);

                this.txtInputTip.Text = "成功添加详情预设字段“" + field.Name + "”.";
                this.stpInputTip.Visibility = System.Windows.Visibility.Visible;
            }
            else
            {
                this.txtInputTip.Text = "详情预设字段“" + field.Name + "”已存在.";
                this.stpInputTip.Visibility = System.Windows.Visibility.Visible;
            }
        }

        /// <summary>
        /// Returns true when any item's text equals name exactly (case-sensitive). Each item is
        /// cast to ListBoxItem, which holds for everything this class adds to its lists.
        /// </summary>
        private bool BeAChildOfList(string name, ListBox LIST)
        {
            bool find = false;
            foreach (ListBoxItem child in LIST.Items)
            {
                if (child.Content.ToString() == name)
                {
                    find = true;
                    break;
                }
            }
            return find;
        }

        /// <summary>
        /// Starts an asynchronous request for the layer description; the result arrives in
        /// client_DownloadStringCompleted. A negative layer ID skips the request, and LstFields
        /// stays empty.
        /// </summary>
        private void BindLayerDetailInfo()
        {
            if (WizardPageWords.EquipmentLayerID < 0)
                return;
            WebClient client = new WebClient();
            Uri uri = new Uri(SessionManage.Session.MapServiceUrl + "/" + WizardPageWords.EquipmentLayerID + "?f=json", UriKind.Absolute);
            client.Encoding = Encoding.UTF8;
            client.DownloadStringCompleted += new DownloadStringCompletedEventHandler(client_DownloadStringCompleted);
            client.DownloadStringAsync(uri);
        }

        /// <summary>
        /// Parses the reply into a FeatureLayer and lists each field's Name in LstFields, keeping
        /// the field object in the item's Tag for the add buttons.
        /// </summary>
        private void client_DownloadStringCompleted(object sender, DownloadStringCompletedEventArgs e)
        {
            // On error or cancel the field list stays unchanged, and a tip is shown.
            if (e.Error != null || e.Cancelled)
            {
                this.txtInputTip.Text = "图层字段获取失败，请检查地图服务!";
                this.stpInputTip.Visibility = System.Windows.Visibility.Visible;
                return;
            }
            string resource = e.Result;
            FeatureLayer layer = new FeatureLayer();
            DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(FeatureLayer));
            // The string reply is turned back into UTF-8 bytes because DataContractJsonSerializer
            // reads from a stream.
            MemoryStream stream = new MemoryStream(UTF8Encoding.UTF8.GetBytes(resource));
            try
            {
                layer = serializer.ReadObject(stream) as FeatureLayer;
                List<Zondy.MapGIS.CIVClient.FeatureLayerField> fieldCollection = layer.Fields;
                // The list is cleared only after parsing succeeds. A malformed reply (with a tip)
                // or a null layer throws first and is swallowed, leaving the old items.
                LstFields.Items.Clear();
                foreach (Zondy.MapGIS.CIVClient.FeatureLayerField field in fieldCollection)
                {
                    ListBoxItem item = new ListBoxItem();
                    item.Content = field.Name;
                    item.Tag = field;
                    LstFields.Items.Add(item);
                }
            }
            catch (System.Runtime.Serialization.SerializationException)
            {
                this.txtInputTip.Text = "图层字段获取失败，请检查地图服务!";
                this.stpInputTip.Visibility = System.Windows.Visibility.Visible;
            }
            catch { }
        }

        /// <summary>
        /// Maps a layer field type name to a SQL Server column type name. Several source types
        /// share one target: all numeric floating kinds become "decimal", and the media and
        /// binary-object kinds become "image". Any unlisted name returns an empty string.
        /// </summary>
        private string GetSqlType(string fieldType)
        {
            switch (fieldType)
            {
                case "STR_TYPE":
                    return "varchar";
                case "BYTE_TYPE":
                    return "varbinary";
                case "BOOL_TYPE":
                    return "smallint";
                case "SHORT_TYPE":
                    return "int";
                case "LONG_TYPE":
                    return "int";
                case "INT64_TYPE":
                    return "bigint";
                case "FLOAT_TYPE":
                    return "decimal";
                case "DOUBLE_TYPE":
                    return "decimal";
                case "NUMERIC_TYPE":
                    return "decimal";
                case "DATE_TYPE":
                    return "datetime";
                case "TIME_TYPE":
                    return "smalldatetime";
                case "TIMESTAMP_TYPE":
                    return "datetime";
                case "BINARY_TYPE":
                    return "varbinary";
                case "BLOB_TYPE":
                    return "image";
                case "TEXT_TYPE":
                    return "text";
                case "PICTURE_TYPE":
                    return "image";
                case "MAP_TYPE":
                    return "image";
                case "SOUND_TYPE":
                    return "image";
                case "VIDEO_TYPE":
                    return "image";
                case "TABLE_TYPE":
                    return "image";
                case "EXT_TYPE":
                    return "image";
                case "IP_ADDRESS_TYPE":
                    return "varchar";
                default:
                    return "";
            }
        }
        /// <summary>
        /// Gives the length suffix appended after the type name. Only "varchar" and "decimal" get
        /// one; every other type, including the empty string from an unknown field type, gets an
        /// empty suffix.
        /// </summary>
        private string GetLength(string type)
        {
            switch (type)
            {
                case "varchar":
                    return "(200)";
                case "decimal":
                    return "(18,3)";
                default:
                    return "";
            }
        }
    }
}

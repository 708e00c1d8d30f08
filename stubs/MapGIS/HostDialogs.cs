// Stand-in for the GIS host's query dialogs in MapGISClientControl that the module opens in its
// popup boxes: ConditionWindow (builds an attribute condition for a layer into a text box),
// StatAndAccount (counts the features of an earlier query by the values of a chosen field),
// DetailList (a feature's attributes) and DataSourceCreator (rows of attributes as a grid source).
// The layer's fields come from the map service's layer description (<MapServiceUrl>/<id>?f=json).
// The user works them through their named controls (choosing items, typing, UserClick).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using GDev.PopupBox;
using Zondy.MapGIS.CIVClient;
using Zondy.MapGIS.CIVClient.Tasks;

namespace MapGISClientControl
{
    /// <summary>Reads a layer's description from the map service; the callback runs on the dispatcher (null on failure).</summary>
    internal static class LayerDescription
    {
        private static readonly HttpClient http = new HttpClient();

        internal static void Get(string layerUrl, Action<FeatureLayer> done)
        {
            Dispatcher dispatcher = Dispatcher.CurrentDispatcher;
            Task.Run(() =>
            {
                FeatureLayer layer = null;
                try
                {
                    string json = http.GetStringAsync(layerUrl + "?f=json").GetAwaiter().GetResult();
                    using (MemoryStream s = new MemoryStream(Encoding.UTF8.GetBytes(json)))
                        layer = new DataContractJsonSerializer(typeof(FeatureLayer)).ReadObject(s) as FeatureLayer;
                }
                catch (Exception) { layer = null; }
                dispatcher.BeginInvoke(() => done(layer));
            });
        }
    }

    /// <summary>
    /// An attribute condition for the layer: the user picks a field (cmbField), an operator
    /// (cmbOperator) and types a value (txtValue); btnOk writes "field op value" (text values
    /// quoted) into the target text box and closes the box, btnCancel only closes it.
    /// </summary>
    public class ConditionWindow : UserControl
    {
        private static readonly string[] Operators = { "=", "<>", ">", ">=", "<", "<=", "like" };
        private readonly TextBox target;
        private readonly ComboBox cmbField = new ComboBox { Name = "cmbField" };
        private readonly ComboBox cmbOperator = new ComboBox { Name = "cmbOperator" };
        private readonly TextBox txtValue = new TextBox { Name = "txtValue" };

        public ConditionWindow(string mapServiceUrl, int layerId, TextBox target, Zondy.MapGIS.CIVClient.Geometry.Geometry geometry, bool append)
        {
            this.target = target;
            foreach (string op in Operators) cmbOperator.Items.Add(new ComboBoxItem { Content = op });
            cmbOperator.SelectedIndex = 0;
            Button ok = new Button { Name = "btnOk", Content = "确定" };
            Button cancel = new Button { Name = "btnCancel", Content = "取消" };
            ok.Click += (s, e) => Accept(append);
            cancel.Click += (s, e) => CloseBox();
            Content = new StackPanel { Children = { cmbField, cmbOperator, txtValue, new StackPanel { Orientation = Orientation.Horizontal, Children = { ok, cancel } } } };
            LayerDescription.Get(mapServiceUrl + "/" + layerId, layer =>
            {
                if (layer == null || layer.Fields == null) return;
                foreach (FeatureLayerField f in layer.Fields) cmbField.Items.Add(new ComboBoxItem { Content = f.Name, Tag = f });
            });
        }

        private void Accept(bool append)
        {
            FeatureLayerField field = cmbField.SelectedItem == null ? null : (cmbField.SelectedItem as ComboBoxItem).Tag as FeatureLayerField;
            if (field == null) return;
            string op = Operators[Math.Max(0, cmbOperator.SelectedIndex)];
            bool text = field.Type == null || field.Type == "STR_TYPE" || field.Type == "TEXT_TYPE" || field.Type.StartsWith("DATE") || field.Type.StartsWith("TIME");
            string value = text ? "'" + txtValue.Text.Replace("'", "''") + "'" : txtValue.Text;
            string clause = field.Name + " " + op + " " + value;
            target.Text = append && !string.IsNullOrEmpty(target.Text) ? target.Text + " and " + clause : clause;
            CloseBox();
        }

        private void CloseBox()
        {
            BoxPage box = Tag as BoxPage;
            if (box != null) box.Close();
        }
    }

    /// <summary>
    /// Statistics of an earlier query (by its guid): the user picks a field (cmbField) and the list
    /// (lstCounts) shows each value of it with the number of features having it.
    /// </summary>
    public class StatAndAccount : UserControl
    {
        private readonly ComboBox cmbField = new ComboBox { Name = "cmbField" };
        private readonly StackPanel lstCounts = new StackPanel { Name = "lstCounts" };
        private List<Graphic> features;

        public StatAndAccount(int layerId, string queryGuid, ViewManager viewManager)
        {
            Content = new StackPanel { Children = { cmbField, lstCounts } };
            cmbField.SelectionChanged += (s, e) => Count();
            string layerUrl = SessionManage.Session.MapServiceUrl + "/" + layerId;
            LayerDescription.Get(layerUrl, layer =>
            {
                if (layer == null || layer.Fields == null) return;
                foreach (FeatureLayerField f in layer.Fields) cmbField.Items.Add(new ComboBoxItem { Content = f.Name });
            });
            QueryTask task = new QueryTask(layerUrl);
            task.ExecuteCompleted += (s, e) => { features = e.FeatureSet.Features; Count(); };
            Query q = new Query { Guid = queryGuid, ReturnGeometry = false };
            q.OutFields.Add("*");
            task.ExecuteAsync(q);
        }

        private void Count()
        {
            lstCounts.Children.Clear();
            ComboBoxItem item = cmbField.SelectedItem as ComboBoxItem;
            if (item == null || features == null) return;
            string field = (string)item.Content;
            foreach (IGrouping<string, Graphic> g in features.GroupBy(f => f.Attributes.ContainsKey(field) ? Convert.ToString(f.Attributes[field]) : ""))
                lstCounts.Children.Add(new TextBlock { Text = g.Key + "：" + g.Count() });
            lstCounts.Children.Add(new TextBlock { Text = "合计：" + features.Count });
        }
    }

    /// <summary>A feature's attributes, one "name：value" line each, under the layer's name.</summary>
    public class DetailList : UserControl
    {
        public DetailList(Graphic feature, string layerName, double width, double height, ViewManager viewManager)
        {
            StackPanel lines = new StackPanel();
            lines.Children.Add(new TextBlock { Text = layerName ?? "" });
            foreach (KeyValuePair<string, object> a in feature.Attributes)
                lines.Children.Add(new TextBlock { Text = a.Key + "：" + a.Value });
            Content = new ScrollViewer { Content = lines };
        }
    }

    public static class DataSourceCreator
    {
        /// <summary>The rows as a list a C1DataGrid shows (one column per key).</summary>
        public static IEnumerable ToDataSource(IEnumerable<IDictionary> rows)
        {
            return rows.ToList();
        }
    }
}

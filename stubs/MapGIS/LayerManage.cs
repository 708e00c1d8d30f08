// Stand-in for the GIS host's LayerManage: LayerManager (the tree of the map's layers) and
// ItemHeader (a tree item's header: a check box and a label, with the layer's ID). The tree has an
// item per map-service layer of the map (LayerID -1: the service itself cannot be queried) with an
// item per sub-layer under it (LayerID: the sub-layer's ID).
using System.Windows;
using System.Windows.Controls;
using C1.Silverlight;
using Zondy.MapGIS.CIVClient;

namespace LayerManage
{
    public class ItemHeader : StackPanel
    {
        private readonly TextBlock label = new TextBlock();

        public ItemHeader()
        {
            LayerID = -1;
            Orientation = Orientation.Horizontal;
            HeaderCheckBox = new CheckBox { Visibility = Visibility.Collapsed };
            Children.Add(HeaderCheckBox);
            Children.Add(label);
        }

        public int LayerID { get; set; }
        public CheckBox HeaderCheckBox { get; private set; }

        public bool ShowCheckBox
        {
            get { return HeaderCheckBox.Visibility == Visibility.Visible; }
            set { HeaderCheckBox.Visibility = value ? Visibility.Visible : Visibility.Collapsed; }
        }

        public string Text
        {
            get { return label.Text; }
            set { label.Text = value; }
        }
    }

    public class LayerManager : UserControl
    {
        /// <summary>The tree of the map's layers; with showCheckBoxes each item has a visibility check box.</summary>
        public LayerManager(Map map, bool showCheckBoxes)
        {
            LayerTree = new C1TreeView();
            if (map != null)
            {
                foreach (Layer layer in map.Layers)
                {
                    MapGISDynamicMapServiceLayer service = layer as MapGISDynamicMapServiceLayer;
                    if (service == null || service is MapGISPrintMapServiceLayer) continue;
                    C1TreeViewItem top = new C1TreeViewItem { Header = new ItemHeader { Text = service.ID, ShowCheckBox = showCheckBoxes }, IsExpanded = true };
                    foreach (LayerInfo info in service.Layers)
                    {
                        ItemHeader h = new ItemHeader { Text = info.Name, LayerID = info.ID, ShowCheckBox = showCheckBoxes };
                        h.HeaderCheckBox.IsChecked = info.DefaultVisibility;
                        top.Items.Add(new C1TreeViewItem { Header = h });
                    }
                    LayerTree.Items.Add(top);
                }
            }
            Content = LayerTree;
        }

        public C1TreeView LayerTree { get; private set; }
    }
}

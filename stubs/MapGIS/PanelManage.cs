// Stand-in for the GIS host's PanelManage: PanelManage (the host's panel area, handed to the
// windows shown in it), ContentWindow (a panel window with a title bar of tool buttons and a
// scrolling content area) and Loading (a busy overlay). A ContentWindow keeps its content at
// Grid > Border > Grid > ScrollViewer > StackPanel (the module walks those parents); IsOpen shows
// it (Loaded) and hides it (Unloaded).
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;

namespace PanelManage
{
    public class PanelManage
    {
    }

    public class Loading : UserControl
    {
        private readonly TextBlock tip = new TextBlock { Text = "正在加载，请稍候..." };

        public Loading()
        {
            Visibility = Visibility.Collapsed;
            Content = tip;
        }

        public void Show() { Visibility = Visibility.Visible; }
        public void Hide() { Visibility = Visibility.Collapsed; }

        /// <summary>Shows no tip text while loading.</summary>
        public void CloseTip() { tip.Visibility = Visibility.Collapsed; }
    }

    public class ContentWindow : ContentControl
    {
        public delegate void ButtonClick(object sender, MouseEventArgs e);

        private readonly TextBlock title = new TextBlock();
        private readonly StackPanel buttons = new StackPanel { Orientation = Orientation.Horizontal };
        private readonly StackPanel body = new StackPanel();
        private readonly Loading wait = new Loading();
        private readonly Dictionary<string, Image> buttonImages = new Dictionary<string, Image>();
        private readonly PanelManage panelManage;
        private bool isOpen;

        public ContentWindow(PanelManage panelManage, string title)
        {
            this.panelManage = panelManage;
            Grid inner = new Grid();
            inner.Children.Add(new ScrollViewer { Content = body });
            Grid root = new Grid();
            root.Children.Add(new StackPanel { Orientation = Orientation.Horizontal, Children = { this.title, buttons } });
            root.Children.Add(new Border { Child = inner });
            root.Children.Add(wait);
            base.Content = root;
            Title = title;
        }

        public string Title
        {
            get { return title.Text; }
            set { title.Text = value; }
        }

        public double TargetMaxHeight { get; set; }
        public bool IsDraggable { get; set; }
        public bool IsWidthResizeable { get; set; }
        public bool IsHeightResizeable { get; set; }

        /// <summary>The window's content, shown in its scrolling area.</summary>
        public new object Content
        {
            get { return body.Children.Count == 0 ? null : body.Children[0]; }
            set
            {
                body.Children.Clear();
                UIElement e = value as UIElement;
                if (e != null) body.Children.Add(e);
            }
        }

        public bool IsOpen
        {
            get { return isOpen; }
            set
            {
                if (isOpen == value) return;
                isOpen = value;
                if (value) OpenWindows.Open(this); else OpenWindows.Close(this);
            }
        }

        public void ShowWaitAnimation() { wait.Show(); }
        public void StopWaitAnimation() { wait.Hide(); }

        /// <summary>Adds a title-bar button showing the icon; clicking it calls the handler.</summary>
        public void AddbuttonClickProperty(string iconPath, ButtonClick click)
        {
            RemoveClickProperty(iconPath);
            Image image = new Image { Source = new BitmapImage(new System.Uri(iconPath, System.UriKind.RelativeOrAbsolute)), Tag = iconPath, Cursor = Cursors.Hand };
            image.MouseLeftButtonUp += (s, e) => click(s, e);
            buttonImages[iconPath] = image;
            buttons.Children.Add(image);
        }

        public void RemoveClickProperty(string iconPath)
        {
            Image image;
            if (!buttonImages.TryGetValue(iconPath, out image)) return;
            buttonImages.Remove(iconPath);
            buttons.Children.Remove(image);
        }
    }
}

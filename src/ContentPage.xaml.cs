/*
 * Wraps arbitrary content in a user control whose Content property forwards to an inner _content
 * element.
 */
using System.Windows;
using System.Windows.Controls;

namespace K9PatrolManage
{
    public partial class ContentPage : UserControl
    {
        public ContentPage()
        {
            InitializeComponent();
        }
        public ContentPage(object content)
            : this()
        {
            Content = content;
        }
        /// <summary>
        /// Hides the base Content, so callers set the inner element's content instead of replacing
        /// the whole control.
        /// </summary>
        public object Content
        {
            get { return _content.Content; }
            set { _content.Content = value; }
        }
    }
}

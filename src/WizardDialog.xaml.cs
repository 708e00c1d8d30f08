/*
 * A wizard-style window that shows one element of Pages at a time in _content, moved with the Back
 * and Next buttons. Every index change goes through SelectedPageIndex, which refreshes the shown
 * page and the button states and raises the changing and changed events. Edits to Pages re-run it,
 * so the view follows the collection.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;


namespace K9PatrolManage
{
    public partial class WizardDialog : C1.Silverlight.C1Window
    {
        #region ctor
        /// <summary>
        /// -1 means no page is selected, and it stays so until the first page is added.
        /// </summary>
        private int _index = -1;
        /// <summary>
        /// Starts true and is changed only through the Canceled setter. Closing with the Cancel
        /// button leaves it as it is.
        /// </summary>
        private bool _canceled = true;
        private ObservableCollection<UIElement> _pages;
        public WizardDialog()
        {
            InitializeComponent();

            HeaderFontSize = 14;

            _pages = new ObservableCollection<UIElement>();
            _pages.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(_pages_CollectionChanged);
        }
        #endregion

        #region property

        public ObservableCollection<UIElement> Pages
        {
            get
            { return _pages; }

        }

        public int SelectedPageIndex
        {
            get { return this._index; }
            set
            {
                // There is no range check: any value is stored, and one outside Pages shows no
                // content because SelectedPage returns null. The events fire only when the value
                // differs, and the field already holds the new value when SelectedPageChanging
                // fires.
                int oldValue = this._index;
                this._index = value;

                if (this._index != oldValue)
                {
                    this.OnSelectedPageChanging(EventArgs.Empty);
                }

                this._content.Content = this.SelectedPage;
                // Next is enabled only before the last page and Back only after the first, so
                // button clicks keep the index in range.
                this._btnNext.IsEnabled = this._index < _pages.Count - 1;
                this._btnBack.IsEnabled = this._index > 0;

                if (this._index != oldValue)
                {
                    this.OnSelectedPageChanged(EventArgs.Empty);
                }
            }
        }
        public UIElement SelectedPage
        {
            get
            { return this._index > -1 && this._index < this._pages.Count ? this._pages[this._index] : null; }
            // IndexOf gives -1 for an element not in Pages, which clears the selection.
            set { this.SelectedPageIndex = this._pages.IndexOf(value); }
        }
        public bool Canceled
        {
            get { return _canceled; }
            set { _canceled = value; }
        }
        #endregion

        #region SelectedPageChange

        public event EventHandler SelectedPageChanging;

        protected virtual void OnSelectedPageChanging(EventArgs e) { if (SelectedPageChanging != null) SelectedPageChanging(this, e); }

        public event EventHandler SelectedPageChanged;

        protected virtual void OnSelectedPageChanged(EventArgs e) { if (SelectedPageChanged != null) SelectedPageChanged(this, e); }
        #endregion

        #region event
        private void _pages_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case System.Collections.Specialized.NotifyCollectionChangedAction.Add:
                    // The first page added to an empty wizard becomes the selected page.
                    if (this._index < 0) this._index = 0;
                    break;
                case System.Collections.Specialized.NotifyCollectionChangedAction.Remove:
                    // Clamps the index after a removal. For example, three pages at index 2 minus
                    // one page gives index 1, and emptying the list gives -1.
                    if (this._index > _pages.Count - 1) this._index = _pages.Count - 1;
                    break;
            }
            // _index is already updated, so the setter sees no change and raises no events, but it
            // still refreshes the content and the buttons.
            this.SelectedPageIndex = this._index;
        }
        private void _btnNext_Click(object sender, RoutedEventArgs e)
        {
            this.SelectedPageIndex++;
        }
        private void _btnBack_Click(object sender, RoutedEventArgs e)
        {
            this.SelectedPageIndex--;
        }
        private void _btnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
        #endregion
    }
}

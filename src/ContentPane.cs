using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace K9PatrolManage
{
    /// <summary>
    /// Base for wizard pages. The dialog, the page and their controls are found by walking the
    /// visual tree, so none of them is reachable until the pane is placed in it.
    /// </summary>
    public class ContentPane : UserControl
    {
        string _title;
        string _instructions;

        public ContentPane()
        {
            this.Loaded += new RoutedEventHandler(ContentPane_Loaded);
        }

        /// <summary>
        /// Title and Instructions set before loading only reach the fields. Assigning them again
        /// here pushes them into the page's TextBlocks.
        /// </summary>
        private void ContentPane_Loaded(object sender, RoutedEventArgs e)
        {
            // Update title and instructions with data stored in custom properties
            this.Title = _title;
            this.Instructions = _instructions;

            // Hook to events fired by WizardDialog object; removed first, so a pane loaded again
            // keeps one subscription each
            this.WizardDialog.SelectedPageChanging -= WizardDialog_SelectedPageChanging;
            this.WizardDialog.SelectedPageChanged -= WizardDialog_SelectedPageChanged;
            this.WizardDialog.SelectedPageChanging += WizardDialog_SelectedPageChanging;
            this.WizardDialog.SelectedPageChanged += WizardDialog_SelectedPageChanged;

            // Gives the page shown first its activation call.
            OnActivating();
        }

        void WizardDialog_SelectedPageChanged(object sender, System.EventArgs e)
        {
            // Every loaded pane hears this event, not just the selected one. The null check covers
            // a pane that has left the tree after subscribing.
            if (this.WizardDialog != null)
                OnActivating();
        }

        void WizardDialog_SelectedPageChanging(object sender, System.EventArgs e)
        {
            if (this.WizardDialog != null)
                OnDeactivating();
        }

        /// <summary>
        /// Empty by default. It runs on Loaded and after each page change.
        /// </summary>
        protected virtual void OnActivating()
        {

        }

        /// <summary>
        /// Empty by default. It runs before each page change.
        /// </summary>
        protected virtual void OnDeactivating()
        {

        }

        /// <summary>
        /// Returns the nearest WizardDialog ancestor. The walk is repeated on every access and
        /// stops at the first ancestor that is not a FrameworkElement.
        /// </summary>
        public WizardDialog WizardDialog
        {
            get
            {
                FrameworkElement element = VisualTreeHelper.GetParent(this) as FrameworkElement;
                while( element != null )
                {
                    // When we find WizardDialog object, we must be done
                    if( element is WizardDialog )
                        return element as WizardDialog;

                    element = VisualTreeHelper.GetParent(element) as FrameworkElement;
                }

                // No WizardDialog object found - this control is being used incorrectly
                return null;
            }
        }

        /// <summary>
        /// Same walk as WizardDialog, looking for the nearest ContentPage.
        /// </summary>
        public ContentPage Page
        {
            get
            {
                FrameworkElement element = VisualTreeHelper.GetParent(this) as FrameworkElement;
                while( element != null )
                {
                    // When we find ContentPage object, we must be done
                    if( element is ContentPage )
                        return element as ContentPage;

                    element = VisualTreeHelper.GetParent(element) as FrameworkElement;
                }

                // No ContentPage object found
                return null;
            }
        }

        /// <summary>
        /// Gets TextBlock object that displays the page title, null 
        /// if ContentPage is not a parent of this control.
        /// </summary>
        public TextBlock TextBlockTitle
        {
            get
            {
                ContentPage page = Page;
                return ( page != null ) ? page._pageTitle : null;
            }
        }

        /// <summary>
        /// Gets TextBlock object that displays the page instructions, null 
        /// if ContentPage is not a parent of this control.
        /// </summary>
        public TextBlock TextBlockInstructions
        {
            get
            {
                ContentPage page = Page;
                return ( page != null ) ? page._pageInstructions : null;
            }
        }

        /// <summary>
        /// Gets or sets page title, if ContentPage is not a parent of 
        /// this control, page title will be ignored.
        /// </summary>
        public string Title
        {
            get
            {
                return this._title;
            }
            set
            {
                // The value is kept even when no TextBlock is reachable, so Loaded can apply it
                // later.
                _title = value;
                if( TextBlockTitle != null )
                {
                    TextBlockTitle.Text = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets page instructions, if ContentPage is not a parent of 
        /// this control, page instructions will be ignored.
        /// </summary>
        public string Instructions
        {
            get
            {
                return this._instructions;
            }
            set
            {
                _instructions = value;
                if( TextBlockInstructions != null )
                {
                    TextBlockInstructions.Text = value;
                }
            }
        }

        /// <summary>
        /// Gets actual button object for Next operation from parent 
        /// WizardDialog object. Returns null if WizardDialog object 
        /// is not found.
        /// </summary>
        public Button ButtonNext
        {
            get
            {
                WizardDialog dlg = this.WizardDialog;
                return ( dlg != null ) ? dlg._btnNext : null;
            }
        }

        /// <summary>
        /// Gets actual button object for Back operation from 
        /// parent WizardDialog object. Returns null if WizardDialog 
        /// object is not found.
        /// </summary>
        public Button ButtonBack
        {
            get
            {
                WizardDialog dlg = this.WizardDialog;
                return ( dlg != null ) ? dlg._btnBack : null;
            }
        }

        /// <summary>
        /// Gets actual button object for Cancel operation from 
        /// parent WizardDialog object. Returns null if WizardDialog 
        /// object is not found.
        /// </summary>
        public Button ButtonCancel
        {
            get
            {
                WizardDialog dlg = this.WizardDialog;
                return ( dlg != null ) ? dlg._btnCancel : null;
            }
        }
    }
}

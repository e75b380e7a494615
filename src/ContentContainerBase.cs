/*
 * Keeps one page in a main ContentPresenter and, for dialog pages, an OkCancelControl in a second
 * presenter. Subclasses must override GetDefaultPage, GetMainContentPresenter and
 * GetOkCancelControlContentPresenter, because the base versions throw. LoadInitialData shows the
 * default page as a dialog, then passes the first current web page parameter to GotoIndexedPage.
 * ShowPage fades the parent, detaches handlers from the previous page and swaps in the new
 * content. For dialogs it then wires the page's selection, cancel and OK-enabled events so they
 * disable or enable the buttons.
 */
using System.Windows;
using System.Windows.Controls;
using solbeBex.Client.Presentation.BaseControl;
using solbeBex.Client.Presentation.BaseControl.Validation;
using solbeBex.Client.Presentation.Util;
using System;
using System.ComponentModel;
using solbeBex.Client.Utility;
using System.Linq;

namespace solbeBex.Client.Presentation
{
    public class ContentContainerBase : DataControl
    {
        #region Fields (2) 

        /// <summary>
        /// Created anew on each LoadInitialData call, with this container as its argument.
        /// </summary>
        internal SuperWorker _superWorker;

        #endregion Fields 

        #region Constructors (1) 

        public ContentContainerBase()
        {
            
        }

        #endregion Constructors 

        #region Methods (15) 

        // Protected Methods (2) 

        protected virtual BaseControl.BaseControl GetDefaultPage()
        {
            throw new NotImplementedException("Необходимо переопределить GetDefaultPage");
        }

        /// <summary>
        /// Получить главный <see cref="ContentPresenter"/> воркспейса.
        /// </summary>
        /// <returns><see cref="ContentPresenter"/></returns>
        protected virtual ContentPresenter GetMainContentPresenter()
        {
            throw new NotImplementedException(
                "Необходимо переопределить GetMainContentPresenter");
        }


        protected virtual ContentPresenter GetOkCancelControlContentPresenter()
        {
            throw new NotImplementedException(
                "Необходимо переопределить GetOkCancelControlContentPresenter");
        }

        // Public Methods (5) 

        public virtual void GotoIndexedPage(string key, string value)
        {
            
        }

        /// <summary>
        /// In design mode only the worker is created, so GetDefaultPage and the presenter methods
        /// are not called by the designer.
        /// </summary>
        public override void LoadInitialData()
        {

            _superWorker = new SuperWorker(this);
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                // The default page is always shown as a dialog, so it gets an OK/Cancel bar if it
                // implements IDialogControl.
                ShowPage(GetDefaultPage(), true);
                DoAfterLoading();
            }
        }

        /// <summary>
        /// With asDialog left false no binding happens, and UnBindAll has already emptied the
        /// button presenter, so the page shows without a bar.
        /// </summary>
        public virtual void ShowPage(BaseControl.BaseControl control, bool asDialog =  false)
        {
            SetCurrentContent(control,asDialog);
        }

        // Private Methods (8) 

        private void CurrentContent_Canceled(object sender, EventArgs e)
        {
            // Selection, multi-selection and cancel all end the same way: the whole bar is
            // disabled until the next dialog page builds a new one.
            DisableOkCancel();
        }

        private void CurrentContent_DataSelected(object sender, object data)
        {
            DisableOkCancel();
        }

        private void CurrentContent_MultiSelected(object sender, System.Collections.Generic.IEnumerable<object> data)
        {
            DisableOkCancel();
        }

        private void CurrentControl_IsOkEnabledChanged(bool val)
        {
            // Only OkIsEnabled changes here; the bar's own IsEnabled stays as DisableOkCancel left
            // it.
            if (CurrentOkCancel != null) CurrentOkCancel.OkIsEnabled = val;
        }

        private void DisableOkCancel()
        {
            if (CurrentOkCancel != null) CurrentOkCancel.IsEnabled = false;
        }

        /// <summary>
        /// The unbinding reads CurrentContent before the new control is placed in the presenter,
        /// so it detaches handlers from the old control.
        /// </summary>
        private void SetCurrentContent(BaseControl.BaseControl control, bool asDialog)
        {
            ParentApplicationContainer.Fade();
            var contentPresenter = TryGetMainContentPresenter();
            UnBindAll();
            // From here on CurrentContent returns the new page, which TryBindContent reads to
            // attach its handlers.
            contentPresenter.Content = control;
            if (asDialog)
                TryBindContent();
        }

        private void UnBindAll()
        {
            // Emptying the button presenter removes the previous page's OkCancelControl from view.
            var button = GetOkCancelControlContentPresenter();
            // Pages that don't implement IDialogControl cast to null, and nothing is detached.
            var dataControl = CurrentContent as IDialogControl;

            if (button != null)
            {
                button.Content = null;
            }

            if (dataControl != null)
            {
                dataControl.DataSelected -= CurrentContent_DataSelected;
                dataControl.CancelSelected -= CurrentContent_Canceled;
                dataControl.MultiDataSelected -= CurrentContent_MultiSelected;
                dataControl.OkEnableChanged -= CurrentControl_IsOkEnabledChanged;
            }
        }

        private void TryBindContent()
        {
            // A fresh OkCancelControl is built for each dialog page rather than reused.
            var okCancel = new OkCancelControl();

            var dialogControl = CurrentContent as IDialogControl;

            // A page that is not an IDialogControl gets no bar, and the presenter stays empty
            // after UnBindAll.
            if (dialogControl != null)
            {
                okCancel.CancelIsVisible = false;
                okCancel.OkIsVisible = dialogControl.IsOkVisible;
                okCancel.errorBox.BaseControl = CurrentContent;

                dialogControl.DataSelected += CurrentContent_DataSelected;
                dialogControl.CancelSelected += CurrentContent_Canceled;
                dialogControl.MultiDataSelected += CurrentContent_MultiSelected;

                okCancel.CancelContent = dialogControl.CancelContent;
                okCancel.OkContent = dialogControl.OkContent;
                dialogControl.OkEnableChanged += CurrentControl_IsOkEnabledChanged;
                // When IsStandartOkCancelEnabled is false the bar is still placed and wired, only
                // collapsed.
                okCancel.Visibility = dialogControl.IsStandartOkCancelEnabled ? Visibility.Visible : Visibility.Collapsed;
                // The lambdas capture this dialogControl, so clicks reach the page that was
                // current when the bar was built.
                okCancel.OkClicked += (sender,args) => dialogControl.OkClicked();
                okCancel.CancelClicked += (sender, args) => dialogControl.CancelClicked();
                GetOkCancelControlContentPresenter().Content = okCancel;
            }
        }

        private ContentPresenter TryGetMainContentPresenter()
        {
            var content = GetMainContentPresenter();

            // A null presenter throws at once with a setup hint, instead of failing later on a
            // null Content.
            if (content == null)
            {
                throw new NotImplementedException("Необходимо, что бы метод GetMainContentPresenter указал главный ContentPresenter.");
            }
            return content;
        }

        #endregion Methods 

        #region Properties (2) 

        public BaseControl.BaseControl CurrentContent
        {
            // Read from the presenter on every access; content that is not a BaseControl yields
            // null.
            get { return TryGetMainContentPresenter().Content as BaseControl.BaseControl; }
        }


        /// <summary>
        /// Текущий <see cref="OkCancelControl"/> вокспейса.
        /// </summary>
        /// <value>Текущий <see cref="OkCancelControl"/> вокспейса.</value>
        protected OkCancelControl CurrentOkCancel
        {
            get
            {
                // Null when the subclass returns no button presenter or the presenter holds
                // something other than an OkCancelControl.
                var contentPresenter = GetOkCancelControlContentPresenter();
                if (contentPresenter != null)
                {
                    return contentPresenter.Content as OkCancelControl;
                }
                return null;
            }
        }

        #endregion Properties 

        private void DoAfterLoading()
        {
            // Only the first key is used, and both key and value are upper-cased, so a parameter
            // id=abc arrives as GotoIndexedPage("ID", "ABC").
            var parameters = UIHelper.GetCurrentWebPageParameters();
            if (parameters.Keys != null)
            {
                var key = parameters.Keys.FirstOrDefault();
                if (key != null)
                {
                    GotoIndexedPage(key.ToUpper(), parameters[key].ToUpper());
                }
            }
        }
    }
}

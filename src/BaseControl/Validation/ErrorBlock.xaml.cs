/*
 * Shows the first validation error of a BaseControl in the txt block and keeps it current by
 * handling that control's FirstErrorChanged event. Until the block has loaded, the BaseControl and
 * BaseControlName setters only store values. OnLoaded then chooses the control to watch, and after
 * that either setter unbinds the old control and binds the new one. BindingGroupName is passed to
 * GetFirstError to choose which error it returns.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using solbeBex.Client.Utility;

namespace solbeBex.Client.Presentation.BaseControl.Validation
{
    public partial class ErrorBlock : UserControl
    {
        private string _baseControlName;
        private BaseControl _baseControl;
        private Boolean isLoaded = false;

        public ErrorBlock()
        {
            InitializeComponent();
            Loaded += OnLoaded;
        }

        public String BindingGroupName { get; set; }


        public String BaseControlName
        {
            get
            {
                return _baseControlName;
            }
            set
            {

                // Rebinding happens only after load; before that OnLoaded picks up whatever name
                // or control was set. An explicit BaseControl wins over the name.
                if (isLoaded && BaseControl == null) UnbindToBaseControl(FindName(_baseControlName) as BaseControl);
                _baseControlName = value;
                if (isLoaded && BaseControl == null) BindToBaseControl(FindName(_baseControlName) as BaseControl);
          
            }
        }

        public BaseControl BaseControl
        {
            get { return _baseControl; }
            set
            {

                if (isLoaded) UnbindToBaseControl(_baseControl);
                _baseControl = value;
                if (isLoaded) BindToBaseControl(_baseControl);
            }
        }


        /// <summary>
        /// The control is chosen in this order: an explicitly set BaseControl, then the one found
        /// by BaseControlName, then the nearest BaseControl ancestor. A name that resolves to
        /// another type throws on the cast. If nothing is found, nothing is bound and the text
        /// stays as it is.
        /// </summary>
        private void OnLoaded(object sender, RoutedEventArgs routedEventArgs)
        {
            isLoaded = true;
            BaseControl baseControl=null;
            if (!string.IsNullOrEmpty(BaseControlName)) baseControl = (BaseControl)FindName(BaseControlName);
            if (BaseControl != null) baseControl = BaseControl;
            if(baseControl==null)baseControl = this.FindAncestor<BaseControl>();
            BindToBaseControl(baseControl);
        }


        void BindToBaseControl(BaseControl baseControl)
        {
            if (baseControl!=null)
            {
                baseControl.FirstErrorChanged += new EventHandler(FirstErrorChanged);
                UpdateError(baseControl);
            }
        }

        void UnbindToBaseControl(BaseControl baseControl)
        {
            if (baseControl != null)
            {
                // A fresh delegate over the same instance method compares equal to the one added
                // in BindToBaseControl, so this removes that subscription.
                baseControl.FirstErrorChanged -= new EventHandler(FirstErrorChanged);
                // The old control's error goes; the following bind shows the new control's.
                txt.Text = null;
            }
        }

        void FirstErrorChanged(object sender, EventArgs e)
        {

            // The sender is the BaseControl that raised the event, so the text always comes from
            // the control that changed.
            UpdateError((BaseControl)sender);

        }



        void UpdateError(BaseControl sender)
        {
            txt.Text = sender.GetFirstError(BindingGroupName);

        }
    }
}

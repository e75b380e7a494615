/*
 * Wraps content and takes over its margin. After the child's first layout pass, the border adopts
 * the child's Margin and resets the child's to zero. When the content is a jNullableBox, its inner
 * FrameworkElement is the one adjusted. Each border also carries its own right-placed tooltip.
 */
using System.Windows;
using System.Windows.Controls;
using solbeBex.Client.Presentation.BaseControl.Validation;

namespace solbeBex.Client.Presentation.Controls
{
    public class ErrorBorder : ContentControl
    {
        #region Constructors (1) 

        /// <summary>
        /// Set true in the constructor and cleared after the first margin move; shared by every
        /// LayoutUpdated handler this border attaches.
        /// </summary>
        private bool firstApply;

        public ErrorBorder()
        {
            firstApply = true;
            DefaultStyleKey = typeof(ErrorBorder);
            ToolTip = new ToolTip { Placement = System.Windows.Controls.Primitives.PlacementMode.Right };
            Loaded += (o, eventArgs) =>
                {
                    var jNullableBox = Content as jNullableBox;
                    FrameworkElement element =null;
                    if(jNullableBox!=null)
                        element = jNullableBox.Content as FrameworkElement;
                    // Falls back to the content itself when it is not a jNullableBox or its inner
                    // content is not a FrameworkElement.
                    if (element == null)
                        element = Content as FrameworkElement;
                    
                    if(element !=null)
                        element.LayoutUpdated += (sender, args) =>
                        {
                            // LayoutUpdated fires repeatedly, and the flag limits the move to
                            // once: a child Margin of 4,2,4,2 becomes the border's Margin and the
                            // child gets 0.
                            if (firstApply)
                            {
                                Margin = element.Margin;
                                element.Margin = new Thickness(0);
                                firstApply = false;
                            }
                         };
                };
        }

        #endregion Constructors 

        #region Properties (1) 

        /// <summary>
        /// No default ToolTip in the metadata: WPF refuses a thread-bound default value. The
        /// constructor assigns each border its own tooltip.
        /// </summary>
        public static readonly DependencyProperty ToolTipProperty =
            DependencyProperty.Register("ToolTip", typeof(ToolTip), typeof(ErrorBorder), new PropertyMetadata(null));

        public ToolTip ToolTip
        {
            get { return (ToolTip)GetValue(ToolTipProperty); }
            set { SetValue(ToolTipProperty, value); }
        }

        #endregion Properties 
    }
}

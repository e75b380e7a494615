/*
 * Wraps one input control, optionally inside an ErrorBorder, and clears its value when the
 * template's delete button is clicked. On first load the button's Click goes to NullaleIt, and the
 * content's margin moves onto the box, so the box sits where the control did. Clearing either
 * raises Nullale, when it has subscribers, or resets whichever calendar, date picker, combo box,
 * text box or text block the content is.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using solbeBex.Client.Presentation.Common;

namespace solbeBex.Client.Presentation.Controls {
    /// <summary>
    /// Элемент, представляющий собой контейнер для перечисленных элементов и
    /// позволяющий обнулять выбранное в них значение по нажатию кнопки 
    /// </summary>
    [ContentProperty("Content")]
    public partial class jNullableBox : ContentControl {
        public jNullableBox() {
            DefaultStyleKey = typeof(jNullableBox);
            IsTabStop = false;
            // Template parts exist only after the template is applied, so the button is looked up
            // on Loaded rather than in the constructor; only the first Loaded, so a box loaded
            // again keeps one Click handler and the margin it took.
            RoutedEventHandler onLoaded = null;
            onLoaded = (sender, args) => {
                Loaded -= onLoaded;
                var b = GetTemplateChild("PART_deleteButton") as DeleteButton;
                if (b != null) b.Click += (o, eventArgs) => NullaleIt();
                // With no content there is no margin to move, and the box keeps its own.
                if (Content != null) {
                    Margin = ((FrameworkElement)Content).Margin;
                    ((FrameworkElement)Content).Margin = new Thickness(0);
                }
            };
            Loaded += onLoaded;
        }

        /// <summary>
        /// Backing delegate for Nullale; while it is non-null it replaces the built-in clearing.
        /// </summary>
        private EventHandler eh;
        internal void NullaleIt() {
            // Subscribers take over completely: with any handler attached, none of the wrapped
            // controls is touched here.
            if (eh != null) {
                InvokeNullale();
            } else {
                NullaleDates();
                if (Combo != null) {
                    // -1 leaves the combo box with no selected item.
                    Combo.SelectedIndex = -1;
                }
                if (TextBox != null) {
                    TextBox.Text = string.Empty;
                }
                if (TextBlock != null) {
                    TextBlock.Text = null;
                }
            }
        }

        public event EventHandler Nullale {
            add {
                EventHandler current;
                EventHandler found = eh;
                // Lock-free add: the handler is combined onto the delegate just read and stored
                // only if eh still holds that delegate; if another thread changed it meanwhile,
                // CompareExchange returns the newer value and the loop retries with it.
                do {
                    current = found;
                    var combined = (EventHandler)Delegate.Combine(current, value);
                    found = System.Threading.Interlocked.CompareExchange(ref eh, combined, current);
                } while (found != current);
            }
            remove {
                EventHandler current;
                EventHandler found = eh;
                do {
                    current = found;
                    // Removal uses the same retry loop; removing the last handler leaves eh null,
                    // which brings back the built-in clearing.
                    var remaining = (EventHandler)Delegate.Remove(current, value);
                    found = System.Threading.Interlocked.CompareExchange(ref eh, remaining, current);
                } while (found != current);
            }
        }

        public void InvokeNullale() {
            // Reading eh once into a local means a handler removed between the null check and the
            // call cannot cause a null invocation.
            EventHandler handler = eh;
            if (handler != null) handler(this, EventArgs.Empty);
        }

        public TextBox TextBox {
            get {
                // Looks through only one ErrorBorder; content of any other type yields null. The
                // other typed getters below follow the same rule.
                if (Content is ErrorBorder)
                    return ((ErrorBorder)Content).Content as TextBox;
                else
                    return Content as TextBox;
            }
        }

        public TextBlock TextBlock {
            get {
                if (Content is ErrorBorder)
                    return ((ErrorBorder)Content).Content as TextBlock;
                else
                    return Content as TextBlock;
            }
        }
        
        public ComboBox Combo {
            get {
                if (Content is ErrorBorder)
                    return ((ErrorBorder)Content).Content as ComboBox;
                else
                    return Content as ComboBox;
            }
        }

        private void NullaleDates() {
            if (Calendar != null) {
                Calendar.SelectedDate = null;
            }
            if (Date != null) {
                Date.SelectedDate = null;
            }
        }
        
        public System.Windows.Controls.Calendar Calendar {
            get {
                if (Content is ErrorBorder)
                    return ((ErrorBorder)Content).Content as System.Windows.Controls.Calendar;
                else
                    return Content as System.Windows.Controls.Calendar;
            }
        }

        public System.Windows.Controls.DatePicker Date {
            get {
                if (Content is ErrorBorder)
                    return ((ErrorBorder)Content).Content as System.Windows.Controls.DatePicker;
                else
                    return Content as System.Windows.Controls.DatePicker;
            }
        }
    }
}

/*
 * Image button that picks its own default style and stretches itself vertically by 6 percent
 * around its centre while the mouse is over it, returning to normal size when the mouse leaves.
 * FillSpace switches the PART_image template part between filling its space and its natural size.
 * A value set before the template exists is kept and applied in OnApplyTemplate.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace solbeBex.Client.Presentation.Controls
{
    public class ImageButton : ImageButtonBase
    {
        public ImageButton()
        {
            // Makes the control look up the style keyed by ImageButton rather than the one for the
            // base type.
            DefaultStyleKey = typeof(ImageButton);
        }

        /// <summary>
        /// Картинка растягивается,чтобы заполнить все выделенное для контрола пространство
        /// </summary>
        public bool FillSpace
        {
            get
            {
                // Needs the template to be applied, because before that PART_image is null and
                // this line throws.
                return ((Image)GetTemplateChild("PART_image")).Stretch == Stretch.Fill;
            }
            set
            {
                // Kept for OnApplyTemplate: before the template exists PART_image is missing, and
                // that failure is swallowed here.
                _fillSpace = value;
                try
                {
                    ((Image)GetTemplateChild("PART_image")).Stretch = value ? Stretch.Fill : Stretch.None;
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Null means FillSpace was never set, so OnApplyTemplate leaves the template's own Stretch
        /// in place.
        /// </summary>
        private bool? _fillSpace;

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            if (_fillSpace.HasValue) FillSpace = _fillSpace.Value;
        }

        private void SetSmaller(FrameworkElement sender)
        {
            // An identity scale undoes SetBigger.
            sender.RenderTransform = new ScaleTransform { ScaleX = 1, ScaleY = 1 };
        }

        private void SetBigger(FrameworkElement sender)
        {
            // Only the height grows: a 40-pixel-tall button renders 42.4 pixels tall, and the 0.5,
            // 0.5 origin makes it grow equally up and down.
            var scale = new ScaleTransform { ScaleX = 1, ScaleY = 1.06 };
            sender.RenderTransformOrigin = new Point(.5, .5);
            sender.RenderTransform = scale;
        }

        protected override void OnMouseEnter(MouseEventArgs e)
        {
            base.OnMouseEnter(e);
            SetBigger(this);
        }

        protected override void OnMouseLeave(MouseEventArgs e)
        {
            base.OnMouseLeave(e);
            SetSmaller(this);
        }
    }
}

/*
 * Small interfaces for WPF hosting: IFrame navigates to a BaseControl and, through
 * IFrameworkElementBased, exposes its FrameworkElement; ISuperWorker exposes a SuperWorker.
 */
using System.Windows;
using solbeBex.Client.Presentation.Util;

namespace solbeBex.Client.Presentation.ApplicationContainer
{
    public interface IFrame : IFrameworkElementBased
    {
        void Navigate(BaseControl.BaseControl baseControl);
    }
    public interface IFrameworkElementBased
    {
        FrameworkElement GetFrameworkElement();
    }
    public interface ISuperWorker
    {
        SuperWorker SuperWorker { get; }
    }

}

using System.Windows.Controls;
using solbeBex.Client.Presentation;
using solbeBex.Client.Presentation.Authorization.Managment;

namespace ExampleHost
{
    /// <summary>
    /// Контейнер контента примера: страница по умолчанию - панель управления ролями и разрешениями.
    /// </summary>
    public partial class ExampleContentContainer : ContentContainerBase
    {
        public ExampleContentContainer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each call builds a new ManagmentPanel, so the content container opens on role and
        /// permission management.
        /// </summary>
        protected override solbeBex.Client.Presentation.BaseControl.BaseControl GetDefaultPage()
        {
            return new ManagmentPanel();
        }

        protected override ContentPresenter GetMainContentPresenter()
        {
            // Both presenters are named elements declared in this control's XAML.
            return mainPresenter;
        }

        protected override ContentPresenter GetOkCancelControlContentPresenter()
        {
            return okCancelPresenter;
        }
    }
}

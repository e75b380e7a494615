/*
 * Dialog that lists the roles matching the search text, with actions to open a role's details,
 * create a role by name and delete one after confirmation. Every server call runs through DoWork.
 * The search runs when the dialog first loads and when the accept button is pressed. After a
 * successful create or delete, the list is reloaded using the current search text.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using solbeBex.Client.Presentation.AuthorizeService;
using solbeBex.Client.Presentation.BaseControl;
using solbeBex.Client.Presentation.BaseControl.DialogMessage;
using solbeBex.Client.Presentation.BaseControl.Selection;

namespace solbeBex.Client.Presentation.Authorization.Managment
{
    public partial class RolesList
        : SelectControl {
        public RolesList() {
            InitializeComponent();

        }
        public override ISelectableGrid GetSelectableGrid() {
            return grid;
        }

        protected override void AcceptButtonClicked()
        {
            Search();
        }

        private void Search()
        {
            DoWork("Загрузка ролей", (sender, args) =>
            {
                // The search text passed as DoWork's trailing argument goes to the server, and the
                // result is read as a Role array.
                args.Result = Communication.Proxy.SearchRoles(args.String);
            }, (o, eventArgs) =>
            {
                if (eventArgs.Error == null)
                {
                    // On error the grid keeps its previous rows.
                    grid.ItemsSource = (Role[])eventArgs.Result;
                }
            }, txt.Text);
        }


        public override void LoadInitialData() {
            Search();
        }

        public override Control GetControlForInitialFocus() {
            return txt;
        }


        /// <summary>
        /// Keeps OK and Cancel enabled even when the grid's selection mode is None.
        /// </summary>
        public override bool IsStandartOkCancelEnabledWhenNotSelectable {
            get {
                return true;
            }
        }

        /// <summary>
        /// Overrides SelectControl's mode-dependent caption, so Cancel shows this text in every
        /// selection mode.
        /// </summary>
        public override object CancelContent {
            get {
                return "Закрыть";
            }
        }

        private void gotoRole_CLicked(object sender, RowSelectedEventArgs e) {
            var role = (Role)e.RowObject;
            // The clicked role must have an Id, because its Value is read directly.
            new RoleDetail(role.Id.Value).ShowDialog(this);
        }

        private void addRole_Clicked(object sender, RoutedEventArgs e) {
            // Asks for a name, creates the role in the background from the typed text, and reloads
            // the list on success.
            new jAskForStringBox("Введите название роли", string.Empty, false)
                .ShowDialog(
                (object o, object data) => DoWork("Создание роли", (sender1, args) =>
                {
                    Communication.Proxy.CreateRole(args.String);
                }, (o1, eventArgs) =>
                {
                    if (eventArgs.Error == null)
                    {
                        InfoBox.ShowDialog("Роль создана");
                        LoadInitialData();
                    }
                }, data), this);
        }

        private void delete_Clicked(object sender, RowSelectedEventArgs rowSelectedEventArgs)
        {
            var role = (Role)rowSelectedEventArgs.RowObject;
            new QuestionBox("Вы действительно хотите удалить роль?", QuestionBoxType.OkCancel)
                .ShowDialog((object o, object data) => DoWork("Удаление роли", (sender1, args) =>
                {
                    // Uses the Id of the row captured when delete was clicked, before the
                    // confirmation was shown.
                    Communication.Proxy.DeleteRole(args.Guid);
                }, (o1, eventArgs) =>
                {
                    if (eventArgs.Error == null)
                    {
                        InfoBox.ShowDialog("Роль удалена");

                        LoadInitialData();
                    }
                }, role.Id), this);
        }
    }
}

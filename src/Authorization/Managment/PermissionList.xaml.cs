/*
 * Lists every permission from the server in a grid filtered by the txt box, and in the mode
 * without selection saves the whole set back. LoadInitialData fetches the array through DoWork,
 * keeps it in the permissions field and calls Search to fill the grid. The accept button and OK
 * both work from that field. When the control is used for picking rows, the grid is made
 * read-only.
 */
using System.Linq;
using solbeBex.Client.Presentation.AuthorizeService;
using solbeBex.Client.Presentation.BaseControl;
using solbeBex.Client.Presentation.BaseControl.DialogMessage;
using solbeBex.Client.Presentation.BaseControl.Selection;

namespace solbeBex.Client.Presentation.Authorization.Managment
{
    public partial class PermissionList : SelectControl
    {
        /// <summary>
        /// Holds the unfiltered result of the last load. It stays null until the load completes,
        /// and both Search and the save read from it rather than from the grid.
        /// </summary>
        private PermissionDescription[] permissions;

        public PermissionList()
        {
            InitializeComponent();
        }

        public override bool IsStandartOkCancelEnabledWhenNotSelectable
        {
            get { return true; }
        }

        /// <summary>
        /// Without selection the OK button saves all permissions, so it is shown.
        /// </summary>
        public override bool IsOkVisibleWhenNotSelectable
        {
            get { return true; }
        }

        public override void OkClickedWhenNotSelectable()
        {
            // The field is passed as the DoWork parameter and read back as args.Params. The whole
            // loaded array is therefore sent, including rows the current filter hides.
            DoWork("Сохранение", (sender, args) =>
            {
                Communication.Proxy.SaveAllPermissions((args.Params as PermissionDescription[]));
            }, (o, eventArgs) =>
            {
                if (eventArgs.Error == null)
                {
                    InfoBox.ShowDialog("Сохранено");
                    InvokeDataSelected();
                }
            }, permissions);
        }

        public override ISelectableGrid GetSelectableGrid()
        {
            return grid;
        }

        public override void LoadInitialData()
        {
            DoWork("Загрузка прав", (sender, args) =>
                                        {
                                            args.Result = Communication.Proxy.GetAllPermissions();
                                        }, (o, eventArgs) =>
                                               {
                                                   if (eventArgs.Error == null)
                                                   {
                                                       permissions = (eventArgs.Result as PermissionDescription[]);
                                                       Search();
                                                   }
                                               });
            // Runs right after DoWork starts, before data arrives. In any selection mode rows
            // cannot be edited, so editing is possible only in the non-selectable mode.
            if (SelectionMode != GridSelectionMode.None)
            {
                grid.IsReadOnly = true;
            }
        }

        private void Search()
        {
            // Case-insensitive substring match on Description; an empty search box shows every
            // permission. A null Description throws. The grid gets a list, so its rows can be edited.
            if(permissions!=null)grid.ItemsSource = permissions.Where(p => p.Description.ToUpper().Contains(txt.Text.ToUpper())).ToList();
        }

        public override System.Windows.Controls.Control GetControlForInitialFocus()
        {
            return txt;
        }

        protected override void AcceptButtonClicked()
        {
            Search();
        }
    }
}

/*
 * Dialog that loads one role by id, lets the user edit its base roles and its own permissions in
 * grids, and saves the role back. LoadInitialData fetches the role in the background, and
 * SetDataContext puts it in DataContext and fills the grids from its lists. SetDataContext then
 * makes a second request for the inherited permissions and shows them in a third, read-only grid.
 * The grids' ItemsSource collections hold the edits; the add and delete handlers change only them,
 * and OkClicked copies them into the role before the save call. Clicking a base role opens another
 * instance of this dialog for that role.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using solbeBex.Client.Presentation.AuthorizeService;
using solbeBex.Client.Presentation.BaseControl;
using solbeBex.Client.Presentation.BaseControl.Selection;
using solbeBex.Utility.Extensions;
using DialogMessage = solbeBex.Client.Presentation.BaseControl.DialogMessage;

namespace solbeBex.Client.Presentation.Authorization.Managment
{
    public partial class RoleDetail : BaseControl.DialogControl
    {
	    /// <summary>
	    /// Id sent to the load call; it keeps its default value when the parameterless constructor
	    /// is used.
	    /// </summary>
	    private readonly Guid _roleId;

	    public RoleDetail()
		{
			InitializeComponent();
		}
	    public RoleDetail(Guid roleId)
        {
            _roleId = roleId;
            InitializeComponent();
        }

        #region permission

        private void addPermission_Clicked(object sender, RoutedEventArgs e)
        {
            var diag = new PermissionList()
            {
				SelectionMode = GridSelectionMode.MultiRow
            };
            diag.ShowDialog((o, data) =>
            {
				// A permission is added only if no entry with the same Value is present, so
				// picking one twice leaves a single entry.
				foreach (PermissionDescription perm in data)
				{
					if (!CurrentPermissions.Any(cp => cp.Value == perm.Value))
					{
                        CurrentPermissions.Add(perm);
                    }
				}
            }, this);
        }

        private void deletePermission_Clicked(object sender, RowSelectedEventArgs rowSelectedEventArgs)
        {
            CurrentPermissions.Remove((PermissionDescription)rowSelectedEventArgs.RowObject);
        }

        #endregion

        #region roles

        private void addRole_Clicked(object sender, RoutedEventArgs e)
        {
            var diag = new RolesList()
            {
                SelectionMode = GridSelectionMode.MultiRow
            };
			diag.ShowDialog((o, data) =>
			{
				foreach (Role role in data)
				{
					// Duplicates are matched by Id, so a role already in the list is skipped.
					if (!BaseRoles.Any(cp => cp.Id == role.Id))
					{
						BaseRoles.Add(role);
					}
				}
			}, this);
        }

        private void deleteRole_Clicked(object sender, RowSelectedEventArgs rowSelectedEventArgs)
        {
            BaseRoles.Remove((Role)rowSelectedEventArgs.RowObject);
        }
		#endregion

        public override void LoadInitialData()
        {
			// _roleId goes in as the work argument and the worker reads it back through args.Guid;
			// if the call fails, SetDataContext is not run and the grids stay unfilled.
			DoWork("Загрузка роли",
				(sender, args) => args.Result = Communication.Proxy.GetRole(args.Guid),
				(o, eventArgs) =>
				{
					if (eventArgs.Error == null)
					{
						SetDataContext((Role)eventArgs.Result);
					}
				},
				_roleId);

        }

		private Role Role
		{
			get { return (Role)DataContext; }
			set { DataContext = value; }
		}


		/// <summary>
		/// The grid's ItemsSource is the only store of the edited permissions, and it stays null
		/// until SetDataContext sets it.
		/// </summary>
		private ObservableCollection<PermissionDescription> CurrentPermissions
		{
			get { return (ObservableCollection<PermissionDescription>)curPermGrid.ItemsSource; }
			set { curPermGrid.ItemsSource = value; }
		}

		/// <summary>
		/// Held as a plain array, since the dialog only shows the inherited permissions and never
		/// edits them.
		/// </summary>
		private PermissionDescription[] BasesPermissions
		{
			get { return (PermissionDescription[])allPermGrid.ItemsSource; }
			set { allPermGrid.ItemsSource = value; }
		}

		private ObservableCollection<Role> BaseRoles
		{
			get { return (ObservableCollection<Role>)roleGrid.ItemsSource; }
			set { roleGrid.ItemsSource = value; }
		}

	    private void SetDataContext(Role role)
	    {
            // The role is set first so bindings see it before the grids are filled; the inherited
            // permissions are loaded afterwards in a second request keyed by role.Id.
            Role = role;
            Bind();
            BaseRoles = role.BaseRoles.ToObservableCollection();
            CurrentPermissions = role.PermissionCash.ToObservableCollection();
            DoWork("Загрузка всех разрешений",
                (sender, args) => args.Result = Communication.Proxy.GetInheritedPermissions(args.Guid),
                (o, eventArgs) => { if (eventArgs.Error == null) BasesPermissions = (PermissionDescription[])eventArgs.Result; },
                role.Id);
        }

	    public override void OkClicked()
	    {
	        // A role that failed to load has nothing to save.
	        if (Role == null) return;
	        // Edits live only in the grid collections until here, so they must be written into the
	        // role before it is handed to the save call.
	        Role.PermissionCash = CurrentPermissions.ToArray();
	        Role.BaseRoles = BaseRoles.ToArray();
            // The role is passed as the work argument and read back through args.Argument; on
            // success the user sees a message and InvokeDataSelected is called.
            DoWork("Сохранение роли",
                (sender, args) => Communication.Proxy.SaveRole((Role)args.Argument),
                (o, eventArgs) =>
                {
                    if (eventArgs.Error == null)
                    {
                        DialogMessage.InfoBox.ShowDialog("Роль сохранена");
                        InvokeDataSelected();
                    }
                },
                Role);
	    }

	    public override bool IsStandartOkCancelEnabled
	    {
	        get { return true; }
	    }

	    public override Control GetControlForInitialFocus()
	    {
	        return txt;
	    }

        private void gotoRole_Clicked(object sender, RowSelectedEventArgs e)
        {
            var role = (Role)e.RowObject;
            // Opens a nested dialog for the clicked base role, which needs a role whose Id has a
            // value.
            new RoleDetail(role.Id.Value).ShowDialog(this);
        }
    }
}

using System.Windows;
using solbeBex.Client.Presentation.Authorization;
using solbeBex.Utility.Extensions;
using System;
namespace solbeBex.Client.Presentation.jBinding
{
	/// <summary>
	/// Drives the control from the current user's rights. With a Permission it checks that
	/// permission; without one it checks only whether a user is signed in.
	/// </summary>
	public class jSecurityBinding:jReadOnlyBinding
	{
		#region Ctor
		public jSecurityBinding() : this(null, null) { }
		public jSecurityBinding(int? permission):this(null, permission){}
		public jSecurityBinding(string elementPropertyPath, int? permission):base(elementPropertyPath, null)
		{
			Permission = permission;
		}
		#endregion

		/// <summary>
		/// The static event holds the binding (and its element) only while it is bound, so views
		/// closed for good are let go; the element's next Loaded subscribes again.
		/// </summary>
		public override void Bind()
		{
			jSecurity.PermissionChanged -= PermissionChanged;
			jSecurity.PermissionChanged += PermissionChanged;
			base.Bind();
		}

		internal override void Unbind()
		{
			jSecurity.PermissionChanged -= PermissionChanged;
			base.Unbind();
		}

		private void PermissionChanged(object sender, EventArgs e)
		{
			UpdateTarget();
		}

		public int? Permission
		{
			get { return _permission; }
			set { _permission = value;
			UpdateTarget();
			}
		}

		public override object GetValueForTarget()
		{
			if(Permission.HasValue)return Convert(jSecurity.HasPermission(Permission.Value));
			else return Convert(jSecurity.IsAuthorized);
		}
		/// <summary>
		/// Always Visibility, whatever the element type, so the control starts collapsed until
		/// rights are evaluated.
		/// </summary>
		protected override string GetDefaultElementPropertyPath(FrameworkElement element)
		{
			return "Visibility";
		}
		private int? _permission;
	}
}

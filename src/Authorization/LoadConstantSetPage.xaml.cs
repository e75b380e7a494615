/*
 * Dialog page that, on load, runs two DoWork jobs: one fetches the permission set into jSecurity,
 * the other fetches enum descriptions into jConstants and then raises data-selected. Cancel and
 * the standard OK/Cancel buttons are disabled.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using solbeBex.Client.Presentation.AuthorizeService;

namespace solbeBex.Client.Presentation.Authorization
{
  public partial class LoadConstantSetPage : solbeBex.Client.Presentation.BaseControl.DialogControl
  {
    public LoadConstantSetPage()
    {
      this.InitializeComponent();
    }

    public override void LoadInitialData()
    {
      // On error the result is skipped, so jSecurity keeps its previous permissions.
      DoWork("Загрузка прав", (o, args) => args.Result = Communication.Proxy.GetPermissionSet(),
                              (sender, args) => { if (args.Error == null) jSecurity.SetPermissionSet((int[])args.Result); });

      DoWork("Загрузка констант", (o, eventArgs) => eventArgs.Result = Communication.Proxy.GetEnumDescriptions(),
                                  (sender1, completedEventArgs) =>
                                  {
                                    if (completedEventArgs.Error == null)
                                      jConstants.SetEnumSet((IEnumerable<EnumDescription>)completedEventArgs.Result);
                                    // Runs even when the enum load failed, so the dialog still
                                    // finishes.
                                    InvokeDataSelected();
                                  });
    }

    public override bool AutoSize
    {
      get { return true; }
    }

    public override bool AllowCancel
    {
      get
      {
        return false;
      }
      // Assignments are ignored, so cancel stays disabled.
      set { }
    }

    public override bool IsStandartOkCancelEnabled
    {
      get
      {
        return false;
      }
    }

    /// <summary>
    /// Left empty because the standard OK/Cancel buttons are disabled.
    /// </summary>
    public override void OkClicked()
    {
    }
  }
}

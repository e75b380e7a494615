/*
 * Hosts the application shell. It merges the shared resource dictionaries, shows a splash screen,
 * runs the optional service start-up (login by remembered code or login dialog, then user name,
 * permissions and enum descriptions), and finally puts the container returned by
 * NeedContentContainer into mainContent. It also runs a modal dialog stack: the active dialog sits
 * in a visible UserControl wrapper in dialogGrid and drives the shared header and OK/Cancel bar,
 * while the dialogs it covers stay collapsed in _dialogQueue until it closes. Server calls are
 * chained through DoWorkByDialog callbacks, so each step starts only after the previous one
 * reports success.
 */
namespace solbeBex.Client.Presentation.ApplicationContainer
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Linq;
    using System.ServiceModel;
    using System.Threading;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using solbeBex.Client.Presentation.BaseControl;
    using solbeBex.Client.Presentation.BaseControl.Advanced;
    using solbeBex.Client.Presentation.BaseControl.Validation;
    using solbeBex.Client.Presentation.Common;
    using solbeBex.Client.Presentation.Authorization;
    using solbeBex.Client.Presentation.Controls;
    using solbeBex.Client.Presentation.Util;
    using solbeBex.Client.Utility;
    using solbeBex.Client.Presentation.AuthorizeService;

    public sealed partial class ApplicationContainer : UserControl
    {
        /// <summary>
        /// Read only by the KeyDown handler that the service constructor installs; while false,
        /// that handler marks F5 as handled.
        /// </summary>
        private bool _allowF5 = false;
        private ContentContainerBase _contentContainer;
        /// <summary>
        /// Despite the name, this is a stack of the dialogs covered by the active one, with the
        /// most recently covered on top. The active dialog is not in it, and each dialog is unbound
        /// from SetOkEnabled before it is pushed.
        /// </summary>
        private Stack<DialogControl> _dialogQueue = new Stack<DialogControl>();

        internal SuperWorker _superWorker;

        /// <summary>
        /// Исползуйте для переопределения контейнера контента
        /// </summary>
        public NeedContentContainer NeedContentContainer;

        /// <summary>
        /// Every constructor assigns this through SetCurrent, so it points to the most recently
        /// constructed container. CurrentContentContainer reads through it.
        /// </summary>
        internal static ApplicationContainer Current;

        public ContentContainerBase ContentContainer
        {
            get
            {
                return _contentContainer;
            }
        }

        public ApplicationContainer()
        {
            InitializeComponent();

            SetCurrent();

            // The dictionaries are merged in this order, and WPF searches merged dictionaries from
            // last to first, so a key defined in several of them resolves to the later one.
            this.Resources.MergedDictionaries.Add(new ResourceDictionary { Source = SLWPFSelector.CompileResourceString(@"CommonDictionary.xaml") });
            this.Resources.MergedDictionaries.Add(new ResourceDictionary { Source = SLWPFSelector.CompileResourceString("DefaultVisualStyle.xaml") });
            this.Resources.MergedDictionaries.Add(SLWPFSelector.LoadVisualResource());
            this.Resources.MergedDictionaries.Add(new ResourceDictionary { Source = SLWPFSelector.CompileResourceString("ErrorToolTipTemplate.xaml") });

            _superWorker = new SuperWorker(this);
            // Without the service the forms are shown as soon as the shell is loaded; the service
            // constructor replaces this handler with ApplicationLoaded.
            Loaded += ApplicationSimpleLoaded;
        }

        private void ApplicationSimpleLoaded(object sender, RoutedEventArgs e)
        {
            StartShowingForms();
        }

        public bool AllowF5
        {
            get
            {
                return _allowF5;
            }
            set
            {
                _allowF5 = value;
            }
        }

        /// <summary>
        /// The container is created lazily, once, through the delegate; later calls reuse it. Its
        /// Language is copied onto the shell so the shell matches the content's culture.
        /// </summary>
        private void CheckAndSetMainContent()
        {
            if (_contentContainer == null)
            {
                if (NeedContentContainer == null)
                {
                    throw new NotImplementedException("Before loading Application Container you have to implement NeedContentContainer delegate");
                }

                _contentContainer = this.NeedContentContainer();
            }

            MainContent = _contentContainer;
            this.Language = _contentContainer.Language;
        }

        private UIElement MainContent
        {
            get
            {
                return (UIElement)mainContent.Content;
            }

            set
            {
                mainContent.Content = value;
            }
        }

        /// <summary>
        /// The caller's handlers are subscribed before the closing lambdas below. Multicast events
        /// run in subscription order, so caller code runs while the dialog is still the active one,
        /// and the close happens afterwards.
        /// </summary>
        internal void ShowDialog(DialogControl dialogControl, DataSelectedEventHandler dataSelectedEventHandler, MultiDataSelectedEventHandler multiDataSelectedEventHandler, EventHandler cancelHandler, bool allowCancel, UIElement parentWindow)
        {
            // Precondition: a cancel handler makes sense only for a cancellable dialog. The
            // exception type does not match the actual failure, but it is what callers will catch.
            if (!allowCancel && cancelHandler != null) throw new ArgumentNullException("Указан обработчик для CancelHandler, но allowCancel имеет значение false");
            if (cancelHandler != null) dialogControl.CancelSelected += cancelHandler;
            if (dataSelectedEventHandler != null) dialogControl.DataSelected += dataSelectedEventHandler;
            if (multiDataSelectedEventHandler != null) dialogControl.MultiDataSelected += multiDataSelectedEventHandler;

            dialogControl.AllowCancel = allowCancel;
            dialogControl.ParentWindow = parentWindow;
            EnqueueDialog(dialogControl);

            // The closing lambdas pass the sender rather than assuming the active dialog. A dialog
            // buried in the stack can raise its events and still be removed together with the
            // dialogs whose ParentWindow is that dialog.
            if (allowCancel) dialogControl.CancelSelected += (sender, args) => CloseDialogAndChildren((DialogControl)sender);
            dialogControl.DataSelected += (sender, data) => CloseDialogAndChildren((DialogControl)sender);
            dialogControl.MultiDataSelected += (sender, data) => CloseDialogAndChildren((DialogControl)sender);

        }

        /// <summary>
        /// When parent is the active dialog, only it is closed, and the next stacked dialog is
        /// restored. Otherwise its children (stacked dialogs whose ParentWindow is parent) are
        /// closed recursively first, and then parent is cut out of the stack.
        /// </summary>
        private void CloseDialogAndChildren(DialogControl parent)
        {
            if (Dialog == parent) 
            {
                DequeueDialog();
                return;
            }

            // Удаляем 
            IEnumerable<DialogControl> children = from d in _dialogQueue where d.ParentWindow == parent select d;
            // Where creates its query over the stack instance that exists at this moment. The
            // recursive calls replace _dialogQueue with a new stack and never modify this one, so
            // the enumeration does not run into a collection that changed under it.
            foreach (DialogControl c in children)
            {
                UnbindDialog(c);
                CloseDialogAndChildren(c);
            }

            // Stack has no remove-from-middle, so the stack is copied to a list, the dialog is
            // removed and the stack is rebuilt. ToArray returns top first and the Stack
            // constructor pushes in order, so the list is reversed first to keep the old order.
            List<DialogControl> temp = _dialogQueue.ToArray().ToList();
            PopDialog(parent);
            temp.Remove(parent);
            temp.Reverse();
            // Example: stack A (bottom), B, C (top). ToArray gives [C,B,A]; removing B leaves
            // [C,A]; reversing gives [A,C]; the new stack has C on top again.
            _dialogQueue = new Stack<DialogControl>(temp);
        }

        private void SetOkEnabled(bool val)
        {
            okCancel.OkIsEnabled = val;
        }

        /// <summary>
        /// The currently active dialog is unbound and stacked, but its wrapper stays in dialogGrid.
        /// PushDialog, called through BindDialog, only collapses and disables that wrapper, so it
        /// can be shown again later.
        /// </summary>
        private void EnqueueDialog(DialogControl dialogControl)
        {
            if (Dialog != null)
            {
                UnbindDialog(Dialog);
                _dialogQueue.Push(Dialog);
            }

            BindDialog(dialogControl);

            // A DoWorkByDialog starts with the dialog container fully transparent, so the fade-in
            // applies only to the other dialogs' look.
            if (dialogControl is DoWorkByDialog)
            {
                dialogContainer.Opacity = 0;
            }
            else
            {
                dialogContainer.Opacity = 100;
            }

            this.GetStoryboard("dialogFadeIn").Begin(this);
        }

        /// <summary>
        /// With no active dialog, the main content is disabled instead, which makes the first
        /// dialog modal over it.
        /// </summary>
        private void PushDialog(DialogControl dialogControl)
        {
            if (Dialog != null)
            {
                var activeDialogPresenter = ActiveDialogPresenter;
                activeDialogPresenter.Visibility = Visibility.Collapsed;
                activeDialogPresenter.IsEnabled = false;
            }
            else DisableMainContent();

            // A dialog already wrapped earlier (one restored from the stack) is made visible
            // again. A new one gets a fresh wrapper added to dialogGrid.
            UserControl d = dialogControl.FindAncestor<UserControl>();
            if (d == null)
            {
                d = new UserControl { Content = dialogControl };
                dialogGrid.Children.Add(d);
            }
            else
            {
                d.Visibility = Visibility.Visible;
                d.IsEnabled = true;
            }
        }

        /// <summary>
        /// The restored dialog goes through BindDialog again, so the header, buttons, size limits
        /// and OK-enabled subscription are all rebuilt for it.
        /// </summary>
        private void DequeueDialog()
        {
            if (Dialog != null)
            {
                UnbindDialog(Dialog);
                PopDialog(Dialog);
            }

            if (_dialogQueue.Count > 0)
            {
                DialogControl dialog = _dialogQueue.Pop();
                BindDialog(dialog);
            }
            else
            {
                HideDialog();
            }
        }

        /// <summary>
        /// Removes the UserControl wrapper that PushDialog put around the dialog in dialogGrid.
        /// </summary>
        private void PopDialog(DialogControl dialog)
        {
            UserControl activeDialogPresenter = dialog.FindAncestor<UserControl>();
            dialogGrid.Children.Remove(activeDialogPresenter);
        }

        /// <summary>
        /// Clears every presenter but leaves _dialogQueue as it is; CloseAllDialogs empties it.
        /// </summary>
        private void HideDialog()
        {
            this.GetStoryboard("dialogFadeOut").Begin(this);
            dialogGrid.Children.Clear();
            EnableMainContent();
        }

        private void EnableMainContent()
        {
            mainContent.IsEnabled = true;
        }

        private void DisableMainContent()
        {
            mainContent.IsEnabled = false;
        }

        /// <summary>
        /// Only the active dialog needs unbinding, because stacked dialogs were unbound when they
        /// were pushed.
        /// </summary>
        public void CloseAllDialogs()
        {
            if (Dialog != null) UnbindDialog(Dialog);
            _dialogQueue.Clear();
            HideDialog();
        }

        /// <summary>
        /// The header, OK/Cancel bar and size limits are shared by all dialogs, so every field is
        /// rewritten here for whichever dialog becomes active.
        /// </summary>
        private void BindDialog(DialogControl dialogControl)
        {
            okCancel.Width = dialogControl.Width;

            PushDialog(dialogControl);

            if (dialogControl.AutoSize)
            {
                dlgPlusHeader.HorizontalAlignment = System.Windows.HorizontalAlignment.Center;
                dlgPlusHeader.VerticalAlignment = System.Windows.VerticalAlignment.Center;
                dialogScroll.HorizontalScrollBarVisibility = ScrollBarVisibility.Auto;
                dialogScroll.VerticalScrollBarVisibility = ScrollBarVisibility.Auto;
            }
            else
            {
                dlgPlusHeader.HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch;
                dlgPlusHeader.VerticalAlignment = System.Windows.VerticalAlignment.Stretch;
                dialogScroll.HorizontalScrollBarVisibility = ScrollBarVisibility.Disabled;
                dialogScroll.VerticalScrollBarVisibility = ScrollBarVisibility.Disabled;
            }

            if (_contentContainer != null)
            {

                if (!dialogControl.AutoSize)
                {
                    // Non-auto-size dialogs get the tighter of the two limits. Example: container
                    // MaxWidth 1200 and dialog MaxWidth 800 give 800. Without a content container,
                    // for example during login, the previous limits stay as they are.
                    dlgPlusHeader.MaxWidth = Math.Min(_contentContainer.MaxWidth, dialogControl.MaxWidth);
                    dlgPlusHeader.MaxHeight = Math.Min(_contentContainer.MaxHeight, dialogControl.MaxHeight);
                }
                else
                {
                    dlgPlusHeader.MaxWidth = _contentContainer.MaxWidth;
                    dlgPlusHeader.MaxHeight = _contentContainer.MaxHeight;
                }
            }


            DialogControl currentDialog = dialogControl;

            okCancel.errorBox.BaseControl = currentDialog;

            // The header is shown when the dialog has an icon or a non-empty title; otherwise it
            // is collapsed.
            if (currentDialog.Icon != null || !String.IsNullOrEmpty(currentDialog.Title))
            {
                dlgHeader.Image = currentDialog.Icon;
                dlgHeader.Header = currentDialog.Title;
                dlgHeader.Visibility = Visibility.Visible;
            }
            else
            {
                dlgHeader.Visibility = Visibility.Collapsed;
            }

            okCancel.Visibility = currentDialog.IsStandartOkCancelEnabled ? Visibility.Visible : Visibility.Collapsed;
            SetCancelIsVisible(dialogControl.AllowCancel);

            dialogControl.OkEnableChanged += SetOkEnabled;
            // OK is reset to enabled, and CheckIsOkEnabled is called after the subscription above,
            // so any OkEnableChanged it raises reaches SetOkEnabled for this dialog.
            okCancel.OkIsEnabled = true;
            currentDialog.CheckIsOkEnabled();

            okCancel.OkIsVisible = currentDialog.IsOkVisible;
            okCancel.BaseControl = currentDialog;
            okCancel.OkContent = currentDialog.OkContent;
            okCancel.CancelContent = currentDialog.CancelContent;
        }

        /// <summary>
        /// The bottom Cancel button and the upper close button are kept in step, so a dialog that
        /// cannot be cancelled has no close control.
        /// </summary>
        private void SetCancelIsVisible(bool value)
        {
            okCancel.CancelIsVisible = value;
            upperCloseButton.Visibility = value ? Visibility.Visible : Visibility.Collapsed;
        }

        private void UnbindDialog(IDialogControl dialogControl)
        {
            dialogControl.OkEnableChanged -= SetOkEnabled;
        }

        public void CloseDialog()
        {
            DequeueDialog();
        }

        /// <summary>
        /// Returns the first visible wrapper in dialogGrid, or null when none is visible. It relies
        /// on PushDialog keeping exactly one wrapper visible, and on every child being a
        /// UserControl.
        /// </summary>
        public UserControl ActiveDialogPresenter
        {
            get
            {
                foreach (UIElement element in dialogGrid.Children)
                {
                    if (element.Visibility == Visibility.Visible) return (UserControl)element;
                }

                return null;
            }
        }

        /// <summary>
        /// The active dialog is derived from the visible wrapper on each read; no separate field
        /// tracks it.
        /// </summary>
        public DialogControl Dialog
        {
            get
            {
                if (ActiveDialogPresenter == null) return null;
                else
                {
                    return ActiveDialogPresenter.Content as DialogControl;
                }
            }
        }

        /// <summary>
        /// Closing is not done here. It depends on the DataSelected or MultiDataSelected handlers
        /// that ShowDialog attached.
        /// </summary>
        void dialogOk_Clicked(object sender, EventArgs e)
        {
            if (Dialog != null) Dialog.OkClicked();
            else throw new InvalidOperationException("Нажали ok, но не было диалога");
        }

        void dialogCancel_Clicked(object sender, EventArgs e)
        {
            CloseCurrentDialog();
        }

        /// <summary>
        /// Shared by the bottom Cancel button and the upper close button. The dialog is removed
        /// only through the CancelSelected handler, which ShowDialog attaches when allowCancel is
        /// true.
        /// </summary>
        private void CloseCurrentDialog()
        {
            if (Dialog != null) Dialog.CancelClicked();
            else throw new InvalidOperationException("Нажали Cancel, но не было диалога");
        }

        /// <summary>
        /// Splash Screen is a container, that stores all Information,
        /// while application is loading and initializing.
        /// </summary>
        public ISplashScreen SplashScreen
        {
            get
            {
                // Expects the splashScreen panel to hold at least one child. An empty panel makes
                // the index access throw.
                return (ISplashScreen)splashScreen.Children[0];
            }

            set
            {
                // Replaces any previous splash. The value must be a UIElement, or the cast throws.
                splashScreen.Children.Clear();
                splashScreen.Children.Add((UIElement)value);
            }
        }

        internal void ShowSplashScreen(object content)
        {
            Debug.WriteLine("Showing Splash Screen (Going to special Visual State)");
            // Plain strings are wrapped in a bold TextBlock so they can serve as header content.
            // Other objects are used as given.
            if (content is string)
            {
                content = new TextBlock
                {
                    Text = content as string,
                    FontSize = 14,
                    FontWeight = FontWeights.Bold,
                    Margin = new Thickness(10)
                };
            }

            SplashScreen.HeaderContent = content;
            // Only jSplashScreen is driven through the shell's visual states. Other splash types
            // react to IsBusy alone.
            if (SplashScreen is jSplashScreen) VisualStateManager.GoToState(this, "SplashScreenVisible", true);
            SplashScreen.IsBusy = true;
        }

        internal void HideSplashScreen()
        {
            Debug.WriteLine("Hiding Splash Screen (Going to special Visual State)");
            SplashScreen.IsBusy = false;

            //SplashLoading Subform has his own logic
            if (SplashScreen is jSplashScreen) VisualStateManager.GoToState(this, "SplashScreenInvisible", true);
        }

        private void splashScreenHide_Completed(object sender, EventArgs e)
        {
            SplashScreen.IsBusy = false;
        }

        public void Fade()
        {
            this.GetStoryboard("FadeInOut").Begin(this);
        }

        private void dialogContentSizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Keeps the OK/Cancel bar the same width as the dialog content as it resizes.
            okCancel.Width = e.NewSize.Width;
        }

        private void okCancel_Key(object sender, KeyEventArgs e)
        {
            // Only Escape is forwarded, and only when a dialog is active. The dialog decides what
            // Escape does through ProcessDefaultButtons.
            if (e.Key == Key.Escape)
            {
                if (Dialog != null) Dialog.ProcessDefaultButtons(e);
            }
        }

        void upperCloseDialog_Clicked(object sender, RoutedEventArgs e)
        {
            CloseCurrentDialog();
        }
        public static ContentContainerBase CurrentContentContainer
        {
            get
            {
                // Throws NullReferenceException if no ApplicationContainer has been constructed
                // yet. It returns null until CheckAndSetMainContent has run.
                return Current._contentContainer;
            }
        }

        private void SetCurrent()
        {
            ApplicationContainer.Current = this;
        }

        private readonly bool _isUserMustLogin;
        private readonly bool _useBaseService;

        /// <summary>
        /// Заготовка под Аутентификацию
        /// </summary>
        public NeedAuthorizeContainer NeedAuthorizeContainer;

        /// <summary>
        /// Chains to the parameterless constructor, so resources, Current and the default Loaded
        /// handler are set up before the service setup.
        /// </summary>
        public ApplicationContainer(bool isUserMustLogin, string baseServiceAddress, bool useBaseService = true)
            : this()
        {
            _isUserMustLogin = isUserMustLogin;
            _useBaseService = useBaseService;

            // The address must be an absolute URI, or the Uri constructor throws. The endpoint is
            // built even when useBaseService is false, but only used when it is true.
            EndpointAddress clientConfig = new EndpointAddress(new Uri(baseServiceAddress, UriKind.Absolute));

            if (useBaseService) Communication.InitEndPoint(clientConfig);

            SLHelper.InitLastError();

            // F5 suppression exists only for instances built with this constructor.
            KeyDown += (sender, args) =>
                           {
                               if (args.Key == Key.F5 && !AllowF5)
                               {
                                   args.Handled = true;
                               }
                           };

            // Swapping the handlers ensures only ApplicationLoaded runs, so forms are not shown
            // twice.
            Loaded -= ApplicationSimpleLoaded;
            Loaded += ApplicationLoaded;
        }

        private void ApplicationLoaded(object sender, RoutedEventArgs e) {
            if (_useBaseService)
            {
                // A remembered code allows a silent login. Without one, StartShowingForms decides
                // whether the login dialog is needed.
                Guid? guid = AuthotizationControl.GetRememberCode();
                if (guid != null)
                {
                    // guid.Value is passed as the final argument, and the work reads it back as
                    // args.Guid. On success, the user name and permissions are loaded before the
                    // forms start.
                    DoWorkByDialog.ShowDialogAndDoWork((o, args) =>
                                                           {
                                                               Thread.Sleep(1500);
                                                               Communication.Proxy.AuthorizeByCode(args.Guid);
                                                           }, "Автоматическая авторизация", false, (sender1, data) => UpdateSecurity((o, data1) => StartShowingForms()), true, null, guid.Value);
                }
                else
                {
                    StartShowingForms();
                }
            }
            else
            {
                StartShowingForms();
            }
        }

        private void StartShowingForms()
        {
            // The login dialog is shown only when login is required, the user is not yet
            // authorized, and the service is in use. It is not cancellable here, so the main
            // content appears only after a successful login.
            if (_isUserMustLogin && !jSecurity.IsAuthorized && _useBaseService)
                ShowAuthorizationDialog(false, (o, data) => ShowMainContentContainer());
            else ShowMainContentContainer();
        }

        /// <summary>
        /// Производит логаут из системы
        /// </summary>
        public void Logout(DataSelectedEventHandler doOnSuccess)
        {
            // The remembered code is deleted first, so the next start will not log in
            // automatically again.
            solbeBex.Client.Presentation.Authorization.AuthotizationControl.DeleteRemember();
            DoWorkByDialog.ShowDialogAndDoWork((sender, args) => Communication.Proxy.Logout(),
            "Выход", false,
            (o, data) => UpdateSecurity(doOnSuccess));
        }

        /// <summary>
        ///  Показывает диалог для входа
        /// </summary>
        public void ShowAuthorizationDialog(bool canCancel, DataSelectedEventHandler doOnSuccess)
        {
            AuthorizationControlBase authorizationControl;

            if (this.NeedAuthorizeContainer != null)
            {
                // The delegate, if set, supplies a custom login control; otherwise the default
                // AuthotizationControl is used.
                authorizationControl = this.NeedAuthorizeContainer();
            }
            else
            {
                authorizationControl = new AuthotizationControl();
            }

            ShowDialog(authorizationControl, (o, data) => UpdateSecurity(doOnSuccess), null, null, canCancel, null);
        }

        private void UpdateSecurity(DataSelectedEventHandler doOnSuccess = null)
        {
            // The user name and permissions are loaded in two chained steps. jSecurity raises
            // SecurityChanged after each step, so listeners run twice. doOnSuccess receives the
            // int[] permission set as its data.
            DoWorkByDialog.ShowDialogAndDoWork((sender, args) => args.Result = Communication.Proxy.GetUserName(), "Загрузка информации о пользователе",
            false,
            (sender, data) =>
            {
                jSecurity.Login = (string)data;
                jSecurity.InvokeSecurityChanged();
                DoWorkByDialog.ShowDialogAndDoWork((o, args) => args.Result = Communication.Proxy.GetPermissionSet(), "Загрузка прав",
                false,
                (sender1, data1) =>
                {
                    jSecurity.SetPermissionSet((int[])data1);
                    jSecurity.InvokeSecurityChanged();
                    if (doOnSuccess != null) doOnSuccess(sender1, data1);

                });
            });
        }

        private void ShowMainContentContainer()
        {
            // With the service in use, enum descriptions are loaded into jConstants before the
            // content container is created.
            if (_useBaseService) InitFromServer((sender, data) =>
                                               {
                                                   CheckAndSetMainContent();
                                               });
            else
            {
                CheckAndSetMainContent();
            }
        }

        private void UpdateConstantSet(DataSelectedEventHandler doOnSucceded)
        {
            DoWorkByDialog.ShowDialogAndDoWork((sender, args) => args.Result = Communication.Proxy.GetEnumDescriptions(), "Загрузка",
            false,
            (o, data) =>
            {
                // The server result is cast to IEnumerable<EnumDescription>. The same data object
                // is passed on to doOnSucceded.
                jConstants.SetEnumSet((IEnumerable<EnumDescription>) data);
                if (doOnSucceded != null) doOnSucceded(o, data);
            });
        }

        /// <summary>
        /// At present, initialization from the server consists only of loading the constant set.
        /// </summary>
        private void InitFromServer(DataSelectedEventHandler singleDataSelectedEventHandler)
        {
            UpdateConstantSet(singleDataSelectedEventHandler);
        }
    }
}

/*
 * Base for controls that show data loaded from a domain service. On Loaded it wires the named
 * default buttons and, the first time only, calls LoadInitialData. On KeyUp it sends Enter and
 * Escape to the accept and cancel handlers, or to a dialog's standard OK/Cancel buttons, and
 * reloads on F5. The DoWork overloads run work on a SuperWorker held by the parent content or
 * application container, starting it at once when idle and queuing it otherwise. The RIA helpers
 * start the domain call on the calling thread, and the background task waits on a flag that the
 * operation's Completed event sets.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel.DomainServices.Client;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls.Primitives;
using solbeBex.Client.Presentation.BaseControl;
using solbeBex.Client.Presentation.Util;
using System.ComponentModel;
using System.Linq;
using solbeBex.Client.Presentation.Common;
using System.Diagnostics;
using solbeBex.Client.Presentation.jBinding;
using System.Threading;

namespace solbeBex.Client.Presentation.BaseControl
{
    /// <summary>
    /// Для контролов, которым требуется отображать данные, загружаемые из БД
    /// </summary>
    public class DataControl : global::solbeBex.Client.Presentation.BaseControl.BaseControl
    {
        public DataControl()
        {
            // One-shot switch for derived classes: while true, the next Enter or Escape is ignored
            // and the flag is cleared, so exactly one keypress is skipped.
            DontProceedDetaultButtonOnce = false;
            isLoaded = false;
            //Нужно для перезагрузки данных после F5
            Loaded += DataUserControl_Loaded;
            // KeyUp bubbles up from focused children, so keys that no child marks as handled reach
            // OnKeyUp here.
            KeyUp += OnKeyUp;
            // While the control is off screen its tasks are dropped; Loaded clears the flag.
            Unloaded += (sender, args) => isUnloaded = true;
        }

       
        /// <summary>
        /// Read only by DoWork: any request made while this is true is dropped before it starts or
        /// is queued.
        /// </summary>
        private bool isUnloaded;


        /// <summary>
        /// Устанавливается в true, если кнопки по-умолчанию не следует обрабатывать один раз.
        /// </summary>
        protected bool DontProceedDetaultButtonOnce;

        /// <summary>
        /// The Enter/Escape block and the F5 block are independent checks on the same key, and at
        /// most one of them matches.
        /// </summary>
        private void OnKeyUp(object sender, KeyEventArgs keyEventArgs)
        {

            if (keyEventArgs.Key == Key.Enter || keyEventArgs.Key == Key.Escape)
            {
                // A skipped keypress leaves Handled unchanged, so it keeps bubbling to parent
                // elements.
                if (!DontProceedDetaultButtonOnce)
                {
                    ProcessDefaultButtons(keyEventArgs);
                }
                else
                    DontProceedDetaultButtonOnce = false;
            }

            // F5 calls LoadInitialData directly and does not touch isLoaded, so every press
            // reloads; derived classes opt out by overriding RefreshOnF5.
            if (keyEventArgs.Key == Key.F5 && RefreshOnF5)
            {
                keyEventArgs.Handled = true;
                LoadInitialData();
            }
        }

        /// <summary>
        /// Определяет, следует ли перезагружать данные при нажатии кнопки F5
        /// </summary>
        public virtual bool RefreshOnF5
        {
            get
            {
                return true;
            }
        }


        /// <summary>
        /// Never reset to false, so removing the control and adding it back does not load the data
        /// again; only F5 reloads it.
        /// </summary>
        private bool isLoaded;

        /// <summary>
        /// Загружает данные перед первой загрузкой контрола на экран
        /// </summary>
        void DataUserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Cleared first, so DoWork accepts tasks again once the control is back in the visual
            // tree.
            isUnloaded = false;
            InitDefaultButtons();
            // Default buttons are wired again on every Loaded event (each handler once), but data
            // is loaded only on the first.
            if (!isLoaded)
            {
                LoadInitialData();
                isLoaded = true;
            }
            
        }

        /// <summary>
        /// Переопределить в классе-потомке, чтобы вызвать первоначальную загрузку данных
        /// </summary>
        public virtual void LoadInitialData()
        {
        }

        /// <summary>
        /// Вызывает нужный обработчик для нажатой кнопки по-умолчанию
        /// </summary>
        /// <param name="keyEventArgs"></param>
        internal void ProcessDefaultButtons(KeyEventArgs keyEventArgs)
        {
            // Reached only from OnKeyUp with Enter or Escape; with any other key, Handled keeps
            // its value.
            switch (keyEventArgs.Key)
            {
                case Key.Enter:
                    // Handled is true only when a handler ran, so an Enter that no default button
                    // or dialog accepts keeps bubbling.
                    keyEventArgs.Handled = ProcessDefaultButton(AcceptButtonName, keyEventArgs.Key);
                    break;
                case Key.Escape:
                    keyEventArgs.Handled = ProcessDefaultButton(CancelButtonName, keyEventArgs.Key);
                    break;
            }
        }

        /// <summary>
        /// Вызывает нужный обработчик для кнопки по-умолчанию, если переданное имя не равно нулю. В противном случае вызывается контент контрола для  поиска кнопки по-умолчанию
        /// </summary>
        private bool ProcessDefaultButton(string buttonName, Key key)
        {
            // The focused element's binding is validated first, but only when it is a
            // jValidationBinding; when nothing has focus or the binding is of another type, this
            // step is skipped.
            var focused =SLWPFSelector.GetFocusedElement(this);
            if (focused != null)
            {
                var valBinding = GetjBinding(focused) as jValidationBinding;
                if (valBinding != null)
                    valBinding.Validate();
            }

            // When a name is set, only its presence counts: the virtual handler runs and true is
            // returned even if that button is hidden or disabled. The caller passes the accept
            // name for Enter and the cancel name for Escape, so the key always matches the name.
            if (!string.IsNullOrEmpty(buttonName))
            {
                switch (key)
                {
                    case Key.Enter:
                        AcceptButtonClicked();
                        break;
                    case Key.Escape:
                        CancelButtonClicked();
                        break;
                }
                return true;
            }


            // Fallback for dialogs with no named button: the container's standard okCancel buttons
            // decide instead.
            if (this is DialogControl)
            {
                var diag = (DialogControl)this;
                // Only the Enter branch depends on IsStandartOkCancelEnabled, and the base
                // DialogControl throws for it unless a subclass overrides it. For OK, the button
                // must be visible and enabled, must accept focus, and the control must be valid;
                // if any check fails, false is returned.
                if (diag.IsStandartOkCancelEnabled)
                    if (key == Key.Enter && diag.IsOkVisible && ParentApplicationContainer.okCancel.OkIsEnabled)
                    {
                        if (ParentApplicationContainer.okCancel.okButton.Focus())
                            if (IsValid)
                            {
                                diag.OkClicked();
                                return true;
                            }
                    }

                // Escape is not gated by IsStandartOkCancelEnabled. It needs AllowCancel, and the
                // cancel button must accept focus.
                if (key == Key.Escape && diag.AllowCancel)
                {
                    if (ParentApplicationContainer.okCancel.cancelButton.Focus())
                    {
                        diag.CancelClicked();
                        return true;
                    }
                }
            }
            // Reached for non-dialog controls with no named button, or when a dialog check failed.
            return false;
        }

        /// <summary>
        /// Вызывается при нажатии Enter, если задана кнопка по-умолчанию
        /// </summary>
        protected virtual void AcceptButtonClicked()
        {
        }
        /// <summary>
        /// Вызывается при нажатии Esc, если задана кнопка по-умолчанию
        /// </summary>
        protected virtual void CancelButtonClicked()
        {
        }

        /// <summary>
        /// Write-once, as enforced by the AcceptButtonName setter.
        /// </summary>
        private string _acceptButtonName;

        /// <summary>
        /// Задаёт имя кнопки, которая будет нажата при нажатии на Enter в контексте контрола. Неопределенное поведение в случае нескольких обработчиков
        /// </summary>
        public string AcceptButtonName
        {
            get
            {
                return _acceptButtonName;
            }
            set
            {
                // The guard checks the stored value, not the new one. Setting null or an empty
                // string leaves the property settable, but null then "okBtn" then "okBtn" again
                // throws on the third set, even though the value is the same.
                if (!string.IsNullOrEmpty(_acceptButtonName))
                    throw new InvalidOperationException("Кнопка по-умолчанию может быть задана только один раз");
                _acceptButtonName = value;
            }
        }


        private string _cancelButtonName;

        /// <summary>
        /// Задаёт имя кнопки, которая будет нажата при нажатии на Esc в контексте контрола. Неопределенное поведение в случае нескольких обработчиков.
        /// </summary>
        public string CancelButtonName
        {
            get
            {
                return _cancelButtonName;
            }
            set
            {
                if (!string.IsNullOrEmpty(_cancelButtonName))
                    throw new InvalidOperationException("Кнопка по-умолчанию может быть задана только один раз");
                _cancelButtonName = value;
            }
        }

        /// <summary>
        /// Runs on every Loaded event. An empty name means that key falls back to the dialog
        /// handling in ProcessDefaultButton.
        /// </summary>
        private void InitDefaultButtons()
        {
            if (!string.IsNullOrEmpty(AcceptButtonName))
            {
                InitClickAccept();
            }
            if (!string.IsNullOrEmpty(CancelButtonName))
            {
                InitClickCancel();
            }
        }


        /// <summary>
        /// Инициализирует обработчик нажатия на Esc, если задано имя кнопки по-умолчанию при отмене диалога
        /// </summary>
        private void InitClickCancel()
        {
            // FindName returns null when the name is not found, which the check below handles; an
            // element of another type under that name makes the cast throw InvalidCastException.
            var cancelButton = (ButtonBase)FindName(CancelButtonName);
            if (cancelButton != null)
                if (cancelButton.Visibility == Visibility.Visible && cancelButton.IsEnabled)
                {
                    // Unsubscribing before subscribing keeps exactly one handler on the button,
                    // however many Loaded events occur.
                    cancelButton.Click -= DefaultCancelButton_Click;
                    cancelButton.Click += DefaultCancelButton_Click;
                }

        }

        /// <summary>
        /// A click on the named cancel button and the Escape key both reach the same virtual
        /// CancelButtonClicked.
        /// </summary>
        private void DefaultCancelButton_Click(object sender, RoutedEventArgs args)
        {
            CancelButtonClicked();
        }

        /// <summary>
        /// Инициализирует обработчик нажатия на Enter, если задано имя кнопки по-умолчанию при успешной работе диалога
        /// </summary>
        private void InitClickAccept()
        {
            var acceptButton = (ButtonBase)FindName(AcceptButtonName);
            if (acceptButton != null)
                if (acceptButton.Visibility == Visibility.Visible && acceptButton.IsEnabled)
                {
                    acceptButton.Click -= DefaultAcceptButton_Click;
                    acceptButton.Click += DefaultAcceptButton_Click;
                }

        }

        private void DefaultAcceptButton_Click(object sender, RoutedEventArgs args)
        {
            AcceptButtonClicked();
        }


        /// <summary>
        /// Выполняет заданный метод в потоке, отличном от потока пользовательского интерфейса
        /// </summary>
        public void DoWork(MutliWorkEventHandler doWorkEventHandler, RunWorkerCompletedEventHandler runWorkerCompletedEventHandler, params object[] initialData)
        {
            // A null splash means no splash screen is shown.
            DoWork(null, doWorkEventHandler, runWorkerCompletedEventHandler, initialData);
        }

        /// <summary>
        /// Выполняет заданный метод в потоке, отличном от потока пользовательского интерфейса
        /// </summary>
        public void DoWork(string splashContent, MutliWorkEventHandler doWorkEventHandler, RunWorkerCompletedEventHandler runWorkerCompletedEventHandler, params object[] initialData)
        {
            // The cast to object picks the general overload, not this string one, so the call does
            // not recurse.
            DoWork((object) splashContent, doWorkEventHandler, runWorkerCompletedEventHandler, initialData);
        }

        /// <summary>
        /// Выполняет заданный метод в потоке, отличном от потока пользовательского интерфейса
        /// </summary>
        public void DoWork(object splashContent, MutliWorkEventHandler doWorkEventHandler, RunWorkerCompletedEventHandler runWorkerCompletedEventHandler, params object[] initialData)
        {

            // withScreen is true when splashContent is null, that is, when no splash is shown; the
            // log line prints its negation.
            var withScreen = splashContent == null;
            Debug.WriteLine("Вызван DoWork {0} Скрин:{1}", splashContent, !withScreen);
            var worker = GetSuperWorker();
            // Once the control has been unloaded, neither the work nor the completion handler
            // runs, and the caller gets no signal of this.
            if (isUnloaded)
            {
                Debug.WriteLine("Окно уже было закрыто и задача не будет запущена");
                return;
            }
            if (!withScreen)
            {
                Debug.WriteLine("Показываем SplashScreen");
                // The splash is shown before the task starts or is queued, so a queued task also
                // shows it while it waits.
                ShowSplashScreen(splashContent);
            }


            // The worker runs one task at a time, and later requests wait in OperationQueue. Tasks
            // from all controls under the same container share this one queue.
            if (!worker._worker.IsBusy)
            {
                Debug.WriteLine("_worker свободен, вызываем задачу");
                var newParams = new WorkerParams(initialData, doWorkEventHandler, runWorkerCompletedEventHandler, splashContent, withScreen);
                Debug.WriteLine("Вызываем выполнение задачи");

                worker._worker.RunWorkerAsync( newParams);
            }
            else
            {
                Debug.WriteLine("_worker был занят, помещаем задачу в очередь, в ней было {0} задач", worker.OperationQueue.Count);
                // The queued item carries this control instead of the withScreen flag that
                // WorkerParams gets.
                worker.OperationQueue.Enqueue( new BackgroundWorkerParams(initialData, doWorkEventHandler, runWorkerCompletedEventHandler, splashContent, this));
            }
        }

        /// <summary>
        /// Получает SuperWorker для выполнения задач в контексте приложения или контента
        /// </summary>
        protected SuperWorker GetSuperWorker()
        {
            // The content container's worker is used when there is one; otherwise the application
            // container's worker is used.
            return ParentContentContainer != null ? ParentContentContainer._superWorker : ParentApplicationContainer._superWorker;
        }


        /// <summary>
        /// Вызывает RIA-метод в другом потоке, выполняя действие после завершения, которое не проверяет результат операции
        /// </summary>
        public void DoWorkOnVoidOperation<TDomainService>(string screenText,  Func<TDomainService, InvokeOperation> operation, Action<bool> onCompleted, 
            TDomainService domanService=default(TDomainService)) where TDomainService : DomainContext, new()
        {
            
            // default(TDomainService) is null for this DomainContext-constrained type, so a new
            // context is created when the caller passes none.
            if (domanService == null) domanService = new TDomainService();
            var completed = false;
            // The RIA call is made now, on the calling thread, before DoWork runs its unloaded
            // check. An unloaded control therefore still sends the request.
            var operationDelegate = operation(domanService);
            

            // The background body polls every 200 ms until Completed has set the flag. An
            // operation that finishes at 450 ms is seen at the 600 ms wake-up.
            DoWork(screenText, (o, eventArgs) =>
                                   {
                                       while (!completed)
                                       {
                                           Thread.Sleep(200);
                                       }

                                       // The first validation error becomes an
                                       // InvalidOperationException carrying its ToString text;
                                       // otherwise the operation's own Error is thrown. Either way
                                       // it reaches the completion handler as
                                       // completedEventArgs.Error.
                                       if (operationDelegate.HasError)
                                       {
                                           var validationErrors = operationDelegate.ValidationErrors.FirstOrDefault();
                                           if (validationErrors != null)
                                           {
                                               throw new InvalidOperationException(validationErrors.ToString());
                                           }
                                           throw operationDelegate.Error;
                                       }
                                       // onCompleted gets only Error != null, so its bool is true
                                       // on failure and false on success; the Result value is not
                                       // passed on.
                                       eventArgs.Result = operationDelegate.Value;

                                   }, (sender, completedEventArgs) => onCompleted.Invoke(completedEventArgs.Error != null));


            // Marks the error as handled so the RIA framework does not raise it as unhandled, and
            // sets the flag last, so the worker reads the outcome only afterwards.
            operationDelegate.Completed += (sender, args) =>
                                               {
                                                   if (operationDelegate.HasError)
                                                   {
                                                       //Prevent bubbling error
                                                       operationDelegate.MarkErrorAsHandled();
                                                   }
                                                   completed = true;
                                               };
        }


        /// <summary>
        /// Вызывает RIA-метод в другом потоке, выполняя заданное действие после завершения
        /// </summary>
        public void DoWorkOnOperation<TDomainService, TResult>(string screenText, Func<TDomainService, InvokeOperation<TResult>> operation, Action<bool, TResult> onCompleted,
            TDomainService domanService = default(TDomainService)) where TDomainService : DomainContext, new()
        {
            if (domanService == null) domanService = new TDomainService();
            var completed = false;
            // Same flow as DoWorkOnVoidOperation; the only difference is that the typed Value is
            // passed to onCompleted.
            var operationDelegate = operation(domanService);
            
            DoWork(screenText, (o, eventArgs) =>
                                   {
                                       while (!completed)
                                       {
                                           Thread.Sleep(200);
                                       }

                                       if (operationDelegate.HasError)
                                       {
                                           var validationErrors = operationDelegate.ValidationErrors.FirstOrDefault();
                                           if (validationErrors != null)
                                           {
                                               throw new InvalidOperationException(validationErrors.ToString());
                                           }
                                           throw operationDelegate.Error;
                                       }
                                       // On failure onCompleted receives (true, default(TResult));
                                       // on success it receives (false, the Value cast back from
                                       // Result).
                                       eventArgs.Result = operationDelegate.Value;

                                   }, (sender1, completedEventArgs) => onCompleted.Invoke(completedEventArgs.Error != null, completedEventArgs.Error != null ? default(TResult) : (TResult)completedEventArgs.Result));


            operationDelegate.Completed += (sender, args) =>
                                               {
                                                   if (operationDelegate.HasError)
                                                   {
                                                       //Prevent bubbling error
                                                       operationDelegate.MarkErrorAsHandled();
                                                   }
                                                   completed = true;
                                               };
        }


        /// <summary>
        /// Вызывает запрос к домену для получения сущностей в другом потоке, выполняя заданное действие после завершения
        /// </summary>
        public void DoWorkOnQuery<TDomainService, TResult>(string screenText, Func<TDomainService, EntityQuery<TResult>> query, Action<bool, IEnumerable<TResult>> 
            onCompleted, TDomainService domainService=default(TDomainService)) where TDomainService : DomainContext, new() where TResult : Entity
        {
            if (domainService == null)
                domainService=new TDomainService();
            var completed = false;
            var q = query(domainService);

            // Load starts on the calling thread at once, like the invoke calls in the methods
            // above.
            var loadOperation = domainService.Load(q);

            DoWork(screenText, (o, eventArgs) =>
                                   {
                                       while (!completed)
                                       {
                                           Thread.Sleep(200);
                                       }

                                       if (loadOperation.HasError)
                                       {
                                           // Here the error is also marked as handled on the
                                           // worker side, before it is rethrown.
                                           loadOperation.MarkErrorAsHandled();
                                           if (loadOperation.ValidationErrors.Any())
                                           {
                                               var validationErrors = loadOperation.ValidationErrors.FirstOrDefault();
                                               if (validationErrors != null) 
                                               {
                                                   throw new InvalidOperationException(validationErrors.ToString());
                                               }
                                               
                                           }
                                           throw loadOperation.Error;
                                       }
                                       // On failure onCompleted gets a null collection, not an
                                       // empty one, so callers must check the bool first.
                                       eventArgs.Result = loadOperation.Entities;
                                   }, (sender1, completedEventArgs) => onCompleted.Invoke(completedEventArgs.Error != null, completedEventArgs.Error != null ? null : (IEnumerable<TResult>)completedEventArgs.Result));


            // Same role as the Completed handlers above: it suppresses the error and releases the
            // polling loop.
            loadOperation.Completed += (sender, args) =>
                                           {
                                               if (loadOperation.HasError)
                                               {
                                                   //Prevent bubbling error
                                                   loadOperation.MarkErrorAsHandled();

                                               }
                                               
                                               completed = true;
                                           };
        }

        /// <summary>
        /// Вызывает запрос к домену для получения одной из сущностей в другом потоке, выполняя заданное действие после завершения
        /// </summary>
        public void DoWorkOnSingle<TDomainService, TResult>(string screenText, Func<TDomainService, EntityQuery<TResult>> query, Action<bool, TResult> onCompleted, 
            TDomainService domainService = default(TDomainService)) where TDomainService : DomainContext, new() where TResult : Entity
        {
            // Zero entities or more than one are reported as a failure, with no entity.
            DoWorkOnQuery(screenText, query, (b, results) => onCompleted.Invoke(b || results.Count() != 1, !b && results.Count() == 1 ? results.Single() : default(TResult)),domainService);
        }
    }
}

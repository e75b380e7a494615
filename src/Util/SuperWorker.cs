using System;
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceModel;
using System.ServiceModel.DomainServices.Client;
using System.Threading;
using System.Windows;
using solbeBex.Client.Presentation;
using solbeBex.Client.Presentation.ApplicationContainer;
using solbeBex.Client.Presentation.BaseControl;
using solbeBex.Client.Presentation.BaseControl.DialogMessage;
using solbeBex.Client.Presentation.jBinding;
using System.Collections.Generic;

namespace solbeBex.Client.Presentation.Util
{
    /// <summary>
    /// Этот класс используется DataControl для выполнения долгих операций в фоновом потоке.
    /// 
    /// Работа с ним происходит в два этапа. Выполняется заранее подготовленный метод DoWorkEventHandler, 
    /// а по его завершении вызывается заранее же установленный метод RunWorkerCompletedEventHandler.
    /// 
    /// Обратите внимание: в DoWorkEventHandler все операции выполняются в фоновом потоке,
    /// а в RunWorkerCompletedEventHandler выполняется синхронизация с потоком GUI, чтобы
    /// была возможность изменить интерфейс или старт нового фонового процесса.
    /// </summary>
    public class SuperWorker
    {
        /// <summary>
        /// Reached from both the background and UI handlers; set only in the constructor, either
        /// directly or from the control's parent container.
        /// </summary>
        internal ApplicationContainer.ApplicationContainer _applicationContainer;
        private readonly DataControl _baseControl;
        /// <summary>
        /// No progress and no cancellation, so the completed handler always sees Cancelled as
        /// whatever the worker reports, never a user cancel.
        /// </summary>
        internal readonly BackgroundWorker _worker = new BackgroundWorker()
                                                         {
                                                             WorkerReportsProgress = false,
                                                             WorkerSupportsCancellation = false
                                                         }; //фоновый процесс

        #region Конструкторы

        /// <summary>
        /// Accepts either an ApplicationContainer or a BaseControl that is also a DataControl; any
        /// other type fails the cast with InvalidCastException, and null throws
        /// InvalidOperationException.
        /// </summary>
        public SuperWorker(object control)
        {
            if (control != null)
            {
                if (control is ApplicationContainer.ApplicationContainer)
                    _applicationContainer = (ApplicationContainer.ApplicationContainer) control;
                else
                {
                    // When built from a container, _baseControl stays null, which later forbids
                    // queued operations and passes null as the ErrorBox owner.
                    _applicationContainer = ((BaseControl.BaseControl) control).ParentApplicationContainer;
                    _baseControl = (DataControl) control;
                }
            }
            else
            {
                throw new InvalidOperationException("Необходимо передать BaseControl");
            }

            _worker.DoWork += BackgroundWorker_DoWork;
            _worker.RunWorkerCompleted += BackgroundWorker_RunWorkerCompleted;
        }

        #endregion

        #region Явные методы

        #region Обработчики
        /// <summary>
        /// Этот метод непосредственно выполняется фоновым потоком.
        /// Он должен содержать только "тяжелые вычисления", которые
        /// не должны замедлять работу программы.
        /// 
        /// Обратите внимание: здесь нельзя оперировать объектами, связанными с
        /// главным потоком, WPF, Silverlight. Вместо этого всегда используется
        /// BeginInvoke. 
        /// 
        /// Пример того, как использовать BeginInvoke: 
        /// textBlock1.Dispatcher.BeginInvoke((System.Threading.ThreadStart)(() => textBlock1.Text = ""));
        /// где textBlock1 это имя элемента управления WPF
        /// </summary>
        /// <param name="sender">процесс</param>
        /// <param name="e">Параметры операции. В том числе здесь содержаться данные,
        /// которые передаются из GUI потока в фоновый</param>
        private void BackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            Debug.WriteLine("_worker вызвал метод выполнения");
            // The argument must be a WorkerParams whose Data is an object array, otherwise the
            // cast throws here on the background thread.
            var par = (e.Argument as WorkerParams);

            var args = new MultiDoWorkEventArgs((object[]) par.Data);

            Exception exception = null;
            // Exceptions are caught here rather than left to BackgroundWorker so they travel
            // inside the result and go through LookAtException on the UI thread.
            try
            {
                if (par.DoWorkEventHandler != null)
                    par.DoWorkEventHandler(sender, args);
            }
            catch (Exception ex)
            {
                exception = ex;
            }
            // The result is repackaged with the same completion handler and splash flag, so the
            // UI-thread step needs nothing from the original params.
            e.Result = new WorkerParams(args.Result,
                                      null,
                                      par.RunWorkerCompletedEventHandler, null,par.dontShowSplash)
                         {
                             ServerException = exception
                         };
        }

        /// <summary>
        /// Этот метод запускается в GUI потоке. 
        /// Например, здесь можно обработать результаты 
        /// фоновой операции.
        /// </summary>
        /// <param name="sender">процесс</param>
        /// <param name="e">Параметры операции. В том числе здесь содержаться данные,
        /// которые передаются из фонового потока в GUI поток</param>
        private void BackgroundWorker_RunWorkerCompleted(object sender,
                                                         RunWorkerCompletedEventArgs e)
        {
            Debug.WriteLine("_worker завершил какую-то задачу");
            var par = e.Result as WorkerParams;
            Exception ex = par.ServerException;

            // Parameter1 holds the raw exception; LookAtException fills Parameter2 with the
            // message-only exception that is shown and passed on.
            var arg = new GenericEventArgs2<Exception, Exception>(ex, null);

            // This can rethrow the raw exception on the UI thread when no handler, error code or
            // cookie message applies; the completion handler and queue are then skipped.
            LookAtException(arg);
            var serverException = arg.Parameter2;
            if (serverException != null)
                new ErrorBox(serverException.Message)
                    .ShowDialog((DataSelectedEventHandler)null, _baseControl);

            Debug.WriteLine("_worker вызывает метод завершения задачи");
           
                // The completion handler runs even after an error and receives the translated
                // exception, so handlers check Error before using Result.
                if (par.RunWorkerCompletedEventHandler != null)
                    par.RunWorkerCompletedEventHandler(sender,
                                                       new RunWorkerCompletedEventArgs(par.Data,
                                                                                       serverException,
                                                                                       e.Cancelled));
                
            

           Debug.WriteLine("_worker задача полностью завершена");
            // Queued operations start only after the current completion handler has run, so one
            // worker processes them strictly one at a time.
            if (OperationQueue.Count > 0)
            {
                Debug.WriteLine("в очереди есть еще задания {0}, поэтому вызываем следующее", OperationQueue.Count);
                var next = OperationQueue.Dequeue();
                // The splash stays up between chained operations if the next one has splash
                // content; otherwise it is hidden before starting.
                bool necessaryShowSplash = next.SplashContent != null;
                if (!necessaryShowSplash)
                {
                    Debug.WriteLine(" новая задача не потребует сплэш скрин, поэтому закрываем её");
                    _applicationContainer.HideSplashScreen();
                }
                // Queued work needs a DataControl to restart through; a worker built on a
                // container throws instead.
                if (_baseControl!=null)
                    _baseControl.DoWork(next.SplashContent, next.DoWorkEventHandler, next.RunWorkerCompletedEventHandler, (object[]) next.InitialData);
                else 
                {
                    throw new NotImplementedException("DoWorkByDialog не поддерживает очереди заданий. Вызывайте DoWorkByDialog только по завершению предыдущего");
                }
            }
            else
            {
                Debug.WriteLine("Задач в очереди больше не было - завершаемся");
                // With dontShowSplash set the splash is left open for the caller to close.
                if (!par.dontShowSplash)
                {
                    Debug.WriteLine("закрываем SplashScreen");
                    _applicationContainer.HideSplashScreen();
                }
            }
        }

        #endregion

        /// <summary>
        /// Operations that arrive while the worker is busy wait here and are started in FIFO order
        /// from the completion handler.
        /// </summary>
        public Queue<BackgroundWorkerParams> OperationQueue = new Queue<BackgroundWorkerParams>();

        /// <summary>
        /// Static, so one subscriber handles background errors for every SuperWorker; it sets
        /// Parameter2 to decide what the user sees.
        /// </summary>
        public static event EventHandler<GenericEventArgs2<Exception, Exception>> ExceptionByDoWork;

        public static void InvokeExceptionByDoWork(GenericEventArgs2<Exception, Exception> e)
        {
            var handler = ExceptionByDoWork;
            if (handler != null) handler(null, e);
        }

        //сначала попытается использовать ивен ExceptionByDoWork
        //потом преобразовать ошибку в сообщение
        //иначе кидает исключение, себе оставляет только сообщение
        private void LookAtException(GenericEventArgs2<Exception, Exception> exArg)
        {
            // Null means the operation succeeded and Parameter2 stays null.
            Exception exception = exArg.Parameter1;
            if (exception != null) 
            {
                // A subscribed handler fully replaces the built-in translation below.
                if (ExceptionByDoWork != null)
                {
                    InvokeExceptionByDoWork(exArg);
                }
                else
                {
                    if (exception is DomainException)
                    {
                        var de = (DomainException) exception;
                        // Code 5243 marks a DomainException whose message is meant for the user
                        // and is shown as is.
                        if (de.ErrorCode == 5243) //error string
                        {
                            //заменяем исключение
                            exArg.Parameter2 = new Exception(de.Message);
                            return;
                        }
                    }
                    // Otherwise the error message comes from a cookie; with no such message the
                    // original exception is rethrown.
                    var s = SLHelper.GetCookieError();
                    if (s==null) throw exception;
                    exArg.Parameter2 = new Exception(s);
                }
            }
        }

        #endregion
    }
}

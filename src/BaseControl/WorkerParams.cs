using System.ComponentModel;
using solbeBex.Client.Presentation.BaseControl;
using solbeBex.Client.Presentation.Util;
using System;

namespace solbeBex.Client.Presentation.BaseControl {
    /// <summary>
    /// Конструктор создаёт параметры для выполнения операции в фоновом потоке DoWork
    /// Параметры для DataControl
    /// </summary>
    public class WorkerParams {
        /// <summary>
        /// Данные, переданные из UI потока в фоновый
        /// </summary>
        private readonly object _data;

        /// <summary>
        /// Метод, выполняющийся в фоновом потоке
        /// </summary>
        private readonly MutliWorkEventHandler _doWorkEventHandler;

        /// <summary>
        /// Нуждается ли операция splash скрине, великолепном экране, на котором указано, что выполняется синхронизация
        /// </summary>
        private readonly object _splashContent;
        /// <summary>
        /// Public field, copied into the result params so the completion step knows whether to hide
        /// the splash.
        /// </summary>
        public readonly bool dontShowSplash;
        /// <summary>
        /// Метод, вызываемый при завершении фоновой операции, создан как свойство только для чтения,
        /// чтобы случайно не сменить или затереть его.
        /// </summary>
        private readonly RunWorkerCompletedEventHandler _runWorkerCompletedEventHandler;
        /// <summary>
        /// Written by the background handler and read on the UI thread after the worker completes.
        /// </summary>
        private Exception serverException;

        /// <summary>
        /// Параметры метода
        /// </summary>
        /// <param name="data">Данные, переданные в фоновый метод DoWorkEventArgs</param>
        /// <param name="doWorkEventHandler">Метод, выполняющийся в фоновом потоке</param>
        /// <param name="runWorkerCompletedEventHandler">Метод, выполняющийся в GUI потоке, согласно API
        /// Это, является, анти-паттерном.</param>
        /// <param name="splashcontent">Если чем-то заполнить, то Splash скрин появится.</param>
        /// <param name="dontShowSplash">Если true, то Splash скрин не закрывается по завершении</param>
        public WorkerParams(object data,
                            MutliWorkEventHandler doWorkEventHandler,
                            RunWorkerCompletedEventHandler runWorkerCompletedEventHandler,
                            object splashcontent, bool dontShowSplash) {
            // Kept as an object; SuperWorker expects an object array here when starting an
            // operation.
            _data = data;
            // A null handler simply leaves the field null, which the completion step tolerates.
            if (runWorkerCompletedEventHandler != null)
                _runWorkerCompletedEventHandler = runWorkerCompletedEventHandler;
                


            _doWorkEventHandler = doWorkEventHandler;
            _splashContent = splashcontent;
            this.dontShowSplash = dontShowSplash;
        }


        /// <summary>
        /// Нуждается ли операция splash скрине, великолепном экране, на котором указано, что выполняется синхронизация
        /// </summary>
        public object SplashContent {
            get { return _splashContent; }
        }

        /// <summary>
        /// Метод, вызываемый при завершении фоновой операции, создан как свойство только для чтения,
        /// чтобы случайно не сменить или затереть его.
        /// </summary>
        public RunWorkerCompletedEventHandler RunWorkerCompletedEventHandler {
            get { return _runWorkerCompletedEventHandler; }
        }

        /// <summary>
        /// Метод, выполняющийся в фоновом потоке
        /// </summary>
        public MutliWorkEventHandler DoWorkEventHandler {
            get { return _doWorkEventHandler; }
        }

        /// <summary>
        /// Данные, переданные из UI потока в фоновый
        /// </summary>
        public object Data {
            get { return _data; }
        }

        /// <summary>
        /// Carries the exception caught in the background handler; null means success.
        /// </summary>
        public Exception ServerException {
            get { return serverException; }
            set { serverException = value; }
        }
    }
}

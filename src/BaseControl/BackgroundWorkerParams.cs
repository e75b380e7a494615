/*
 * Bundles what a background run needs: the initial data, the handler that does the work, the
 * handler called on completion, the content for a splash and the DataControl involved.
 */
using System.ComponentModel;
using System.Windows;

namespace solbeBex.Client.Presentation.BaseControl {
    public class BackgroundWorkerParams {
        public object InitialData;
        public MutliWorkEventHandler DoWorkEventHandler;
        public RunWorkerCompletedEventHandler RunWorkerCompletedEventHandler;
        /// <summary>
        /// The splash content and the DataControl are set once in the constructor and read through
        /// getters, while the other three fields stay public and writable.
        /// </summary>
        private readonly object _splashContent;
        private readonly DataControl _dataControl;

        public BackgroundWorkerParams(object initialData, MutliWorkEventHandler doWorkEventHandler, RunWorkerCompletedEventHandler runWorkerCompletedEventHandler, object splashContent, DataControl dataControl) {
            InitialData = initialData;
            DoWorkEventHandler = doWorkEventHandler;
            RunWorkerCompletedEventHandler = runWorkerCompletedEventHandler;
            _splashContent = splashContent;
            _dataControl = dataControl;
        }

        public DataControl DataControl {
            get { return _dataControl; }
        }

        public object SplashContent {
            get { return _splashContent; }
        }
    }
}

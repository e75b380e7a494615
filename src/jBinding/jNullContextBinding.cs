/*
 * Validation binding that never writes to its data context or listens to it. On ToData it only
 * runs the group update and then error processing, and its data-error, setter and
 * setter-validation exception notifications are switched off.
 */
using System.ComponentModel;
using System.Windows.Markup;

namespace solbeBex.Client.Presentation.jBinding {
    /// <summary>
    /// XAML child elements of this binding go to ValidationRules.
    /// </summary>
    [ContentProperty("ValidationRules")]
    public class jNullContextBinding : jValidationBinding {
        public jNullContextBinding(string elementPropertyPath)
            : this(elementPropertyPath, null) {
        }

        /// <summary>
        /// The parameterless form uses empty strings for both paths, whereas the one-path form
        /// passes null for the data context path.
        /// </summary>
        public jNullContextBinding()
            : this(string.Empty, string.Empty) {
        }

        public jNullContextBinding(string elementPropertyPath, string dataContextPropertyPath)
            : base(elementPropertyPath, dataContextPropertyPath) {
            NotifyOnIDataErrorException = false;

            NotifyOnSetterException = false;

            NotifyOnSetterValidationException = false;
        }

        internal override void ToData() {
            ProcessGroupUpdate();

            ProcessErrors();
        }

        protected override void SetValueToData(object convertedValue) {
        }

        protected override void CurrentDataContextChanged(object oldDataContext) {
        }

        protected override void dataContext_PropertyChanged(object sender, PropertyChangedEventArgs e) {
        }

        internal override void FromData() {
        }
    }
}

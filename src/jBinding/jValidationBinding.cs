/*
 * Binding that writes an element's value back to its data context and decides which validation
 * message the element shows. ToData converts the element value, writes it through SetValueToData,
 * raises ToDataProcessed and refreshes group bindings, recording a conversion or setter failure in
 * _lastError. ProcessErrors merges that recorded error with IDataError checks and ValidationRules
 * into _firstError. SetFirstError publishes a change through FirstErrorChanged and
 * PropertyChanged, and when ShowError is set ShowUIError recolours an ErrorBorder or the control's
 * template border, keeping the original brush in a static per-element cache. Context changes,
 * context property changes, FromData, Bind and Unbind re-run ProcessErrors.
 */
using System;
using System.Windows;
using System.Linq;
using solbeBex.Client.Utility;
using solbeBex.Utility.Extensions;
using System.Collections.Generic;
using System.Windows.Media;
using solbeBex.Client.Presentation.jBinding.BaseValidationRules;
using System.ComponentModel;
using System.Windows.Markup;
using solbeBex.Client.Presentation.Common;
using solbeBex.Client.Presentation.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Controls;

namespace solbeBex.Client.Presentation.jBinding
{
    [ContentProperty("ValidationRules")]
    public class jValidationBinding : jReadOnlyBinding, INotifyPropertyChanged
    {
        /// <summary>
        /// Marks a SomethingInvalidException raised by a failed ConvertBack or cast in
        /// GetConvertedValueForSource; ToData turns only this code into an error on the control and
        /// treats any other code as an unavailable element.
        /// </summary>
        private const int FormatErrorCode = 231;

        /// <summary>
        /// Error recorded by the last source update or set through FirstError; ProcessErrors throws
        /// it at once when it is an Error and keeps it as a candidate when it is a Warning.
        /// </summary>
        protected jValidationException _lastError;
        /// <summary>
        /// Result of the last ProcessErrors run as published by SetFirstError; it can differ from
        /// _lastError when IDataError or a rule yields a higher-priority error.
        /// </summary>
        protected jValidationException _firstError;

        public jValidationBinding()
            : this(string.Empty, string.Empty)
        { }

        public jValidationBinding(string elementPropertyPath)
            : this(elementPropertyPath, string.Empty)
        { }

        public jValidationBinding(string elementPropertyPath, string dataContextPropertyPath)
            : base(elementPropertyPath, dataContextPropertyPath)
        {
            ValidationRules = new List<jValidationRule>(2);
            // Defaults: validation exceptions from the setter are shown on this control, other
            // setter exceptions are rethrown unless they are FormatException, IDataError checks
            // run, and errors are drawn with a red or warnings with an orange border.
            NotifyOnSetterValidationException = true;
            NotifyOnSetterException = false;
            NotifyOnIDataErrorException = true;
            ShowError = true;
            ErrorBorderBrush = new SolidColorBrush(Colors.Red);
            WarningBorderBrush = new SolidColorBrush(Colors.Orange);
        }

        #region Static properties and fields

        /// <summary>
        /// Original border brush of each element currently drawn with an error or warning brush,
        /// keyed by the element so it can be restored when the error clears; being static, it is
        /// shared by every binding instance.
        /// </summary>
        public static Dictionary<UIElement, Brush> borderBrushCash = new Dictionary<UIElement, Brush>();

        public static readonly Dictionary<JBindingBase, FrameworkElement> BindControls = new Dictionary<JBindingBase, FrameworkElement>();

        #endregion

        #region Properties
        public bool NotifyOnSetterValidationException { get; set; }
        public bool NotifyOnSetterException { get; set; }
        public bool NotifyOnIDataErrorException { get; set; }
        public bool NotifyWhenInvisible { get; set; }
        public bool ShowError { get; set; }
        public bool UpdateGroupOnToData { get; set; }
        public List<jValidationRule> ValidationRules { get; set; }
        public Brush ErrorBorderBrush { get; set; }
        public Brush WarningBorderBrush { get; set; }
        #endregion

        #region Event Handling
        /// <summary>
        /// Устанавливает значение для источника данных
        /// /// !!! ПЕР-ИСКЛЮЧЕНИЕ: генерит jValidationException в случае неверных данных 
        /// </summary>
        /// <param name="val">Значение для установки</param>
        protected void SetSourceValueUpdate(object val)
        {
            // Listeners run first, then group bindings refresh; when called from ToData an
            // exception from either is wrapped there, unwrapped by its outer catch and rethrown.
            InvokeTargetValueChanged(val);
            ProcessGroupUpdate();
        }

        protected void ProcessGroupUpdate()
        {
            if (BaseControl != null)
            {
                // Bindings registered in BaseControl for this BindingGroup. With
                // UpdateGroupOnToData every one of them, this one included, updates its target;
                // independently, each other read-only binding whose UpdateGroupMode is
                // UpdateTargetWhenGroupToData or Both updates too, so such a binding can update
                // twice.
                var grpChildren = BaseControl.GetjBindingByParentIsThisAndBindingGroup(BindingGroup).ToArray();
                if (UpdateGroupOnToData)
                    foreach (var b in grpChildren)
                    {
                        b.UpdateTarget();
                    }
                var targetsChilds = grpChildren.Where(b => b is jReadOnlyBinding
                        && (((jReadOnlyBinding)b).UpdateGroupMode == GroupUpdateMode.UpdateTargetWhenGroupToData || ((jReadOnlyBinding)b).UpdateGroupMode == GroupUpdateMode.Both)).ToArray();
                foreach (var b in targetsChilds)
                {
                    if (b != this) b.UpdateTarget();
                }
            }
        }
        /// <summary>
        /// От таргета к источнику
        /// </summary>
        public event EventHandler<GenericEventArgs<object>> ToDataProcessed;
        /// <summary>
        /// От таргета к источнику
        /// </summary>
        public void InvokeTargetValueChanged(object val)
        {
            var tmp = ToDataProcessed;
            if (tmp != null) tmp(this, new GenericEventArgs<object>(val));
        }
        #endregion

        #region Binding
        /// <summary>
        /// Обновляет источник данных указанным значением из привязанного элемента
        /// </summary>
        internal override void ToData()
        {
            // There is nothing to write to without a data context; returning here also skips
            // ProcessErrors, so the shown error stays as it was.
            if (CurrentDataContext == null) return;
            try
            {
                object convertedValue;
                try
                {
                    convertedValue = GetConvertedValueForSource();
                }
                catch (SomethingInvalidException ex)
                {
                    // A conversion failure becomes an Error-type jValidationException handled by
                    // the outer catch below. Any other code means the element or its property is
                    // missing: the recorded error is cleared and the method returns without
                    // calling ProcessErrors.
                    if (ex.CustomData == FormatErrorCode)
                    {
                        throw new jValidationException(jValidationResultType.Error, "Неверное значение");
                    }
                    else
                    {
                        //Элемент недоступен. Значение не устанавливаем
                        _lastError = null;
                        return;
                    }
                }
                // The recorded error is cleared only after this write returns, so a failing setter
                // goes to the outer catch instead.
                SetValueToData(convertedValue);
                //Значение сконвертировано, сбрасываем ошибку вручную
                _lastError = null;
                try
                {
                    SetSourceValueUpdate(convertedValue);
                }
                catch (Exception ex)
                {
                    // Event and group-update failures are wrapped with a SomethingInvalidException
                    // inside, so the outer catch can tell them from conversion and setter failures
                    // and rethrow them instead of recording them.
                    throw new Exception("Exception occured during ToDataProcessed event. See inner exception", new SomethingInvalidException(ex));
                }
            }
            catch (Exception ex)
            {
                // When an inner exception exists only it is checked, so a failure that carries a
                // jValidationException as its inner exception is handled like a direct one.
                var exception = (ex.InnerException != null ? ex.InnerException as jValidationException
                    : ex as jValidationException);
                if (exception != null)
                {
                    // Если установлен флаг, то сразу же бросаем ошибку в этот контрол, 
                    // в противном случае учавствуем в ручном биндинге
                    if (NotifyOnSetterValidationException) _lastError = exception;
                    else throw;
                }
                else if (ex.InnerException is SomethingInvalidException)
                {
                    // Rethrows what the ToDataProcessed wrapper's SomethingInvalidException
                    // carries; ProcessErrors is not reached on this path.
                    throw ex.InnerException.InnerException;
                }
                else
                {
                    // With NotifyOnSetterException the message, taken from the inner exception
                    // when there is one, is recorded; otherwise a FormatException is recorded as
                    // an Error and anything else propagates to the caller.
                    if (NotifyOnSetterException) _lastError = new jValidationException(ex.InnerException != null ? ex.InnerException.Message : ex.Message);
                    else
                    {
                        if (ex is FormatException)
                        {
                            _lastError = new jValidationException(jValidationResultType.Error, "Входная строка имела неверный формат");
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }

            //Поскольку при изменении датаконтекста элемент не обновляется, проверяем ошибки, если
            //изменили для контрола кроме значения
            ProcessErrors();
        }

        protected virtual void SetValueToData(object convertedValue)
        {
            // Subclasses override this to change how the converted value reaches the source; here
            // it is written at Path through SetProperty.
            CurrentDataContext.SetProperty(Path, convertedValue);
        }

        private object GetConvertedValueForSource()
        {
            object convertedValue;
            // Read outside the try, so a missing element or property surfaces as
            // GetElementProperty's own SomethingInvalidException rather than the format error
            // code.
            object elementValue = GetElementProperty();

            // JustChangedValue holds a pending value, with EventArgs.Empty meaning none; it
            // replaces the element value once and is then reset. ProcessValidationRules also calls
            // this method, so validation consumes a pending value as well.
            if (JustChangedValue != EventArgs.Empty)
            {
                elementValue = JustChangedValue;
                JustChangedValue = EventArgs.Empty;
            }

            try
            {
                // Any converter, cast or conversion failure becomes the format error code, which
                // ToData reports as "invalid value".
                convertedValue = ConvertBack(elementValue);
                convertedValue = convertedValue.CastOrConvert(SourceType);
            }
            catch (Exception)
            {
                throw new SomethingInvalidException(FormatErrorCode);
            }
            return convertedValue;
        }

        public override void Kill()
        {
            base.Kill();
            // Only the recorded error is dropped; ProcessErrors is not re-run, so _firstError and
            // the border stay as they were.
            SetLastErrorNull();
        }
        #endregion

        #region Validation
        private void SetLastErrorNull()
        {
            _lastError = null;
        }

        /// <summary>
        /// Переопределенный метод для вызова валидации полей
        /// </summary>
        protected override void CurrentDataContextChanged(object oldDataContext)
        {
            // The base handler is not called; the only reaction to a new context is a fresh
            // ProcessErrors run against it.
            ProcessErrors();
        }

        protected override void dataContext_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.dataContext_PropertyChanged(sender, e);
            // Every property change on the context re-runs ProcessErrors, not only changes to
            // Path, so IDataError results that depend on other properties refresh too.
            ProcessErrors();
        }

        protected bool IsAnyInTreeCollapsed()
        {
            return IsCollapsed(UIElement);
        }

        protected bool IsCollapsed(FrameworkElement el)
        {
            var visualAncestorsAndSelf = el.GetVisualAncestorsAndSelf();
            // True when the element itself or any visual ancestor is Collapsed; only that value
            // counts.
            return visualAncestorsAndSelf.OfType<UIElement>().Any(element => element.Visibility == Visibility.Collapsed);
        }

        /// <summary>
        /// Обрабатывает ошибки и отображает
        /// </summary>
        protected void ProcessErrors()
        {
            if (UIElement != null)
            {
                // A collapsed element skips validation unless NotifyWhenInvisible is set and falls
                // through to SetFirstError(null), which clears what it showed.
                if (!IsAnyInTreeCollapsed() || NotifyWhenInvisible)
                {
                    // Precedence: the first Error found wins and ends the checks, in the order
                    // recorded error, IDataError, ValidationRules. Among warnings an IDataError
                    // warning replaces a recorded one, and a rule warning is used only when
                    // neither exists. Example: recorded Warning plus rule Error shows the rule
                    // Error; recorded Warning plus IDataError Warning shows the IDataError one.
                    jValidationException firstCaughtException = null;
                    try
                    {
                        var exceptionThrown = false;
                        if (_lastError != null)
                        {
                            switch (_lastError.Type)
                            {
                                case jValidationResultType.Warning:
                                    firstCaughtException = _lastError;
                                    break;
                                default:
                                    throw _lastError;
                            }
                        }

                        if (NotifyOnIDataErrorException)
                        {
                            var iDataContext = CurrentDataContext as IDataError;
                            if (iDataContext != null)
                            {
                                try
                                {
                                    // CheckError reports through a thrown jValidationException;
                                    // returning normally adds nothing.
                                    iDataContext.CheckError(Path);
                                }
                                catch (jValidationException ex)
                                {
                                    if (ex.Type == jValidationResultType.Error) throw;
                                    firstCaughtException = ex;
                                    exceptionThrown = true;
                                }
                            }
                        }

                        try
                        {
                            ProcessValidationRules();
                        }
                        catch (jValidationException ex)
                        {
                            if (ex.Type == jValidationResultType.Error) throw;
                            if (firstCaughtException == null && !exceptionThrown)
                                firstCaughtException = ex;
                        }

                        if (firstCaughtException != null)
                            throw firstCaughtException;
                    }
                    catch (jValidationException ex)
                    {
                        SetFirstError(ex);
                        return;
                    }
                }
            }

            // Reached with no element, with a collapsed element and NotifyWhenInvisible off, or
            // when every check passed.
            SetFirstError(null);
        }

        /// <summary>
        /// Выполняет проверки заданные ValidationRules
        /// </summary>
        protected void ProcessValidationRules()
        {
            // ValueFromTarget rules see the raw element value, AfterConvert rules the value
            // converted for the source. An Error is thrown at once; the first Warning from either
            // group is thrown after both groups finish.
            jValidationException firstException = null;
            object elementValue = null;
            var elementValueFound = true;
            try
            {
                elementValue = GetElementProperty();
            }
            catch (SomethingInvalidException)
            {
                // Without an element property the ValueFromTarget rules are skipped, but the
                // conversion below is still attempted.
                elementValueFound = false;
            }

            if (elementValueFound)
            {
                foreach (var rule in ValidationRules.Where(r => r.ValidationOrder == ValidationRuleOrder.ValueFromTarget).ToArray())
                {
                    try
                    {
                        rule.Validate(elementValue, CurrentDataContext);
                    }
                    catch (jValidationException vex)
                    {
                        if (vex.Type == jValidationResultType.Error) throw;
                        if (firstException == null) firstException = vex;
                    }
                }
            }

            object convertedValue;
            try
            {
                // If there is no element or conversion fails, the method returns here and no
                // AfterConvert rule runs.
                convertedValue = GetConvertedValueForSource();
            }
            catch (SomethingInvalidException)
            {
                return;
            }

            foreach (var rule in ValidationRules.Where(r => r.ValidationOrder == ValidationRuleOrder.AfterConvert).ToArray())
            {
                try
                {
                    rule.Validate(convertedValue, CurrentDataContext);
                }
                catch (jValidationException vex)
                {
                    if (vex.Type == jValidationResultType.Error) throw;
                    if (firstException == null) firstException = vex;
                }
            }

            if (firstException != null)
            {
                throw firstException;
            }
        }

        public jValidationException FirstError
        {
            get { return _firstError; }
            // Setting records the value as _lastError and re-runs ProcessErrors, so the getter may
            // then return another error, such as a higher-priority IDataError or rule Error, or
            // null when the element is collapsed. Setting null clears only the recorded error.
            set
            {
                _lastError = value;
                ProcessErrors();
            }
        }

        internal override void FromData()
        {
            base.FromData();

            // After the source pushed a new value, a pending setter error is turned into a Warning
            // saying the value was updated rather than cleared.
            if (_lastError != null)
            {
                _lastError = new jValidationException(jValidationResultType.Warning,
                    "Внимание! Значение было обновлено");
            }

            ProcessErrors();
        }

        public void SetFirstError(jValidationException exception)
        {
            // Compares references, so a new exception object with the same message still counts as
            // a change and raises the events again. With ShowError off the events fire but the
            // visuals are left untouched.
            if (exception != _firstError)
            {
                _firstError = exception;
                InvokeFirstErrorChanged();

                if (ShowError)
                {
                    ShowUIError();
                }
            }
        }

        protected void ShowUIError()
        {
            // Only a Control is decorated. An enclosing ErrorBorder comes first; otherwise
            // SLWPFSelector.ShowUIError is tried, and when it returns false the control's visual
            // states and template border are used. The final catch swallows every failure in here.
            var control = uiElement as Control;
            if (control != null)
            {
                try
                {
                    var errorBorder = uiElement.FindAncestor<ErrorBorder>(false);
                    if (errorBorder != null)
                    {
                        errorBorder.ToolTip.Template =
                           BaseControl.ParentApplicationContainer.Resources["ValidationToolTipTemplate"] as ControlTemplate;
                        errorBorder.ToolTip.DataContext = _firstError;
                        // The original brush is cached only the first time, so going from warning
                        // to error does not overwrite it with the warning brush; clearing restores
                        // it and removes the entry. Example: Gray border, then Warning, Error,
                        // null gives Orange, Red, Gray.
                        lock (uiElement)
                        {
                            if (_firstError == null)
                            {
                                Brush br;

                                if (borderBrushCash.TryGetValue(uiElement, out br))
                                {
                                    errorBorder.BorderBrush = br;
                                    borderBrushCash.Remove(uiElement);
                                }
                            }
                            else
                            {
                                if (!borderBrushCash.ContainsKey(uiElement))
                                    borderBrushCash.Add(uiElement, errorBorder.BorderBrush);
                                if (_firstError.Type == jValidationResultType.Error)
                                    errorBorder.BorderBrush = ErrorBorderBrush;
                                else
                                    errorBorder.BorderBrush = WarningBorderBrush;
                            }
                        }

                    }
                    else
                    {
                        // A true result skips the visual-state fallback below.
                        if (!SLWPFSelector.ShowUIError(control, _firstError == null || _firstError.Type == jValidationResultType.Warning ? _firstError?.Message : null))
                        {
                            //Отображаем ошибки средствами визуального состояния
                            if (_firstError == null)
                            {
                                VisualStateManager.GoToState(control, "Valid", true);
                                try
                                {
                                    // A failure to clear the Validation errors property is ignored
                                    // so the brush and tooltip below are still updated.
                                    control.SetValue(Validation.ErrorsProperty, null);
                                }
                                catch (Exception)
                                {
                                }
                            }
                            else
                                VisualStateManager.GoToState(control, "InvalidUnfocused", true);
                            //Меняем границу
                            Border border = null;

                            try
                            {
                                // Looks for the border as child 3 of the template root; when the
                                // root has too few children, the root itself is used if it is a
                                // Border.
                                border = VisualTreeHelper.GetChild(VisualTreeHelper.GetChild(uiElement, 0), 3) as Border;
                            }
                            catch (ArgumentOutOfRangeException)
                            {
                                border = VisualTreeHelper.GetChild(uiElement, 0) as Border;
                            }

                            if (border == null)
                            {
                                // Last resort: a direct child of the template root named
                                // ValidationErrorElement; a non-Border with that name fails the
                                // cast and the outer catch ends the method.
                                var vtgChild = VisualTreeHelper.GetChild(uiElement, 0);
                                var childrenCount = VisualTreeHelper.GetChildrenCount(vtgChild);
                                for (var i = 0; i < childrenCount; i++)
                                {
                                    var child = VisualTreeHelper.GetChild(vtgChild, i) as FrameworkElement;
                                    if (child != null)
                                        if (child.Name == "ValidationErrorElement")
                                        {
                                            border = (Border)child;
                                            break;
                                        }
                                }
                            }

                            if (border != null)
                            {

                                lock (uiElement)
                                {
                                    if (_firstError == null)
                                    {

                                        Brush br;

                                        if (borderBrushCash.TryGetValue(uiElement, out br))
                                        {
                                            border.BorderBrush = br;
                                            borderBrushCash.Remove(uiElement);
                                        }
                                    }
                                    else
                                    {
                                        // Same cache rule as for ErrorBorder: store the original
                                        // brush once, restore and forget it on clear.
                                        if (!borderBrushCash.ContainsKey(uiElement))
                                            borderBrushCash.Add(uiElement, border.BorderBrush);

                                        if (_firstError.Type == jValidationResultType.Error)
                                            border.BorderBrush = ErrorBorderBrush;
                                        else
                                            border.BorderBrush = WarningBorderBrush;
                                    }
                                }

                                // The tooltip gets the ValidationToolTipTemplate resource and the
                                // current error as DataContext, taken from the border when one was
                                // found, otherwise from the element.
                                var toolTip = border.GetValue(ToolTipService.ToolTipProperty) as ToolTip;
                                if (toolTip != null)
                                {
                                    toolTip.Template =
                                    BaseControl.ParentApplicationContainer.Resources["ValidationToolTipTemplate"] as ControlTemplate;
                                    toolTip.DataContext = _firstError;
                                }
                            }
                            else
                            {
                                var toolTip = uiElement.GetValue(ToolTipService.ToolTipProperty) as ToolTip;
                                if (toolTip != null)
                                {
                                    toolTip.Template =
                                        BaseControl.ParentApplicationContainer.Resources["ValidationToolTipTemplate"] as ControlTemplate;
                                    toolTip.DataContext = _firstError;
                                }
                            }
                        }
                        else
                        {
                            // When SLWPFSelector took over, a Warning raises
                            // NotImplementedException, which the surrounding catch swallows.
                            if (_firstError != null)
                                if (_firstError.Type == jValidationResultType.Warning)
                                {
                                    throw new NotImplementedException(
                                    "You tried to show warning, but it cannot be shown. Please use ErrorBorder control under this control");
                                }
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        protected object GetElementProperty()
        {
            // Callers treat this exception as an unavailable element rather than a format error.
            if (uiElement == null) throw new SomethingInvalidException();
            if (!uiElement.HasProperty(ElementPropertyPath)) throw new SomethingInvalidException();
            return uiElement.GetProperty(ElementPropertyPath);
        }
        #endregion

        #region Invokes and Events
        public event PropertyChangedEventHandler PropertyChanged;
        public event EventHandler FirstErrorChanged;

        /// <summary>
        /// Raises FirstErrorChanged with e, then calls the parameterless overload, which raises
        /// PropertyChanged for FirstError and FirstErrorChanged again with EventArgs.Empty, so
        /// FirstErrorChanged handlers run twice per call.
        /// </summary>
        public void InvokeFirstErrorChanged(EventArgs e)
        {
            var tmp = FirstErrorChanged;
            if (tmp != null)
                tmp(this, e);

            InvokeFirstErrorChanged();
        }
        protected void InvokeFirstErrorChanged()
        {
            var tmpPropertyChanged = PropertyChanged;
            if (tmpPropertyChanged != null)
                tmpPropertyChanged(this, new PropertyChangedEventArgs("FirstError"));

            var tmppFirstErrorChanged = FirstErrorChanged;
            if (tmppFirstErrorChanged != null)
                tmppFirstErrorChanged(this, EventArgs.Empty);
        }
        #endregion
        #region binds
        public override void Bind()
        {
            // Registers with the enclosing BaseControl before the base binds, then validates once
            // so an existing problem shows right away.
            var bc = uiElement.FindAncestor<BaseControl.BaseControl>();
            if (bc != null)
            {
                bc.BindToElementError(this);
            }
            base.Bind();
            ProcessErrors();
        }

        internal override void Unbind()
        {
            base.Unbind();
            // After unregistering, the recorded error is dropped and ProcessErrors re-evaluates,
            // then BaseControl is told its error state may have changed.
            var bc = uiElement.FindAncestor<BaseControl.BaseControl>();
            if (bc != null)
            {
                bc.UnBindToElementError(this);
            }

            SetLastErrorNull();
            ProcessErrors();
            if (BaseControl != null)
            {
                BaseControl.InvokeFirstErrorChanged(EventArgs.Empty);
            }
        }
        #endregion

        #region Public-методы
        public void Validate()
        {
            UpdateSource();
        }
        #endregion
    }
}

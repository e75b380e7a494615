/*
 * Base for user controls that tracks validating bindings attached through the jBinding attached
 * property, sets initial focus once, and reaches the enclosing ApplicationContainer for navigation
 * and splash screens. Attached bindings live in the shared jValidationBinding.BindControls
 * registry, with the binding as key and the element as value. Every per-control query filters that
 * registry to bindings whose BaseControl is this control, and optionally also by BindingGroup.
 * Bind, Validate and UpdateTarget walk that filtered set, and changes reported by tracked bindings
 * or by CustomError are re-raised as FirstErrorChanged, whose listeners read GetFirstError.
 * Unloading removes this control's entries from the registry.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using solbeBex.Client.Presentation.ApplicationContainer;
using solbeBex.Client.Presentation.jBinding;
using solbeBex.Client.Utility;

namespace solbeBex.Client.Presentation.BaseControl
{
    public abstract class BaseControl : UserControl
    {
        #region Поля

        /// <summary>
        /// Set after the first layout pass so that initial focus is attempted only once, even when
        /// no control is returned for focus.
        /// </summary>
        private bool _focused = false;
        /// <summary>
        /// Bindings whose FirstErrorChanged this control has subscribed to via BindToElementError;
        /// checked so that no binding is subscribed twice.
        /// </summary>
        private readonly List<jValidationBinding> bountElements = new List<jValidationBinding>(10);
        /// <summary>
        /// Backing delegate for FirstErrorChanged, swapped atomically by its add and remove
        /// accessors.
        /// </summary>
        private EventHandler firstErrorChanged;

        #endregion

        //Для возможности использовать кастомные ошибки
        public static readonly DependencyProperty CustomErrorProperty = DependencyProperty.Register("CustomError", typeof(string), typeof(BaseControl), new PropertyMetadata(CustomError_Changed));

        /// <summary>
        /// Attached property: setting it on a FrameworkElement registers the binding, or each
        /// member of a collection, in the shared registry through jBindingChanged.
        /// </summary>
        public static readonly DependencyProperty jBindingProperty = DependencyProperty.RegisterAttached("jBinding", typeof(JBindingBase), typeof(BaseControl), new PropertyMetadata(null, jBindingChanged));
        public static readonly DependencyProperty TitleProperty = DependencyProperty.Register("Title", typeof(string), typeof(BaseControl), null);
        public static readonly DependencyProperty IconProperty = DependencyProperty.Register("Icon", typeof(ImageSource), typeof(BaseControl), null);
        /// <summary>
        /// Cache for ParentApplicationContainer; stays null until an ancestor is found.
        /// </summary>
        private ApplicationContainer.ApplicationContainer _parentApplicationContainer = null;

        protected BaseControl()
        {
            //Очистка и разбиндинг всего связанного с этим контролом.
            Unloaded += (o, eventArgs) => KillAllBindings();
            // LayoutUpdated fires repeatedly, so the flag limits the focus attempt to the first
            // layout pass instead of running it in the constructor.
            LayoutUpdated += (sender, args) =>
                            {

                                if (!_focused)
                                {
                                    TrySetInitialFocus();
                                    _focused = true;
                                }
                            };
        }
        /// <summary>
        /// Removes every registry entry whose binding belongs to this control and runs on Unloaded.
        /// The matches are copied to an array first so that the registry is not modified while it
        /// is being enumerated.
        /// </summary>
        internal void KillAllBindings()
        {
            //Получаю список всех jValidationBinding , что заГружены и непосредственными контейнерами которых является данный контрол
            var toKill =
                jValidationBinding.BindControls.Where(b => b.Key.BaseControl == this).ToArray();
            //Удаляю все связи
            foreach (var kvp in toKill)
            {
                jValidationBinding.BindControls.Remove(kvp.Key);
            }
        }

        /// <summary>
        /// Focuses whatever GetControlForInitialFocus returns; nothing happens when it returns
        /// null, which is the base behaviour.
        /// </summary>
        protected virtual void TrySetInitialFocus()
        {
            Control child = GetControlForInitialFocus();
            if (child != null)
            {
                child.Focus();
            }
        }

        #region Binding управление

        /// <summary>
        /// Задает в явном виде целевое значение для всех привязок
        /// </summary>
        public void UpdateTarget()
        {
            foreach (JBindingBase binding in GetjBindingByParentIsThis())
            {
                binding.UpdateTarget();
            }
        }

        /// <summary>
        /// Задает в явном виде целевое значение для всех привязок
        /// </summary>
        public void UpdateTarget(string bindingGroupName)
        {
            // Only bindings whose BindingGroup equals the name exactly are updated; a null name
            // matches bindings with a null group.
            foreach (JBindingBase binding in GetjBindingByParentIsThisAndBindingGroup(bindingGroupName))
            {
                binding.UpdateTarget();
            }
        }

        /// <summary>
        /// Заставить все привязки проверить свое значение на корректность в явном виде, используя все имеющиеся в них правила (ValidationRule).
        /// </summary>
        public void Validate()
        {
            // Every binding is passed in, and ValidateElement ignores the ones that do not
            // validate.
            foreach (JBindingBase binding in GetjBindingByParentIsThis())
            {
                ValidateElement(binding);
            }
        }

        public void Validate(string bindingGroupName)
        {
            foreach (JBindingBase binding in GetjBindingByParentIsThisAndBindingGroup(bindingGroupName))
            {
                ValidateElement(binding);
            }
        }

        /// <summary>
        /// Only jValidationBinding instances carry validation; any other JBindingBase is skipped.
        /// </summary>
        private void ValidateElement(JBindingBase binding)
        {
            var valBinding = binding as jValidationBinding;
            if (valBinding != null)
            {
                valBinding.Validate();
            }
        }

        /// <summary>
        /// Заставить все привязки установить привязку с настройками, заданными в аттачед-свойствах.
        /// </summary>
        public void Bind()
        {
            //Удаление устаревших.
            foreach (var binding in GetjBindingByParentIsThis().ToArray())
            {
                // Entries whose UIElement fails IsImplicitParent(this, true) are removed before
                // binding; the loop runs over an array copy so that the registry can change during
                // iteration.
                if (!binding.UIElement.IsImplicitParent(this, true))
                    jValidationBinding.BindControls.Remove(binding);
            }

            // The query is evaluated again here, so removed entries are not bound.
            foreach (JBindingBase binding in GetjBindingByParentIsThis())
            {
                binding.Bind();
            }
            // Raised once, after all bindings are bound, so that listeners re-read the error
            // state.
            InvokeFirstErrorChanged(EventArgs.Empty);
        }

        /// <summary>
        /// Works like Bind but is limited to one BindingGroup; bindings in other groups are neither
        /// pruned nor rebound.
        /// </summary>
        public void Bind(string bindingGroupName)
        {
            //Удаление устаревших.
            foreach (var binding in GetjBindingByParentIsThisAndBindingGroup(bindingGroupName).ToArray())
            {
                if (!binding.UIElement.IsImplicitParent(this, true))
                    jValidationBinding.BindControls.Remove(binding);
            }

            foreach (JBindingBase binding in GetjBindingByParentIsThisAndBindingGroup(bindingGroupName))
            {
                binding.Bind();
            }
            InvokeFirstErrorChanged(EventArgs.Empty);
        }

        /// <summary>
        /// Запринимает в себя биндинги, ошибки которых мы доходят до точки BaseControl.
        /// </summary>
        public void BindToElementError(jValidationBinding binding)
        {
            if (binding != null)
            {
                // The Contains check keeps a binding from being subscribed twice, which would
                // raise FirstErrorChanged twice for each change.
                if (!bountElements.Contains(binding))
                {
                    bountElements.Add(binding);
                    binding.FirstErrorChanged += InvokeErrorsChanged;
                }
            }
        }

        /// <summary>
        /// Отбривает биндинги, ошибки которых мы доходят до точки BaseControl
        /// </summary>
        public void UnBindToElementError(jValidationBinding binding)
        {
            if (binding != null)
            {
                // A binding that was never tracked is ignored, so a second call for the same
                // binding has no effect.
                if (bountElements.Contains(binding))
                {
                    bountElements.Remove(binding);
                    binding.FirstErrorChanged -= InvokeErrorsChanged;
                }
            }
        }

        #region Validating mechanic

        /// <summary>
        /// Any change to CustomError raises FirstErrorChanged, because GetFirstError returns
        /// CustomError ahead of binding errors.
        /// </summary>
        private static void CustomError_Changed(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var bc = d as BaseControl;
            if (bc != null)
                bc.InvokeErrorsChanged(bc, EventArgs.Empty);
        }

        /// <summary>
        /// Кастомное значение ошибки.
        /// </summary>
        public string CustomError
        {
            get { return (string)GetValue(CustomErrorProperty); }
            set { SetValue(CustomErrorProperty, value); }
        }

        /// <summary>
        /// Возвращает первую ошибку, что нашлась в этом BaseControl.
        /// </summary>
        public string GetFirstError()
        {
            return GetFirstError(null);
        }

        /// <summary>
        /// Возвращает первую ошибку, что нашлась в этом BaseControl, с указанной группой биндингов.
        /// </summary>
        public string GetFirstError(string bindingGroupName)
        {
            // A non-empty CustomError takes precedence over every binding error.
            if (!string.IsNullOrEmpty(CustomError))
                return CustomError;

            IEnumerable<JBindingBase> findBindings;
            // Null means all of this control's bindings; any other value, including an empty
            // string, filters by an exactly matching BindingGroup.
            if (bindingGroupName == null)
            {
                findBindings = GetjBindingByParentIsThis();
            }
            else
            {
                findBindings = GetjBindingByParentIsThisAndBindingGroup(bindingGroupName);
            }
            // Takes the first jValidationBinding whose FirstError has type Error; results of any
            // other type do not count here, and the order follows the registry's enumeration.
            var first =
                findBindings.Where(b => b is jValidationBinding)
                    .FirstOrDefault(b => ((jValidationBinding)b).FirstError != null && ((jValidationBinding)b).FirstError.Type == jValidationResultType.Error);
            // No such binding means no error, so null is returned, which IsValid treats as valid.
            if (first == null)
                return null;
            return ((jValidationBinding)first).FirstError.Message;
        }

        /// <summary>
        /// Custom accessors replace the delegate with a compare-and-swap loop instead of taking a
        /// lock.
        /// </summary>
        public event EventHandler FirstErrorChanged
        {
            add
            {
                EventHandler current;
                do
                {
                    // Example: if another thread adds a handler between this read and the
                    // exchange, CompareExchange returns that newer delegate, the ReferenceEquals
                    // check fails, and the loop retries with the updated value, so neither handler
                    // is lost.
                    current = firstErrorChanged;
                    var toInstall = (EventHandler)Delegate.Combine(current, value);
                    //Поддержка многопоточности. Я вызываю много событий.
                    if (ReferenceEquals(Interlocked.CompareExchange(ref firstErrorChanged, toInstall, current), current))
                    {
                        break;
                    }
                }
                while (true);
            }
            remove
            {
                EventHandler current;
                do
                {
                    current = firstErrorChanged;
                    // Delegate.Remove returns null when the last handler is removed, which leaves
                    // the field null so that InvokeFirstErrorChanged raises nothing.
                    var toInstall = (EventHandler)Delegate.Remove(current, value);
                    //Поддержка многопоточности. Я вызываю много событий.
                    if (ReferenceEquals(Interlocked.CompareExchange(ref firstErrorChanged, toInstall, current), current))
                    {
                        break;
                    }
                }
                while (true);


            }
        }

        public void InvokeFirstErrorChanged(EventArgs e)
        {
            // The field is read once into a local so that a concurrent removal cannot null it
            // between the check and the call.
            var fer = firstErrorChanged;
            if (fer != null) fer(this, e);

        }

        /// <summary>
        /// Вызывает событие FirstErrorChanged
        /// </summary>
        protected virtual void InvokeErrorsChanged(object sender, EventArgs eventArgs)
        {
            // Handler for the FirstErrorChanged events of tracked bindings; the sender is
            // discarded and this control is reported as the source.
            InvokeFirstErrorChanged(EventArgs.Empty);
        }

        /// <summary>
        /// Ура! Все корректно!!!
        /// </summary>
        public bool IsValid { get { return string.IsNullOrEmpty(GetFirstError()); } }

        /// <summary>
        /// Like IsValid, this considers CustomError and every binding regardless of group.
        /// </summary>
        public bool HasErrors { get { return !IsValid; } }
        #endregion


        #endregion
        /// <summary>
        /// Все привязки, что заGрузились в этот BaseControl
        /// </summary>
        public IEnumerable<JBindingBase> GetjBindingByParentIsThis()
        {
            // The filter is lazy and is evaluated again on each enumeration, so callers that
            // modify the registry copy the result first, as Bind does.
            return jValidationBinding.BindControls.Where(bc => bc.Key.BaseControl == this).Select(bc => bc.Key);
        }
        /// <summary>
        /// Все привязки, что заGрузились в этот BaseControl и находятся в определенной группе
        /// </summary>
        public IEnumerable<JBindingBase> GetjBindingByParentIsThisAndBindingGroup(string bindingGroupName)
        {
            return jValidationBinding.BindControls.Where(bc => bc.Key.BaseControl == this && bc.Key.BindingGroup == bindingGroupName).Select(bc => bc.Key);
        }

        #region BindingImplementation

        /// <summary>
        /// A cleared or replaced binding (each binding of a collection) is killed, so it no longer
        /// validates the element.
        /// </summary>
        private static void jBindingChanged(DependencyObject dependencyObject,
                                            DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
        {
            var oldBinding = dependencyPropertyChangedEventArgs.OldValue as JBindingBase;
            if (oldBinding is jBindingCollection) foreach (var binding in ((jBindingCollection)oldBinding).Bindings) binding.Kill();
            else if (oldBinding != null) oldBinding.Kill();
            // A cleared value only kills the old binding, while a new value is registered. The
            // cast assumes the property is attached to a FrameworkElement; any other
            // DependencyObject throws InvalidCastException.
            if (dependencyPropertyChangedEventArgs.NewValue != null)
                SetjBinding((FrameworkElement)dependencyObject, (JBindingBase)dependencyPropertyChangedEventArgs.NewValue);
        }

        public static void SetjBinding(FrameworkElement element, JBindingBase bindingBase)
        {
            // Collections are flattened so that each member is registered against the same
            // element; a nested collection throws InvalidOperationException.
            if (bindingBase is jBindingCollection)
            {
                var collection = (jBindingCollection)bindingBase;
                foreach (jReadOnlyBinding binding in collection.Bindings)
                {
                    if (binding is jBindingCollection) throw new InvalidOperationException("jBindingCollection не может содержать другую коллекцию jBindingBase");
                    SetjBinding(element, binding);
                }
            }
            else
            {
                // Only non-collection bindings reach the registry, with the binding as key and the
                // element as value, and the binding's IsAttached and UIElement are set to match.
                jValidationBinding.BindControls.Add(bindingBase, element);
                bindingBase.IsAttached = true;
                bindingBase.UIElement = element;
            }
        }

        public static JBindingBase GetjBinding(FrameworkElement element)
        {
            // Returns the key of the first registry entry whose value is this element; when a
            // collection is attached, this is only one of its members.
            return jValidationBinding.BindControls.Where(b => b.Value == element).FirstOrDefault().Key;
        }
        #endregion

        /// <summary>
        /// Возвращает контрол, к которому будет установлен фокус ввода при первой отрисовке.
        /// </summary>
        public virtual Control GetControlForInitialFocus()
        {
            // Override to return a control; null means that no initial focus is set.
            return null;
        }

        /// <summary>
        /// Возвращает ApplicationContainer, в котором располагается данный BaseControl.
        /// </summary>
        public virtual ApplicationContainer.ApplicationContainer ParentApplicationContainer
        {
            get
            {
                // The lookup repeats on each access until an ancestor is found, and after that the
                // cached result is returned without looking again.
                if (_parentApplicationContainer == null)
                {
                    _parentApplicationContainer = this.FindAncestor<ApplicationContainer.ApplicationContainer>();
                }
                return _parentApplicationContainer;
            }
        }

        /// <summary>
        /// Возвращает ApplicationContainerBase, в котором располагается данный BaseControll и ApplicationContainer
        /// </summary>
        public ContentContainerBase ParentContentContainer
        {
            // Requires an enclosing ApplicationContainer; without one, ParentApplicationContainer
            // is null and this throws NullReferenceException.
            get { return ParentApplicationContainer.ContentContainer; }
        }

        public string Title
        {
            get { return (string)GetValue(TitleProperty); }
            set { SetValue(TitleProperty, value); }
        }

        public ImageSource Icon
        {
            get { return (ImageSource)GetValue(IconProperty); }
            set { SetValue(IconProperty, value); }
        }

        /// <summary>
        /// Навигация к BaseControl
        /// </summary>
        public void NavigateTo(BaseControl baseControl)
        {
            // Defaults to showing the page as a non-dialog.
            NavigateTo(baseControl, false);
        }

        public void NavigateTo(BaseControl baseControl, bool asDialog)
        {
            // Delegates to the content container's ShowPage; like the splash screen methods, it
            // needs an enclosing ApplicationContainer.
            ParentApplicationContainer.ContentContainer.ShowPage(baseControl, asDialog);
        }

        public void ShowSplashScreen(object content)
        {
            ParentApplicationContainer.ShowSplashScreen(content);
        }

        public void HideSplashScreen()
        {
            ParentApplicationContainer.HideSplashScreen();
        }
    }
}

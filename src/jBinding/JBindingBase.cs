/*
 * Ties one property of a WPF element to a property path on that element's data context and keeps
 * the two in step through events. Setting UIElement fills in a default element property and
 * subscribes element events chosen by Mode and the element type, each ending in ToData; Loaded and
 * Unloaded bind and unbind. Binding stores the data context in CurrentDataContext, whose setter
 * moves PropertyChanged subscriptions along the dotted Path, and a matching change ends in
 * UpdateTarget and FromData, which subclasses supply along with ToData.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using solbeBex.Client.Presentation.BaseControl;
using solbeBex.Client.Presentation.Common;
using solbeBex.Utility.Extensions;
using solbeBex.Client.Utility;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace solbeBex.Client.Presentation.jBinding
{
	public class JBindingBase : DependencyObject
	{
	    private BaseControl.BaseControl _baseControl;
	    /// <summary>
	    /// Found lazily by walking up from the element to the nearest BaseControl ancestor and
	    /// cached; Unloaded and Kill clear the cache, and with no element it stays null without
	    /// caching.
	    /// </summary>
	    protected internal BaseControl.BaseControl BaseControl
	    {
	        get {
	            if(_baseControl==null)
	            {  
                    if(uiElement!=null)_baseControl = uiElement.FindAncestor<BaseControl.BaseControl>();
	            }
	            return _baseControl;

	        }
	    }
		#region Fields

		private string elementPropertyPath;
		private string path;
	    private string bindingGroup;
		private jBindingTriggerMode? _mode;
		protected FrameworkElement uiElement;
		/// <summary>
		/// Starts as EventArgs.Empty rather than null, so a null passed to ProcessValueToData is
		/// distinct from the initial state.
		/// </summary>
		protected object JustChangedValue = EventArgs.Empty;
		#endregion

		#region Props

			public string ElementPropertyPath
			{
				get { return elementPropertyPath; }
				set { elementPropertyPath = value; }
			}

			public string Path
			{
				get { return path; }
				set { path = value; }
			}
	        public string BindingGroup
	        {
	            get { return bindingGroup; }
	            set { bindingGroup = value; }
	        }

			public jBindingTriggerMode Mode
			{
				get { return _mode ?? default(jBindingTriggerMode); }
				// Handlers are removed while the old mode is still in _mode, because
				// RemoveEventHandlers picks what to unsubscribe from Mode; reversing the order
				// would leave the old key-up or focus handlers attached.
				set
				{
					RemoveEventHandlers();
					_mode = value;
					SetEventHandlers();
				}
			}

			public virtual FrameworkElement UIElement
			{
				get { return uiElement; }
				set
				{
					// GetDefaultElementPropertyPath runs before the assignment, so inside it
					// UIElement is still the previous element; on a first assignment that is null,
					// so an element with no known property gives null rather than an exception.
					if (string.IsNullOrEmpty(ElementPropertyPath))
					{
						ElementPropertyPath = GetDefaultElementPropertyPath(value);
					}
					RemoveEventHandlers();
					uiElement = value;
					SetEventHandlers();

					if (value != null)
					{
						// The element starts collapsed or disabled; FromData later writes the
						// bound value into the same property.
						if (ElementPropertyPath == "Visibility") uiElement.Visibility = Visibility.Collapsed;
						if (ElementPropertyPath == "IsEnabled" && value is Control)
						{
							(value as Control).IsEnabled = false;
						}
					}
				}
			}

		#endregion
		// Statics

		#region Get default element path
			public static event EventHandler<GenericEventArgs2<FrameworkElement, string>> ProvideDefaultProperty;
			private static void InvokeProvideDefaultProperty(GenericEventArgs2<FrameworkElement, string> e)
			{
				if (ProvideDefaultProperty != null) ProvideDefaultProperty(null, e);
			}

			protected virtual string GetDefaultElementPropertyPath(FrameworkElement element)
			{
				// Handlers of the static ProvideDefaultProperty event get the first say: a
				// non-empty name left in Parameter2 overrides the built-in type table.
				var res = new GenericEventArgs2<FrameworkElement, string>(element, string.Empty);
				InvokeProvideDefaultProperty(res);
				// Otherwise the checks run in order; CheckBox and RadioButton come before
				// ButtonBase, which they derive from, so they get IsChecked and not Content.
				if(!string.IsNullOrEmpty(res.Parameter2))
				{
					return res.Parameter2;
				}
				else if(element is TextBox)return "Text";
				else if(element is TextBlock)return "Text";
				else if(element is Selector)return "SelectedValue";
				else if(element is CheckBox)return "IsChecked";
				else if(element is RadioButton)return "IsChecked";
				else if(element is DatePicker)return "SelectedDate";
				else if(element is ButtonBase)return "Content";
				else if(element is Image)return "Source";
				else
				{
					// Types outside the table are asked of SLWPFSelector first, and any non-null
					// answer is used as is.
					var customPath = SLWPFSelector.GetDefaultElementPath(element);
					if (customPath != null)
					{
						return customPath;
					}
					else
					{
						var type = element.GetType();
						// Next comes the ContentProperty attribute, inherited from base types, and
						// after it the first property among the type's default members.
						object attr = type.GetCustomAttributes(typeof(System.Windows.Markup.ContentPropertyAttribute), true).SingleOrDefault();
						if (attr != null) 
						{
							string res1 = ((System.Windows.Markup.ContentPropertyAttribute)attr).Name;
							if(!string.IsNullOrEmpty(res1)) return res1;
						}

						var members = type.GetDefaultMembers();
						foreach (var memberInfo in members)
						{
							if (memberInfo.MemberType == System.Reflection.MemberTypes.Property)
							{
								string res1 = memberInfo.Name;
								if (!string.IsNullOrEmpty(res1)) return res1;
							}
						}

						// With nothing found, a live element throws; in the designer, or with no
						// element yet, null is returned and ElementPropertyPath stays unset.
						if(UIElement!=null)
                        if (!DesignerProperties.GetIsInDesignMode(UIElement))
						{
							throw new NotImplementedException("You have to provide ProvideDefaultProperty event for " + type.FullName);
						}
						return null;
					}
				}
			}
		#endregion


		#region hanling everything

			protected JBindingBase(string elementPropertyPath, string dataContextPropertyPath)
			{
				ElementPropertyPath = elementPropertyPath;
				Path = dataContextPropertyPath;
				BindingGroup = string.Empty;
			}
		#endregion
	

		#region Binding To UIElement
			/// <summary>
			/// Binding follows the visual tree: Loaded binds and Unloaded unbinds, and both are
			/// skipped at design time. Unloading keeps the element and its handlers, so an element
			/// loaded again (a tab, a new parent) is registered and bound again.
			/// </summary>
			void onUiElement_Loaded(object sender, RoutedEventArgs e)
			{
				if (UIElement != null)
                if(!DesignerProperties.GetIsInDesignMode(UIElement))
				{
					// BindControls is keyed by the binding, so the ContainsKey check keeps a later
					// Loaded from adding an existing key again.
					if (IsAttached && !jValidationBinding.BindControls.ContainsKey(this)) jValidationBinding.BindControls.Add(this, UIElement);
					Bind();
				}
			}
			void onUIElement_Unloaded(object sender, RoutedEventArgs e)
			{
				if(UIElement!=null)
                if (!DesignerProperties.GetIsInDesignMode(UIElement))
				{
					Unbind();
					jValidationBinding.BindControls.Remove(this);
					_baseControl = null;
				}
			}

			/// <summary>
			/// Set by BaseControl.SetjBinding for a binding given to the element through the attached
			/// property, the one kind that lives in BindControls.
			/// </summary>
			internal bool IsAttached;
		#endregion
		#region Changing data

			// data -> ui element
			internal virtual void FromData()
			{
				
			}

			// ui element -> data
			internal virtual void ToData()
			{
				
			}
		#endregion

		#region Handling evnet from ui element
			private void RemoveEventHandlers()
			{
				if (uiElement != null)
				{
					switch (Mode)
					{
						case jBindingTriggerMode.OnUpdateCall: break;
						case jBindingTriggerMode.OnKeyUpAndLostFocus:
							uiElement.KeyUp -= Element_KeyUp;
							uiElement.LostFocus -= Element_FocusChanged;
							break;
						case jBindingTriggerMode.OnFocusChanged:
							uiElement.LostFocus -= Element_FocusChanged;
							break;
					}
					if (uiElement is Selector)
					{
						Selector s = (Selector)uiElement;
						s.SelectionChanged -= ElementAsSelector_SelectionChanged;
					}
                    if(uiElement is ButtonBase)
                    {
                        ButtonBase b = (ButtonBase)uiElement;
                        b.Click -= Element_MouseClick;
                    }
					if(uiElement is DatePicker)
					{
						DatePicker f = (DatePicker)uiElement;
						f.SelectedDateChanged -= Element_SelectedDateChanged;
					}
					uiElement.Loaded -= onUiElement_Loaded;
					uiElement.Unloaded -= onUIElement_Unloaded;
					// The static HandleSetAndRemoveEventHandlers event is told of each detach
					// (false) and attach (true), letting subscribers add or drop handlers of their
					// own in step.
					InvokeSetEventHandler(uiElement, false, this);
				}
			}
			private void SetEventHandlers()
			{
				if (uiElement != null)
				{
					// A Mode never set is fixed here on the first attached element: selectors get
					// OnUpdateCall and still write through SelectionChanged, everything else
					// writes on key-up and lost focus, and the choice is kept for later elements.
					if (!_mode.HasValue)
					{
						if(UIElement is Selector)
						{
							_mode = jBindingTriggerMode.OnUpdateCall;
						}
						else
						{
							_mode = jBindingTriggerMode.OnKeyUpAndLostFocus;
						}
					}
					// This switch mirrors the one in RemoveEventHandlers; OnUpdateCall subscribes
					// nothing, so ToData then runs only through the type-specific events below or
					// a manual call.
					switch (Mode)
					{
						case jBindingTriggerMode.OnUpdateCall: break;
						case jBindingTriggerMode.OnKeyUpAndLostFocus:
							uiElement.KeyUp += Element_KeyUp;
							uiElement.LostFocus += Element_FocusChanged;
							break;
						case jBindingTriggerMode.OnFocusChanged:
							uiElement.LostFocus += Element_FocusChanged;
							break;
					}
					if (uiElement is Selector)
					{
						Selector s = (Selector)uiElement;
						s.SelectionChanged += ElementAsSelector_SelectionChanged;
					}
                    if(uiElement is ButtonBase)
                    {
                        ButtonBase b = (ButtonBase)uiElement;
                        b.Click += Element_MouseClick;
                    }
					if(uiElement is DatePicker)
					{
						DatePicker f = (DatePicker)uiElement;
						f.SelectedDateChanged += Element_SelectedDateChanged;
					}
					uiElement.Loaded += onUiElement_Loaded;
					uiElement.Unloaded += onUIElement_Unloaded;
					InvokeSetEventHandler(uiElement, true, this);
				}
			}
			public static event Action<UIElement, bool, JBindingBase> HandleSetAndRemoveEventHandlers;
			static void InvokeSetEventHandler(UIElement uiElement, bool isSubscribeOrUnsubsribe, JBindingBase jBindingBase)
			{
				if (HandleSetAndRemoveEventHandlers != null) HandleSetAndRemoveEventHandlers(uiElement, isSubscribeOrUnsubsribe, jBindingBase);
			}

			private void Element_MouseClick(object sender, RoutedEventArgs e)
			{
				ToData();
			}

			private void Element_SelectedDateChanged(object sender, SelectionChangedEventArgs e)
			{
				ToData();
			}
			private void ElementAsSelector_SelectionChanged(object sender, SelectionChangedEventArgs e)
			{
				try
				{
					var selector = (Selector) sender;
					// The value comes from the first added item, read through the selector's
					// SelectedValuePath rather than from SelectedValue, and reaches ToData through
					// JustChangedValue; only IndexOutOfRangeException is swallowed.
					var selectedItemValue = e.AddedItems[0].GetProperty(selector.SelectedValuePath);
					ProcessValueToData(selectedItemValue);
				}
				catch (IndexOutOfRangeException)
				{}
			}

			public void ProcessValueToData(object value)
			{
				// JustChangedValue must be set before ToData, which runs synchronously in this
				// call.
				JustChangedValue = value;
				ToData();
			}

			private void Element_FocusChanged(object sender, RoutedEventArgs e)
			{
				ToData();
			}

			private void Element_KeyUp(object sender, System.Windows.Input.KeyEventArgs e)
			{
				ToData();
			}
			public void UpdateSource()
			{
				ToData();
			}
			public void UpdateTarget()
			{
				FromData();
			}

		#endregion

		#region Virtuals
			public virtual void Bind()
			{
				if(uiElement!=null)
				{
					// A null DataContext leaves the previous CurrentDataContext in place; FromData
					// runs either way.
					if(uiElement.DataContext != null)
					{
						CurrentDataContext = uiElement.DataContext;
					}
					FromData();
				}
			}
		
			public virtual void Kill()
			{
				// Teardown runs in the reverse order of setup: context subscriptions,
				// registration, ancestor cache, then element handlers through the UIElement
				// setter.
				Unbind();
				
				jValidationBinding.BindControls.Remove(this);
				_baseControl = null;
				UIElement = null;
				FromData();
			}
			internal virtual void Unbind()
			{
				if(uiElement!=null)
				{
					// Setting null goes through the CurrentDataContext setter, which removes every
					// PropertyChanged subscription.
					CurrentDataContext = null;
				}
			}
		#endregion

		#region Handling properties changed

		private object _currentDataContext;
		internal object CurrentDataContext
		{
			get { return _currentDataContext; }
			set
			{
				// The old path is unsubscribed while _currentDataContext still holds the old
				// object, since the removal walks from that field; the hook gets the old context
				// only after the new one is live.
				var oldContext = _currentDataContext;
				RemoveHandlerForPropertyChangedEvent();
				_currentDataContext = value;
				SetHandlerForPropertyChangedEvent();
				CurrentDataContextChanged(oldContext);
			}
		}
		protected virtual void CurrentDataContextChanged(object oldDataContext){}


		private void SetHandlerForPropertyChangedEvent()
		{
			if(_currentDataContext!=null)
			{
				BindPropertyChanged(_currentDataContext, Path);
			}
		}
		/// <summary>
		/// Subscribes to every object along a dotted path. For "A.B.C", the context is watched for
		/// "A.B.C", its A for "B.C", and A.B for "C". The intermediate objects are read once, so a
		/// later replacement of A is not followed (the old A is still released on unbinding).
		/// </summary>
		private void BindPropertyChanged(object currentDataContext, string path)
		{
			// A null Path is treated as empty, which watches the context for every property
			// change.
			if (path == null) path = string.Empty;
			
			SimpleBindPropertyChanged(currentDataContext, path);

			var idx = path.IndexOf(".");
			if (idx == -1) return;

			var head = path.Substring(0, idx);
			var tail = path.Substring(idx + 1);

			var child = currentDataContext.GetProperty(head);
			BindPropertyChanged(child, tail);
		}
		private void SimpleBindPropertyChanged(object currentDataContext, string path)
		{
			var ctx = currentDataContext as INotifyPropertyChanged;
												   
			if (ctx != null)
			{                  
				ctx.PropertyChanged += dataContext_PropertyChanging;
				// Each watched object is stored with the rest of the path it is watched for; as a
				// dictionary key it can be registered only once per binding.
				HandlingContext.Add(ctx, path);
			}
		}
		
		
		private void UnbindPropertyChanged(object currentDataContext, string path)
		{
			if (path == null) path = string.Empty;

			SimpleUnbindPropertyChanged(currentDataContext, path);

			var idx = path.IndexOf(".");
			if (idx == -1) return;

			var head = path.Substring(0, idx);
			var tail = path.Substring(idx + 1);

			var child = currentDataContext.GetProperty(head);
			UnbindPropertyChanged(child, tail);
		}
		private void SimpleUnbindPropertyChanged(object currentDataContext, string path)
		{
			var ctx = currentDataContext as INotifyPropertyChanged;

			if (ctx != null)
			{
				ctx.PropertyChanged -= dataContext_PropertyChanging;
				HandlingContext.Remove(ctx);
			}
		}

		private void RemoveHandlerForPropertyChangedEvent()
		{
			if (_currentDataContext != null)
			{
				UnbindPropertyChanged(_currentDataContext, Path);
			}
			// An object on the path that was replaced since binding is no longer reached by the path.
			foreach (var ctx in HandlingContext.Keys.ToArray()) SimpleUnbindPropertyChanged(ctx, null);
		}
		/// <summary>
		/// Maps each object this binding listens to onto the path remainder it was registered for;
		/// the change handler filters with it and the unbind sweep empties it.
		/// </summary>
		protected Dictionary<INotifyPropertyChanged, string> HandlingContext = new Dictionary<INotifyPropertyChanged, string>();

		private void dataContext_PropertyChanging(object sender, PropertyChangedEventArgs e)
		{
		    string path;
		    var t = sender as INotifyPropertyChanged;
            if (t != null)
                if (HandlingContext.TryGetValue(t, out path))
                {
                    // Only an exact match of the stored remainder, or an empty remainder, passes.
                    // For Path "A.B.C", a "C" change raised by A.B passes, while an "A" change on
                    // the context does not, since the context is stored with "A.B.C".
                    if (path == e.PropertyName || string.IsNullOrEmpty(path))
                    {
                        InvokeDataContextPropertyChanged(sender, e);
                        dataContext_PropertyChanged(sender, e);
                    }
                }

		}

		protected virtual void dataContext_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			UpdateTarget();
		}
		#endregion


		#region DataContextPropertyChanged event
		public event EventHandler<PropertyChangedEventArgs> DataContextPropertyChanged;
		protected void InvokeDataContextPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (DataContextPropertyChanged != null) DataContextPropertyChanged(sender, e);
		}
		#endregion


	}
}

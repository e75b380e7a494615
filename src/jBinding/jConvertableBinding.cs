/*
 * Adds an optional IValueConverter between data and element, with target and source types found by
 * reflection and the culture taken from the element's language at each Bind. Without a converter,
 * values pass through unchanged; ConvertingMode picks a converter from a mode value.
 */
using System;
using System.Windows;
using System.Windows.Data;
using solbeBex.Client.Presentation.Common;
using System.Globalization;
using solbeBex.Utility.Extensions;
using System.Windows.Controls;
using solbeBex.Client.Presentation.jBinding.BaseConverters;
using System.Reflection;

namespace solbeBex.Client.Presentation.jBinding
{
	/// <summary>
	/// The XAML content of this element is assigned to Converter.
	/// </summary>
	[System.Windows.Markup.ContentProperty("Converter")]
	public abstract class jConvertableBinding : JBindingBase
	{
		private CultureInfo _culture;


		public static readonly DependencyProperty ConverterParameterProperty =
		DependencyProperty.Register("ConverterParameter", typeof(object), typeof(jConvertableBinding), new PropertyMetadata(null));




		#region Converter Staff
			public IValueConverter Converter
			{
				get;
				set;
			}

			public object ConverterParameter
			{
				get { return GetValue(ConverterParameterProperty); }
				set { SetValue(ConverterParameterProperty, value); }
			}
			protected object Convert(object value)
			{
				// TargetType is read only when a converter is set, so with no converter an empty
				// ElementPropertyPath doesn't throw here.
				if (Converter != null)
				{
					return Converter.Convert(value, TargetType, ConverterParameter, Culture);
				}
				else
				{
					return value;
				}
			}
			protected object ConvertBack(object value)
			{
				if (Converter != null)return Converter.ConvertBack(value, SourceType, ConverterParameter, Culture);
				else return value;
			}
		#endregion
		#region Source, target types

			protected Type SourceType
			{
				get
				{

					if (CurrentDataContext != null)
					{
						// Reflection looks up Path as one property name on the context's type, so
						// a dotted path like "A.B" finds nothing and gives object.
						var pi = CurrentDataContext.GetType().GetProperty(Path);
						if (pi != null) return pi.PropertyType;
					}

					return typeof (object);
					
				}
			}
		    public string ElementPropertyType { get; set; }
		    protected Type TargetType
			{
				get
				{
					if(string.IsNullOrEmpty(ElementPropertyPath))
					{
						throw new NotImplementedException("Can not find default property for " + UIElement.GetType().FullName);
					}
					// An explicit ElementPropertyType wins; Type.GetType returns null for a name
					// it can't resolve, and that null is passed on.
					if(!string.IsNullOrEmpty(ElementPropertyType))return Type.GetType(ElementPropertyType);
					else
					{
						if (uiElement != null)
						{
							var pi = uiElement.GetType().GetProperty(ElementPropertyPath);
							if (pi != null) return pi.PropertyType;
						}
						return typeof (object);
					}
				}
			}
		#endregion
		protected jConvertableBinding(string elementPropertyPath, string dataContextPropertyPath)
			: base(elementPropertyPath, dataContextPropertyPath)
		{
			
		}
		public override void Bind()
		{
			// The culture is set before base.Bind so the FromData it runs converts with it; this
			// overwrites any Culture assigned earlier.
			if (uiElement != null) _culture = new CultureInfo(uiElement.Language.IetfLanguageTag);
			base.Bind();
		}

		#region Culture
		public CultureInfo Culture
		{
			get { return _culture; }
			set { _culture = value; }
		}
		#endregion
		#region ConverterMode
		public jConvertMode ConvertingMode
		{
			get { if (Converter is jCurrencyConverter) return jConvertMode.Currency; else return jConvertMode.AsIs; }
			set
			{
				Converter = ConverterUtility.CreateConverterFromConvertingType(value);
				// Currency input then writes on lost focus only, not on every key-up; the Mode
				// setter moves the handlers over.
				if (value == jConvertMode.Currency && Mode == jBindingTriggerMode.OnKeyUpAndLostFocus)
				{
					Mode = jBindingTriggerMode.OnFocusChanged;
				}
			}
		}
		#endregion
	}
}

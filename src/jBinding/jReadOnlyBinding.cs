/*
 * Carries values one way, from the data context into the element. FromData reads Path from the
 * element's DataContext, converts it and writes it to ElementPropertyPath, while ToData does
 * nothing. After each write it raises FromDataProcessed and refreshes peer bindings in the same
 * BindingGroup that ask for it.
 */
using System;
using System.Linq;
using System.Windows;
using solbeBex.Client.Presentation.Common;
using solbeBex.Utility.Extensions;
using System.Windows.Controls;
using solbeBex.Client.Presentation.jBinding.BaseConverters;
using solbeBex.Client.Utility;

namespace solbeBex.Client.Presentation.jBinding
{
	[System.Windows.Markup.ContentProperty("Converter")]
	public class jReadOnlyBinding : jConvertableBinding
	{
		#region ctro
		public jReadOnlyBinding() :this(string.Empty, string.Empty){}
		public jReadOnlyBinding(string elementPropertyPath) : this(elementPropertyPath, string.Empty){}
		public jReadOnlyBinding(string elementPropertyPath, string dataContextPropertyPath)
			: base(elementPropertyPath, dataContextPropertyPath){}
		#endregion

		#region Write data steps
		internal override void FromData()
		{
			object dataValue;
			try
			{
				dataValue = GetValueForTarget();
			}
			catch (SomethingInvalidException)
			{
				// An element whose DataContext is null leaves the target untouched.
				return;
			}
			SetValueToTarget(dataValue);
		}
		public virtual void SetValueToTarget(object dataValue)
		{
			if(uiElement!=null)
			{
				 try
				 {
					// A null for a TextBox's Text becomes an empty string before conversion, and a
					// null TextBox or TextBlock Text after conversion does too; a conversion
					// failure surfaces as a jValidationException.
					if(UIElement is TextBox && ElementPropertyPath == "Text" & dataValue == null)dataValue = string.Empty;
					dataValue = dataValue.CastOrConvert(TargetType);
				}
				 catch(SomethingInvalidException)
				 {
					 throw new jValidationException(jValidationResultType.Error, "Неверное значение");
				 }
				if ((UIElement is TextBlock||UIElement is TextBox) && ElementPropertyPath == "Text"&& dataValue == null)
				{
					dataValue = string.Empty;
				}
				try
				{
					uiElement.SetProperty(ElementPropertyPath, dataValue);
				}
				catch(NotImplementedException)
				{
				}
				try
				{
					SetTargetValueChanged(dataValue);
				}
				catch (Exception ex)
				{
					throw new Exception("Exception occured during FromDataProcessed call. See innerException", ex);
				}
				
			}
		}

		public GroupUpdateMode UpdateGroupMode { get; set; }
		protected void SetTargetValueChanged(object dataValue)
		{
			InvokeTargetValueChanged(dataValue);
		    if (BaseControl != null)
		    {
		        // Peers are taken as a snapshot, limited to jReadOnlyBinding instances whose
		        // UpdateGroupMode is UpdateTargetWhenGroupFromData or Both, and this binding is
		        // skipped.
		        var others = BaseControl.GetjBindingByParentIsThisAndBindingGroup(BindingGroup)
		            .Where(b=>((b is jReadOnlyBinding)&&(((jReadOnlyBinding)b).UpdateGroupMode == GroupUpdateMode.UpdateTargetWhenGroupFromData || ((jReadOnlyBinding)b).UpdateGroupMode == GroupUpdateMode.Both))).ToArray();
                foreach (var jBindingBase in others)
                {
                    if(jBindingBase!=this)jBindingBase.UpdateTarget();
                }

		    }
		}
		public event EventHandler<GenericEventArgs<object>> FromDataProcessed;
		public void InvokeTargetValueChanged(object val)
		{
			if (FromDataProcessed != null) FromDataProcessed(this, new GenericEventArgs<object>(val));
		}
		public virtual object GetValueForTarget()
		{
			if(uiElement!=null)
			{
				if (uiElement.DataContext == null) throw new SomethingInvalidException();
				// Reads uiElement.DataContext directly, not CurrentDataContext; a missing property
				// gives null, which SetValueToTarget then writes.
				if (uiElement.DataContext.HasProperty(Path))
				{
					var res = uiElement.DataContext.GetProperty(Path);
					res = (Convert(res));
					return res;
				}
			}
			return null;
		}
		#endregion
		#region Read data steps
		/// <summary>
		/// Empty, so element events that reach ToData change nothing in the data.
		/// </summary>
		internal override void ToData()
		{
		}
		#endregion



	}
}

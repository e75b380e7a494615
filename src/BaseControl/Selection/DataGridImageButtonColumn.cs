/*
 * Read-only, auto-width grid column that draws a small image button in each cell and raises its
 * own Click event with that row's item. The button's image, content and tooltip are copied from
 * the column's properties when each cell is generated, so later changes to them do not reach
 * buttons that already exist.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using solbeBex.Client.Presentation.Controls;

namespace solbeBex.Client.Presentation.BaseControl.Selection
{
	public class DataGridImageButtonColumn : DataGridTextColumn
	{
		public DataGridImageButtonColumn()
		{
			IsReadOnly = true;
			Width = DataGridLength.Auto;
		}
		/// <summary>
		/// Nothing to undo, since the cells are never edited.
		/// </summary>
		protected override void CancelCellEdit(FrameworkElement editingElement, object uneditedValue)
		{
			
		}

		protected override FrameworkElement GenerateEditingElement(DataGridCell cell, object dataItem)
		{
			throw new InvalidOperationException("DataGridGoDetailsColumn can not be not IsReadOnly and can not generate editing element");
		}

		protected override FrameworkElement GenerateElement(DataGridCell cell, object dataItem)
		{
			var button = new ImageButton()
			{
				Margin = new Thickness(2),
				VerticalAlignment = VerticalAlignment.Center,
				Image = ButtonImage,
				Content = ButtonContent,
				ImageWidth = 14,
				ImageHeight = 14
			};
			ToolTipService.SetToolTip(button, ButtonTooltip);
			button.Click += button_Clicked;

			// A set Binding replaces ButtonContent as the button's content, because the binding is
			// applied after the local value.
			if (Binding != null)
			{
				button.SetBinding(ContentControl.ContentProperty, Binding);
			}

			return button;
		}

		public object ButtonTooltip { get; set; }

		public object ButtonContent { get; set; }

		public ImageSource ButtonImage { get; set; }


		void button_Clicked(object sender, RoutedEventArgs e)
		{
			var button = (FrameworkElement)sender;
			// The button's DataContext is the row's item, so handlers receive the object of the
			// clicked row.
			InvokeClick(button.DataContext);
		}


		public event EventHandler<RowSelectedEventArgs> Click;

		public void InvokeClick(object data)
		{
			// Copying the handler to a local first keeps an unsubscribe between the check and the
			// call from leaving it null.
			var handler = Click;
			if (handler != null) handler(this, new RowSelectedEventArgs(data));
		}
	}
}

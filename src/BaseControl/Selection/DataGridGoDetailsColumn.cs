/*
 * Read-only grid column that shows each cell as a hyperlink bound to the column's Binding. A click
 * reports the row's item to the enclosing obreRixGrid as a request to show details.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using solbeBex.Client.Utility;

namespace solbeBex.Client.Presentation.BaseControl.Selection
{
	public class DataGridGoDetailsColumn : DataGridTextColumn
	{
		public DataGridGoDetailsColumn()
		{
			IsReadOnly = true;
		}

		/// <summary>
		/// Nothing to undo, since the cells are never edited.
		/// </summary>
		protected override void CancelCellEdit(FrameworkElement editingElement, object uneditedValue)
		{
        
		}

		/// <summary>
		/// The constructor sets IsReadOnly, so the grid has no reason to ask this column for an
		/// editor.
		/// </summary>
		protected override FrameworkElement GenerateEditingElement(DataGridCell cell, object dataItem)
		{
			throw new InvalidOperationException("DataGridGoDetailsColumn can not be not IsReadOnly and can not generate editing element");
		}

		protected override FrameworkElement GenerateElement(DataGridCell cell, object dataItem)
		{
			var link = new HyperlinkButton()
			{
				Margin = new Thickness(4), 
				VerticalAlignment = VerticalAlignment.Center
			};
			link.Click += HyperlinkButtonOnClick;
			if (Binding != null)
			{
				link.SetBinding(ContentControl.ContentProperty, Binding);
			}
			return link;
		}

		void HyperlinkButtonOnClick(object sender, RoutedEventArgs routedEventArgs)
		{
			var hyperlinkButton = (FrameworkElement) sender;
			// The column only works inside a obreRixGrid; without such an ancestor this call fails
			// with a null reference.
			var grid = hyperlinkButton.FindAncestor<obreRixGrid>();
			// The link's DataContext is the row's item, which the grid gives to each cell element.
			grid.InvokeShowDetailsClicked(new RowSelectedEventArgs(hyperlinkButton.DataContext));
		}
	}
}

/*
 * Combines a list of child read-only bindings into one target value. Each child's
 * GetValueForTarget result is collected in list order and passed as one array to MultiConverter.
 * Bind points every child at this binding's UI element and subscribes to its FromDataProcessed
 * event, so that event on any child makes this binding call UpdateTarget. Unbind unbinds the
 * children and refreshes through FromData, and a data context change calls Bind on every child
 * again.
 */
using System;
using System.Windows;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Markup;
using solbeBex.Client.Presentation.jBinding.BaseConverters.BaseMultiConverter;

namespace solbeBex.Client.Presentation.jBinding
{
    [ContentProperty("Bindings")]
    public class jMultiBinding : jReadOnlyBinding
    {
        public jMultiBinding()
            : this(null)
        { }

        public jMultiBinding(string elementPropertyPath)
        : base(elementPropertyPath, null)
        { Bindings = new List<jReadOnlyBinding>(2); }

        public IMultiConverter MultiConverter { get; set; }
        public List<jReadOnlyBinding> Bindings { get; set; }

        public override object GetValueForTarget()
        {
            // Without a converter the child values cannot be combined into one, so the call fails.
            if (MultiConverter == null) throw new NotImplementedException("Необходимо указать MultiConverter");
            var values = Bindings.Select(b => b.GetValueForTarget()).ToArray();
            return MultiConverter.Convert(values);
        }

        internal override void Unbind()
        {
            foreach (var b in Bindings)
            {
                b.FromDataProcessed -= UpdateOnChildrenDataContextChanged();
                b.Unbind();
            }
            FromData();
        }

        public override void Bind()
        {
            foreach (var b in Bindings)
            {
                // Each child gets a path that does not exist, so its own FromData cannot write
                // into the element; only this binding writes the combined value.
                b.ElementPropertyPath = "The path does not exist. So the binding cannot bring the value by FromData call";
                b.FromDataProcessed += UpdateOnChildrenDataContextChanged();
                b.UIElement = UIElement;
                b.Bind();
            }
            FromData();
        }

        private EventHandler<GenericEventArgs<object>> UpdateOnChildrenDataContextChanged()
        {
            return (sender, args) => UpdateTarget();
        }

        protected override void CurrentDataContextChanged(object oldDataContext)
        {
            foreach (var b in Bindings)
            {
                b.Bind();
            }
        }
    }
}

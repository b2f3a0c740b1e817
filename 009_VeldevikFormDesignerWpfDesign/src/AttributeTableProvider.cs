using Microsoft.Windows.Design.Metadata;

namespace Veldevik.FormDesigner.Wpf.Design
{
    /// <summary>
    /// Is used to create an attribute table for design-time experience.
    /// </summary>
    internal class AttributeTableProvider : IProvideAttributeTable
    {
        /// <inheritdoc/>
        public AttributeTable AttributeTable =>
            new ControlsAttributeTableBuilder().CreateTable();
    }
}

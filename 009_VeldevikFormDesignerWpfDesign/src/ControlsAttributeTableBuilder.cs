/*
 * Builds a design-time attribute table that shows the listed designer controls in the toolbox and
 * hides every other public FrameworkElement subclass of their assembly. The constructor scans the
 * assembly once and registers one callback per matching type.
 */
#nullable enable

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

using Veldevik.Common;
using Veldevik.FormDesigner.Wpf.Outline;
using Veldevik.FormDesigner.Wpf.PropertyGrid;
using Veldevik.FormDesigner.Wpf.Toolbox;
using Microsoft.Windows.Design;
using Microsoft.Windows.Design.Metadata;

namespace Veldevik.FormDesigner.Wpf.Design
{
    /// <summary>
    /// Is a design time <see cref="AttributeTableBuilder"/> providing <see cref="ToolboxBrowsableAttribute"/>s.
    /// </summary>
    public class ControlsAttributeTableBuilder : AttributeTableBuilder
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ControlsAttributeTableBuilder"/> class.
        /// </summary>
        public ControlsAttributeTableBuilder()
        {
            // Membership here decides Yes versus No for each scanned type.
            var toolboxBrowsableType = new HashSet<Type>
            {
                typeof(FormDesignerControl),
                typeof(PropertyGridControl),
                typeof(OutlineControl),
                typeof(ToolboxControl),
            };

            var frameworkElementType = typeof(FrameworkElement);

            // Only the assembly declaring the set's first element is scanned, so types in other
            // assemblies get no attribute.
            foreach (var type in AssemblyUtilities.GetTypes(toolboxBrowsableType.First().Assembly)
                .Where(x => x.IsPublic && x.IsSubclassOf(frameworkElementType)))
            {
                // Contains matches exact types, so a subclass of a listed control gets No.
                var toolboxValue = toolboxBrowsableType.Contains(type)
                    ? ToolboxBrowsableAttribute.Yes
                    : ToolboxBrowsableAttribute.No;
                AddTypeAttributes(
                    type,
                    toolboxValue);
            }
        }

        private void AddTypeAttributes(Type type, params Attribute[] attribs)
        {
            // Attributes are added only when the builder runs this callback for the type.
            AddCallback(
                type,
                builder =>
                {
                    builder.AddCustomAttributes(attribs);
                });
        }
    }
}

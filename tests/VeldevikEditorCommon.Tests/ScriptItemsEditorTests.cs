using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Veldevik.Scripter;
using Veldevik.Scripter.Design;
using Xunit;

namespace Veldevik.Editor.Common.Tests
{
    public class ScriptItemsEditorTests
    {
        [Fact]
        public void AddCreatesAScriptGlobalItemInTheList()
        {
            var items = new List<ScriptGlobalItem>();
            var editor = new ScriptItemsEditor(typeof(IList<ScriptGlobalItem>));
            var service = new EditorService();
            // The same object serves as both the descriptor context and the service provider.
            var result = (IList<ScriptGlobalItem>)editor.EditValue(service, service, items);
            ScriptGlobalItem item = Assert.Single(result);
            // A newly added item has an empty name and no object.
            Assert.Equal(string.Empty, item.Name);
            Assert.Null(item.Obj);
        }

        /// <summary>
        /// The property being edited: shows the editor's form and presses its Add and OK buttons.
        /// </summary>
        private class EditorService : ITypeDescriptorContext, IWindowsFormsEditorService
        {
            /// <summary>
            /// Only the editor service is offered; every other service request gets null.
            /// </summary>
            public object GetService(Type serviceType) => serviceType == typeof(IWindowsFormsEditorService) ? this : null;

            public DialogResult ShowDialog(Form dialog)
            {
                // ShowDialog blocks until the form closes, so the buttons are pressed from the
                // Shown handler.
                dialog.Shown += (s, e) =>
                {
                    Press(dialog, "Add");
                    Press(dialog, "OK");
                };
                return dialog.ShowDialog();
            }

            public IContainer Container => null;

            public object Instance => this;

            public PropertyDescriptor PropertyDescriptor => null;

            public bool OnComponentChanging() => true;

            public void OnComponentChanged()
            {
            }

            public void CloseDropDown()
            {
            }

            public void DropDownControl(Control control)
            {
            }

            /// <summary>
            /// The "&amp;" mnemonic marker is removed before comparing. First throws when no button
            /// matches.
            /// </summary>
            private static void Press(Control parent, string text) =>
                All(parent).OfType<Button>().First(x => x.Text.Replace("&", string.Empty) == text).PerformClick();

            /// <summary>
            /// Walks every nested control, each parent before its children.
            /// </summary>
            private static IEnumerable<Control> All(Control parent) =>
                parent.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));
        }
    }
}

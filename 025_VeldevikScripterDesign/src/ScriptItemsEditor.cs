/*
 * Lets a designer edit a list of ScriptGlobalItem entries one at a time, and creates each new
 * entry blank whatever item type is requested.
 */
using System;
using System.ComponentModel.Design;
using System.Collections.Generic;

namespace Veldevik.Scripter.Design
{
    public class ScriptItemsEditor : CollectionEditor
    {
        public ScriptItemsEditor(Type type)
            : base(typeof(IList<ScriptGlobalItem>))
        {
        }

        protected override object CreateInstance(Type itemType)
        {
            // The null-forgiving operators let null through the nullable checks for the last two
            // constructor arguments.
            return new ScriptGlobalItem(string.Empty, null!, null!);
        }

        protected override bool CanSelectMultipleInstances()
        {
            return false;
        }

        protected override Type CreateCollectionItemType()
        {
            return typeof(ScriptGlobalItem);
        }
    }
}

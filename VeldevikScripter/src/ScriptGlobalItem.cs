using System;
using Veldevik.Common;

namespace Veldevik.Scripter
{
    /// <summary>
    /// An object that a script sees under a global name, with the type it is offered as.
    /// </summary>
    public class ScriptGlobalItem : IScriptGlobalItem
    {
        public ScriptGlobalItem(string name, Type type, object value)
        {
            Name = name;
            Type = type;
            Obj = value;
        }

        public string Name { get; set; }

        public Type Type { get; set; }

        public object Obj { get; set; }
    }
}

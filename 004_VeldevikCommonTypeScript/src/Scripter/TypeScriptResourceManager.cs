using System;
using System.ComponentModel;

namespace Veldevik.Scripter.TypeScript
{
    /// <summary>
    /// The resource manager that scripts use for the resources of their forms and controls.
    /// </summary>
    public class TypeScriptResourceManager : ComponentResourceManager
    {
        public TypeScriptResourceManager(Type resourceSource)
            : base(resourceSource)
        {
        }
    }
}

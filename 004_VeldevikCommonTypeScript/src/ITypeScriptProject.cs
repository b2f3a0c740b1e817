using System;

namespace Veldevik.Common.TypeScript
{
    /// <summary>
    /// A TypeScript project: where its type definitions are, which its parser reads.
    /// </summary>
    public interface ITypeScriptProject : ITypeDefinitionsLocator, IDisposable
    {
    }
}

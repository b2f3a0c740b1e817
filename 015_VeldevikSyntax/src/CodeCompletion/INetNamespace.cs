namespace Veldevik.Syntax.CodeCompletion
{
    /// <summary>
    /// Represents a .NET namespace import.
    /// </summary>
    public interface INetNamespace
    {
        /// <summary>
        /// Gets or sets the namespace name.
        /// </summary>
        string Namespace { get; set; }

        /// <summary>
        /// Gets or sets the alias of the namespace.
        /// </summary>
        string Alias { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the namespace is a system one.
        /// </summary>
        bool System { get; set; }

        /// <summary>
        /// Gets or sets user-defined data associated with the namespace.
        /// </summary>
        object UserData { get; set; }

        /// <summary>
        /// Gets the name of the namespace.
        /// </summary>
        /// <returns>The name of the namespace.</returns>
        string GetName();
    }
}

namespace Veldevik.Common
{
    /// <summary>
    /// A serializable copy of an object's settings, tied to the object it reads from and writes to.
    /// </summary>
    public interface ISerializationInfo
    {
        /// <summary>
        /// Ties the info to its owner and writes the loaded values into it.
        /// </summary>
        void FixupReferences(object owner);

        /// <summary>
        /// Reads the owner's values into the info.
        /// </summary>
        void Load();
    }
}

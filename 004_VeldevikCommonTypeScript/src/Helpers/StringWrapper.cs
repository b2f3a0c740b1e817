namespace Veldevik.Common.TypeScript.Helpers
{
    /// <summary>
    /// String wrapper.
    /// </summary>
    public abstract class StringWrapper: ValueObject<StringWrapper>
    {
        /// <summary>
        /// Initializes a new instance with specified string.
        /// </summary>
        /// <param name="value">The string.</param>
        public StringWrapper(string value)
        {
            // The value is stored as given; equality and hashing below dereference it, so a null
            // value makes them throw.
            Value = value;
        }

        /// <summary>
        /// Gets the wrapped string.
        /// </summary>
        public string Value { get; }

        /// <summary>
        /// Returns a string that represents the currrent object.
        /// </summary>
        /// <returns></returns>
        public override string? ToString()
        {
            return Value;
        }

        /// <summary>
        /// Returns a <see cref="bool"/>. <c>true</c> if two objects are equal.
        /// </summary>
        /// <param name="other">The other.</param>
        /// <returns></returns>
        protected override bool EqualsCore(StringWrapper other)
        {
            // Comparison is ordinal and case-sensitive, so "Class" and "class" are different
            // values.
            return Value == other.Value;
        }

        /// <summary>
        /// Returns a hash code.
        /// </summary>
        /// <returns></returns>
        protected override int GetHashCodeCore()
        {
            // The hash comes only from the string, matching EqualsCore so equal wrappers hash
            // alike.
            return Value.GetHashCode();
        }
    }
}

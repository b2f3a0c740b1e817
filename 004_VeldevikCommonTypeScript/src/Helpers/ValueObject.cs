namespace Veldevik.Common.TypeScript.Helpers
{
    /// <summary>
    /// An object compared by its value: equal objects of the same type have equal hash codes.
    /// </summary>
    public abstract class ValueObject<T>
        where T : ValueObject<T>
    {
        public override bool Equals(object? obj)
            => obj is T other && GetType() == other.GetType() && EqualsCore(other);

        public override int GetHashCode() => GetHashCodeCore();

        protected abstract bool EqualsCore(T other);

        protected abstract int GetHashCodeCore();
    }
}

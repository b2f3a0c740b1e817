using System.Threading;

namespace Veldevik.Common.License
{
    /// <summary>
    /// A boolean that all processes of the user see: it is true while some process holds the named
    /// mutex, so it falls back to false when every process that set it has reset it or ended.
    /// </summary>
    public class InterprocessFlag
    {
        private readonly string name;
        private Mutex? mutex;

        public InterprocessFlag(string name)
        {
            this.name = name;
        }

        public bool Value
        {
            get
            {
                if (mutex != null)
                    return true;
                if (!Mutex.TryOpenExisting(name, out var other))
                    return false;
                other.Dispose();
                return true;
            }

            set
            {
                if (value)
                {
                    mutex ??= new Mutex(false, name);
                }
                else
                {
                    mutex?.Dispose();
                    mutex = null;
                }
            }
        }
    }
}

using System;

namespace Veldevik.Common.TypeScript.HostObjects
{
    /// <summary>
    /// How a host item is exposed: ClearScript's HostItemFlags, with the same values, plus
    /// <see cref="GenerateDescriptions"/>, a bit that HostItemFlags does not use.
    /// </summary>
    [Flags]
    public enum HostItemOptions
    {
        None = 0,
        GlobalMembers = 1,
        PrivateAccess = 2,
        DirectAccess = 4,
        HideDynamicMembers = 8,

        /// <summary>Type definitions of the item are generated for scripts.</summary>
        GenerateDescriptions = 0x100,
    }
}

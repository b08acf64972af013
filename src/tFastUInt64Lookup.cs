using System.Collections.Generic;

namespace BioLogViewer
{
    /// <summary>
    /// A set of 64-bit values that answers in constant time whether a value was seen.
    /// </summary>
    class tFastUInt64Lookup
    {
        readonly HashSet<ulong> Values = new HashSet<ulong>();

        /// <summary>
        /// True when the value was already there; with AAdd set, the value is added.
        /// </summary>
        public bool LookupValue(ulong AValue, bool AAdd)
        {
            if (Values.Contains(AValue))
                return true;
            if (AAdd)
                Values.Add(AValue);
            return false;
        }
    }
}

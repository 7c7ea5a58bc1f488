using System;

namespace Genesis
{
    public static class GuidExtentions
    {
        /// <summary>
        /// Converts a GUID to raw GUID.
        /// </summary>
        public static string ToRaw(this Guid value)
        {
            // Format "N" gives 32 hex digits with no hyphens or braces.
            return value.ToString("N");
        }
    }
}

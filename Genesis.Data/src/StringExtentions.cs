using System;

namespace Genesis
{
    public static class StringExtentions
    {
        /// <summary>
        /// Converts a raw GUID to GUID.
        /// </summary>
        public static Guid ToGuid(this string value)
        {
            // Null maps to Guid.Empty; text in no GUID format throws FormatException.
            if (value == null)
            {
                return Guid.Empty;
            }

            return new Guid(value);
        }
    }
}

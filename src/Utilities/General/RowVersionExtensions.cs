namespace VALNEVIK.Huxley.Utilities.General
{
    /// <summary>
    /// Reads a change counter (row version), kept as bytes with the most significant first.
    /// </summary>
    public static class RowVersionExtensions
    {
        /// <summary>
        /// The counter as a number: its last eight bytes, most significant first; 0 for null or
        /// no bytes.
        /// </summary>
        public static ulong ToUlong(this byte[] rowVersion)
        {
            ulong value = 0;
            if (rowVersion == null)
            {
                return value;
            }

            var start = rowVersion.Length > 8 ? rowVersion.Length - 8 : 0;
            for (var i = start; i < rowVersion.Length; i++)
            {
                value = (value << 8) | rowVersion[i];
            }

            return value;
        }
    }
}

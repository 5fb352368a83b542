/*
 * Counts how many cell types in the map are flagged as shown; an empty map gives 0, and hidden
 * types add nothing.
 */
using System.Collections.Generic;

namespace SlideSeqReader
{
    public static class CalChecked
    {
        /// <summary>The number of cell types that are shown.</summary>
        public static int countChecked(Dictionary<string, bool> display_array)
        {
            int count = 0;
            foreach (bool shown in display_array.Values)
            {
                if (shown)
                    ++count;
            }
            return count;
        }
    }
}

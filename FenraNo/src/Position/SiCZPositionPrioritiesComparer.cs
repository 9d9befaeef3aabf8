using System.Collections.Generic;
using System.Linq;

namespace FenraNo.Position
{
    /// <summary>
    /// Orders z-position items by their priorities, level by level: the first level decides, the
    /// next one only on a tie. A missing level counts as zero. The item sorted last is the front.
    /// </summary>
    public static class SiCZPositionPrioritiesComparer
    {
        public static int CompareZPriorities(SiIZPositionItem x, SiIZPositionItem y, int prioLevels)
        {
            int[] px = x.GetZPriorities();
            int[] py = y.GetZPriorities();
            for (int level = 0; level < prioLevels; level++)
            {
                int a = px != null && level < px.Length ? px[level] : 0;
                int b = py != null && level < py.Length ? py[level] : 0;
                if (a != b)
                    return a < b ? -1 : 1;
            }
            return 0;
        }

        /// <summary>The items from back to front; items of equal priority keep their order.</summary>
        public static IList<SiIZPositionItem> Sort(IEnumerable<SiIZPositionItem> items, int prioLevels)
        {
            return items.OrderBy(item => item, Comparer<SiIZPositionItem>.Create((x, y) => CompareZPriorities(x, y, prioLevels))).ToList();
        }
    }
}

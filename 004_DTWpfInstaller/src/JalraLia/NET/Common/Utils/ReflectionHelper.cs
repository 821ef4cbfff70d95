using System.Collections;
using System.Linq;

namespace JalraLia.NET.Common.Utils
{
    public static class ReflectionHelper
    {
        /// <summary>
        /// Makes target hold the same items as source: items missing from source are removed and
        /// new ones appended. Items are matched with Equals, so the target list raises changes only
        /// for what differs.
        /// </summary>
        public static void CompareAndChangeCollections(IList target, IEnumerable source)
        {
            var sourceItems = source.Cast<object>().ToList();

            foreach (var item in target.Cast<object>().ToList())
            {
                if (!sourceItems.Contains(item))
                    target.Remove(item);
            }

            foreach (var item in sourceItems)
            {
                if (!target.Contains(item))
                    target.Add(item);
            }
        }
    }
}

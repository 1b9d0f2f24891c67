/*
 * Extension methods that build Entity Framework item queries with custom field and custom list
 * data eager-loaded, and that read values from that data in memory. The query methods return an
 * unexecuted IQueryable over either the flat or the regular presentation context, so callers can
 * add filters before it runs. The value readers then search the collections those queries loaded.
 */
using VALNEVIK.Huxley.Presentation.API;
using System.Linq;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;
using Microsoft.EntityFrameworkCore;

using VALNEVIK.Huxley.Presentation.Entities.EF;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Inventory
{
    public static class ItemQueryExtensions
    {
        /// <summary>
        /// Finds the first list entry whose owning custom list has the given ListIndex and returns
        /// its value. If no entry matches, or the match has a null value, defaultValue is returned.
        /// For example, with entries whose ListIndex is 1 and 2, index 2 gives the second entry's
        /// value. The predicate walks CustomListValue and then CustomList, which GetItemQuery loads
        /// through ThenInclude.
        /// </summary>
        public static string GetCustomListValue(this PFItem item, int index, string defaultValue = null)
        {
            return item.InventoryCustomListValue.FirstOrDefault(x => x.CustomListValue.CustomList.ListIndex == index)?.CustomListValue?.Value ?? defaultValue;
        }
        public static string GetCustomListValue(this PItem item, int index, string defaultValue = null)
        {
            return item.InventoryCustomListValue.FirstOrDefault(x => x.CustomListValue.CustomList.ListIndex == index)?.CustomListValue?.Value ?? defaultValue;
        }

        /// <summary>
        /// Matches directly on FieldIndex of the item's custom field values. It falls back to
        /// defaultValue in the same way when nothing matches or the value is null.
        /// </summary>
        public static string GetCustomFieldValue(this PFItem item, int index, string defaultValue = null)
        {
            return item.ItemCustomFieldValue.FirstOrDefault(x => x.FieldIndex == index)?.Value ?? defaultValue;
        }
        public static string GetCustomFieldValue(this PItem item, int index, string defaultValue = null)
        {
            return item.ItemCustomFieldValue.FirstOrDefault(x => x.FieldIndex == index)?.Value ?? defaultValue;
        }

        #region MyRegion
        
        /// <summary>
        /// Loads the custom field values and, for each custom list link, its list value and that
        /// value's list, which the readers above walk.
        /// </summary>
        public static IQueryable<PFItem> GetItemQuery(this IEFFlatPresentationContext context)
        {
            return context.GetTable<PFItem>()
                       .Include(_=> _.ItemCustomFieldValue)
                       .Include(_ => _.InventoryCustomListValue)
                         .ThenInclude(_ => _.CustomListValue)
                           .ThenInclude(_ => _.CustomList)
                       .Select(item => item);
        }  
        
        public static IQueryable<PItem> GetItemQuery(this IEFPresentationContext context)
        {
            return context.GetTable<PItem>()
                       .Include(_ => _.ItemCustomFieldValue)
                       .Include(_ => _.InventoryCustomListValue)
                         .ThenInclude(_ => _.CustomListValue)
                           .ThenInclude(_ => _.CustomList)
                       .Select(item => item);
        }

        /// <summary>
        /// Loads the same graph as GetItemQuery, plus InventoriedItem.
        /// </summary>
        public static IQueryable<PFItem> GetExtendedItemQuery(this IEFFlatPresentationContext context)
        {
            return context.GetTable<PFItem>()
                       .Include(_ => _.InventoriedItem)
                       .Include(_ => _.ItemCustomFieldValue)
                       .Include(_ => _.InventoryCustomListValue)
                         .ThenInclude(_ => _.CustomListValue)
                           .ThenInclude(_ => _.CustomList)
                       .Select(item => item);
        }
      
        public static IQueryable<PFItem> GetItemQueryWithInventoriedItem(this IEFFlatPresentationContext context)
        {
            return context.GetTable<PFItem>()
                       .Include(_ => _.ItemCustomFieldValue)
                       .Include(_ => _.InventoriedItem)
                       .Include(_ => _.InventoryCustomListValue)
                         .ThenInclude(_ => _.CustomListValue)
                           .ThenInclude(_ => _.CustomList)
                       .Select(item => item);
        }

        #endregion
    }
}

/*
 * Extension helpers that filter, remove and replace IIdentifiable items by comparing their Id
 * strings; the public ExceptByIds projects the second sequence to ids and passes them to the
 * private overload, and ReplaceById builds on RemoveById.
 */
using System.Collections.Generic;
using System.Linq;

namespace Enterprise.Configuration.Subsets
{
    public static class IdentifiableItemsExtensions
    {
        public static IEnumerable<TItem1> ExceptByIds<TItem1, TItem2>(this IEnumerable<TItem1> items1, IEnumerable<TItem2> items2)
            where TItem1 : IIdentifiable
            where TItem2 : IIdentifiable
        {
            return items1.ExceptByIds(items2.Select(item2 => item2.Id));
        }

        public static void RemoveById<TItem>(this ICollection<TItem> items, string id)
            where TItem : class, IIdentifiable
        {
            // SingleOrDefault throws InvalidOperationException when two items share the id; when
            // no item matches it yields null and nothing is removed.
            var itemToRemove = items.SingleOrDefault(i => i.Id == id);
            if (itemToRemove != null)
            {
                items.Remove(itemToRemove);
            }
        }
    
        public static void ReplaceById<TItem>(this ICollection<TItem> items, TItem item) 
            where TItem : class, IIdentifiable
        {
            items.RemoveById(item.Id);
            items.Add(item);
        }

        private static IEnumerable<TItem> ExceptByIds<TItem>(this IEnumerable<TItem> items, IEnumerable<string> ids)
            where TItem : IIdentifiable
        {
            return items.Where(item => !ids.Contains(item.Id));
        }
    }
}

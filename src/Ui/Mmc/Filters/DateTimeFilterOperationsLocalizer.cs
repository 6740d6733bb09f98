/*
 * Maps each of the four DateTimeFilterOperations values to display text from the resource
 * provider, building a new dictionary on every call. Equals uses the date-specific DateEquals
 * string, not the plain Equals string that the text-filter localizer uses.
 */
using System.Collections.Generic;
using Enterprise.Common.Localizing;

namespace Enterprise.Configuration.Subsets.Ui.Mmc.Filters
{
    public sealed class DateTimeFilterOperationsLocalizer : EnumLocalizer<DateTimeFilterOperations>
    {
        public override IDictionary<DateTimeFilterOperations, string> GetLocalizedValuesDictionary(IResourceProvider resourceProvider)
        {
            return new Dictionary<DateTimeFilterOperations, string>
            {
                {DateTimeFilterOperations.Equals, resourceProvider.GetString_FilterOperation_DateEquals()},
                {DateTimeFilterOperations.After, resourceProvider.GetString_FilterOperation_After()},
                {DateTimeFilterOperations.Before, resourceProvider.GetString_FilterOperation_Before()},
                {DateTimeFilterOperations.Range, resourceProvider.GetString_FilterOperation_Range()}
            };
        }
    }
}

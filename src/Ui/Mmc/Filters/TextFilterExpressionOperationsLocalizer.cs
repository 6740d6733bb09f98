/*
 * Maps the two TextFilterExpressionOperations values, Equals and Contains, to display text from
 * the resource provider. The dictionary is rebuilt, and both strings fetched again, on every call.
 */
using System.Collections.Generic;
using Enterprise.Common.Localizing;

namespace Enterprise.Configuration.Subsets.Ui.Mmc.Filters
{
    public sealed class TextFilterExpressionOperationsLocalizer : EnumLocalizer<TextFilterExpressionOperations>
    {
        public override IDictionary<TextFilterExpressionOperations, string> GetLocalizedValuesDictionary(IResourceProvider resourceProvider)
        {
            return new Dictionary<TextFilterExpressionOperations, string>
            {
                {TextFilterExpressionOperations.Equals, resourceProvider.GetString_FilterOperation_Equals()},
                {TextFilterExpressionOperations.Contains, resourceProvider.GetString_FilterOperation_Contains()}
            };
        }
    }
}

/*
 * A DNS zone with a weight. Zone must be dot-separated labels that start and end with a letter or
 * digit, so "a-b.example" passes but "-a.b" and "a." fail. Weight must be 1 to 100 and defaults to
 * 1.
 */
using System;

using Enterprise.Common;
using Enterprise.Configuration.Validation;

namespace Enterprise.Configuration.Subsets
{
  public interface IDnsListItem
  {
    [RegexValidator(
      Pattern = @"^(([a-zA-Z0-9]([a-zA-Z0-9\-]*[a-zA-Z0-9])?)(\.(?=[a-zA-Z0-9]))?)+$",
      MessageTemplateResourceId = "Antispam_NotAValidZone")]
    String Zone { get; set; }

    [IntRangeValidator(LowerBound = 1, UpperBound = 100)]
    [DefaultPropertyValue(1)]
    Int32 Weight { get; set; }
  }
}

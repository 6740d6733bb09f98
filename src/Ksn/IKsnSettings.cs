/*
 * Whether the cloud service is used, off by default, and its timeout, which defaults to 5 and is
 * validated to the range 1 through 600.
 */
using Enterprise.Common;
using Enterprise.Configuration.Validation;

namespace Enterprise.Configuration.Subsets.Ksn
{
  public interface IKsnSettings // current settings of ksn
  {
    [PropertyUserFriendlyName("UseKSN")]
    [DefaultPropertyValue(false)]
    bool UseCloud { get; set; }

    [PropertyUserFriendlyName("KSNTimeout")]
    [DefaultPropertyValue(5)] // seconds
    [IntRangeValidator(LowerBound = 1, UpperBound = 600)] 
    int CloudTimeout { get; set; }
  }
}

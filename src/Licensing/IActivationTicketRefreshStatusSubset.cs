/*
 * Keeps the status code and date of the last activation ticket refresh check; the code defaults to
 * its enum's default value.
 */
using System;

using Enterprise.Common;
using Enterprise.Eka.Interfaces.Licensing;

namespace Enterprise.Configuration.Subsets.Licensing
{
  public interface IActivationTicketRefreshStatusSubset
  {
    [DefaultPropertyValue(default(LicenseOperationStatusCode))]
    LicenseOperationStatusCode LastStatusCode { get; set; }

    DateTime LastCheckDate { get; set; }
  }
}

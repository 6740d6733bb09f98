/*
 * Holds stored licensing bytes and date, a functionality level, a web service address, an
 * administrator email address and Exchange credentials. FunctionalityLevel has a declared default,
 * and both credential properties are marked as sensitive information.
 */
using System.Collections.Generic;

using Enterprise.Common.Ksn;
using Enterprise.Eka.Interfaces.Licensing;
using Enterprise.Common;

namespace Enterprise.Configuration.Subsets.Bvt
{
  public interface ICrossAutoTestStateSubset
  {
    IList<byte> BaseLicensingRawData { get; set; }

    System.DateTime LicensingDate { get; set; }

    [DefaultPropertyValue(FunctionalityLevel.KsnPartlyConnectedBaseFunctionality)]
    FunctionalityLevel FunctionalityLevel { get; set; }

    string WebServiceAddress { get; set; }

    string AdministratorEmailAddress { get; set; }

    [SensitiveInformation]
    string ExchangeAuthenticationLogin { get; set; }

    [SensitiveInformation]
    string ExchangeAuthenticationPassword { get; set; }
  }
}

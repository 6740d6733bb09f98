// Stand-in for the marker attribute of the maker's common library (Enterprise.Common.ConfigurationManagement).
using System;

namespace Enterprise.Common.ConfigurationManagement
{
  [AttributeUsage(AttributeTargets.Interface)]
  public sealed class ReturnDefaultIfPermissionExceptionOnReadOccuredAttribute : Attribute
  {
  }
}

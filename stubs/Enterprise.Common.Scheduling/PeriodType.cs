// Stand-in for the schedule period types of the maker's common library (Enterprise.Common.Scheduling).
namespace Enterprise.Common.Scheduling
{
  public enum PeriodType
  {
    PeriodConstantDays
  }
}

namespace Enterprise.Configuration.Subsets.Scheduling
{
  /// <summary>
  /// Subset that defines the time of day at which a task runs every day.
  /// </summary>
  public interface IEveryDaySchedule : IDayTimeDefinedSchedule
  {
  }
}

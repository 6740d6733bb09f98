namespace Enterprise.Configuration.Subsets
{
  /// <summary>
  /// Classes which can be uniquely identified by string.
  /// </summary>
  public interface IIdentifiable
  {
    string Id { get; set; }
  }
}

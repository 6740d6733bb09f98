// Stand-in for the validator base and results of Enterprise Library's validation block (Microsoft.Practices.EnterpriseLibrary.Validation),
// written from its callers in src/.
using System.Collections;
using System.Collections.Generic;

namespace Microsoft.Practices.EnterpriseLibrary.Validation
{
  public abstract class Validator
  {
    protected Validator(string messageTemplate, string tag)
    {
      _messageTemplate = messageTemplate;
      Tag = tag;
    }

    /// <summary>
    /// The template given or set; the default template only when read while unset.
    /// </summary>
    public string MessageTemplate
    {
      get { return _messageTemplate ?? DefaultMessageTemplate; }
      set { _messageTemplate = value; }
    }

    /// <summary>
    /// Read-only in this stub; Enterprise Library's Validator.Tag can also be set.
    /// </summary>
    public string Tag { get; }

    protected virtual string DefaultMessageTemplate
    {
      get { return null; }
    }

    public ValidationResults Validate(object target)
    {
      var validationResults = new ValidationResults();
      DoValidate(target, target, null, validationResults);
      return validationResults;
    }

    public abstract void DoValidate(object objectToValidate, object currentTarget, string key, ValidationResults validationResults);

    protected void LogValidationResult(ValidationResults validationResults, string message, object target, string key)
    {
      validationResults.AddResult(new ValidationResult(message, key, target));
    }

    private string _messageTemplate;
  }

  public sealed class ValidationResult
  {
    public ValidationResult(string message, string key, object target)
    {
      Message = message;
      Key = key;
      Target = target;
    }

    public string Message { get; }
    public string Key { get; }
    public object Target { get; }
  }

  public sealed class ValidationResults : IEnumerable<ValidationResult>
  {
    public bool IsValid
    {
      get { return _results.Count == 0; }
    }

    public IEnumerator<ValidationResult> GetEnumerator()
    {
      return _results.GetEnumerator();
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
      return GetEnumerator();
    }

    /// <summary>
    /// Internal in this stub, unlike Enterprise Library, where AddResult is public.
    /// </summary>
    internal void AddResult(ValidationResult result)
    {
      _results.Add(result);
    }

    private readonly List<ValidationResult> _results = new List<ValidationResult>();
  }
}

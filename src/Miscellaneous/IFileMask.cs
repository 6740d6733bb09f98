/*
 * A file mask serialized as element text; it may be empty but must not contain \ / : " < > or |.
 */
using System;
using System.Xml.Serialization;

using Enterprise.Configuration.Validation;

namespace Enterprise.Configuration.Subsets.Miscellaneous
{
  public interface IFileMask
  {
    [XmlText]
    [RegexValidator(Pattern = @"^[^\\/:""<>\|]+$|^$", MessageTemplateResourceId = "Common_NotAValidFileMask")]
    String Item { get; set; }
  }
}

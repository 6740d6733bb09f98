using System;
using System.Xml.Serialization;

namespace Enterprise.Configuration.Subsets.Miscellaneous
{
  public interface IStringListItem
  {
    /// <summary>
    /// XmlText serializes Item as the element's text content rather than as a child element.
    /// </summary>
    [XmlText]
    String Item { get; set; }
  }
}

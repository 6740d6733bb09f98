/*
 * One email list entry, serialized as the XML element's text.
 */
using System;
using System.Xml.Serialization;

namespace Enterprise.Configuration.Subsets.Miscellaneous
{
  public interface IEmailListItem
  {
    [XmlText]
    String Item { get; set; }
  }
}

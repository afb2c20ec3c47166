/*
 * Concrete group record plus its XML mapping: a GroupInfo element with Id, Name and RecordCount
 * child elements.
 */
using PhoneIIModles.DataTools;
using System;
using System.Xml.Linq;

namespace PhoneIIModles.Group
{
    public class GroupInfo : AbstractGroupInfo
    {
        public GroupInfo()
        {

        }

        public GroupInfo(Guid id, string name, int recordCount)
            : base(id, name, recordCount)
        { }

        public static XElement GroupToXElement(GroupInfo info)
        {
            XElement element = new XElement(nameof(GroupInfo));
            // Guid.ToString gives the hyphenated form that new Guid parses back when the element
            // is read.
            element.Add(new XElement(nameof(info.Id), info.Id.ToString()));
            element.Add(new XElement(nameof(info.Name), info.Name));
            element.Add(new XElement(nameof(info.RecordCount), info.RecordCount));
            return element;
        }

        /// <summary>
        /// Id and Name must be present, or .Value on a null element throws; a missing RecordCount
        /// reads as 0 through the nullable cast, while non-numeric text throws.
        /// </summary>
        public static GroupInfo XElementToGroup(XElement item)
        {
            GroupInfo group = new GroupInfo(
                                    new Guid(item.Element(nameof(GroupInfo.Id)).Value),
                                    item.Element(nameof(GroupInfo.Name)).Value,
                                    (int?)item.Element(nameof(GroupInfo.RecordCount)) ?? 0);
            return group;
        }
    }
}

/*
 * Binds XMLBaseTool<GroupInfo> to one user's group file and to GroupInfo's XML converters for
 * reading and writing elements.
 */
using PhoneIIModles.DataTools;
using System;
using System.Xml.Linq;

namespace PhoneIIModles.Group
{
    public class GroupDataTool : XMLBaseTool<GroupInfo>, IDataTool<GroupInfo>
    {
        public GroupDataTool(Guid userid)
            : base(GetGroupPath(userid),
                  (XElement element) => { return GroupInfo.XElementToGroup(element); },
                  (GroupInfo info) => { return GroupInfo.GroupToXElement(info); })
        {
        }

        /// <summary>
        /// Gives DATA/&lt;id&gt;.grp, the same text UserInfo.GetGroupFilePath builds for that Id.
        /// </summary>
        public static string GetGroupPath(Guid userid)
        {
            return "DATA/" + userid.ToString() + ".grp";
        }
    }
}

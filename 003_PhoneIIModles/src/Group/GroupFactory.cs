/*
 * Concrete group factory for one user; the stored id picks the group file through a fresh
 * GroupDataTool on every call.
 */
using PhoneIIModles.DataTools;
using System;

namespace PhoneIIModles.Group
{
    public class GroupFactory : AbstractGroupFactory
    {
        Guid _userId;

        public GroupFactory(Guid userid)
        {
            this._userId = userid;
        }

        protected override IDataTool<GroupInfo> GetDataTool()
        {
            return new GroupDataTool(_userId);
        }

    }



}

/*
 * Binds XMLBaseTool<UserInfo> to one shared user file and adds setup and teardown of each user's
 * side files.
 */
using PhoneIIModles.DataTools;
using PhoneIIModles.Group;
using System;
using System.IO;

namespace PhoneIIModles.User
{
    public class UserDataTool : XMLBaseTool<UserInfo>, IDataTool<UserInfo>
    {
        public UserDataTool()
            : base(PATH,
                  (element) => { return UserInfo.XElementToUserInfo(element); },
                  (UserInfo info) => { return UserInfo.UserToXElement(info); })
        {
        }

        private const string PATH = "DATA/00000000-0000-0000-0000-000000000000.usr";

        /// <summary>
        /// Calls AddFile for the group and record paths, then stores a default group (Guid.Empty
        /// id, 0 records) through a GroupFactory for the same user, whose group path matches
        /// GetGroupFilePath.
        /// </summary>
        public void AddFiles(UserInfo info)
        {
            AddFile("GroupList", info.GetGroupFilePath());
            AddFile("RrecordList", info.GetRecordFilePath());
            new GroupFactory(info.Id).Add(new GroupInfo(Guid.Empty, "我的好友", 0));
        }
        /// <summary>
        /// File.Delete does not throw for a missing file if its directory exists.
        /// </summary>
        public void DeleteFiles(UserInfo info)
        {
            File.Delete(info.GetGroupFilePath());
            File.Delete(info.GetRecordFilePath());
        }

    }
}

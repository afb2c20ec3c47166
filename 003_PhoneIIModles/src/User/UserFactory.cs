/*
 * Account rules on top of the generic user factory: login by number and password, edits and
 * sign-up that keep Number unique, and removal with side files. Each method reports its outcome
 * through a bool and an out message.
 */
using PhoneIIModles.DataTools;
using System;

namespace PhoneIIModles.User
{
    public class UserFactory : AbstractUserFactory
    {
        protected override IDataTool<UserInfo> GetDataTool()
        {
            return new UserDataTool();
        }

        /// <summary>
        /// Looks up by Number, then checks the typed password with UserInfo.IsPasswordRight; both
        /// out values are set on every path.
        /// </summary>
        public bool IsUserRight(string number, string password, out string msg, out UserInfo userInfo)
        {
            UserInfo info = GetFirstOrDefaultByNumber(number);
            if (info == null)
            {
                msg = "用户不存在！";
                userInfo = null;
                return false;
            }

            if (UserInfo.IsPasswordRight(info.Password, password))
            {
                msg = "登陆成功！";
                // The file holds only the hash; the screens log in again with what was typed.
                info.Password = password;
                userInfo = info;
                return true;
            }
            else
            {
                msg = "密码不正确！";
                userInfo = null;
                return false;
            }
        }

        public bool UserUpDate(UserInfo info, out string msg)
        {
            UserInfo updateInfo = GetFirstOrDefaultByNumber(info.Number);
            // A match with another Id is a clash; matching the same user passes, so saving one's
            // own unchanged number is allowed.
            if (updateInfo != null && updateInfo.Id != info.Id)
            {
                msg = "该用户名已存在，请重新编辑！";
                return false;
            }
            UpdataById(info.Id, info);
            msg = "修改成功！";
            return true;
        }

        public bool AddUser(UserInfo info, out string msg)
        {
            if (GetCountByNumber(info.Number) > 0)
            {
                msg = "该用户名已存在，请重新编辑！";
                return false;
            }
            this.Add(info);
            (this.GetDataTool() as UserDataTool).AddFiles(info);
            msg = "注册成功！";
            return true;
        }

        public void RemoveUser(UserInfo info)
        {
            (this.GetDataTool() as UserDataTool).DeleteFiles(info);
            RemoveById(info.Id);
        }

    }
}

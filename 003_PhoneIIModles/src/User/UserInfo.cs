using System;
using System.Xml.Linq;

namespace PhoneIIModles.User
{
    public class UserInfo : AbstractUserInfo
    {

        public UserInfo()
        {

        }

        public UserInfo(Guid id, string name, string number, string password)
            : base(id, name, number, password)
        { }

        public static XElement UserToXElement(UserInfo user)
        {
            XElement element = new XElement(nameof(UserInfo));
            element.Add(new XElement(nameof(user.Id), user.Id.ToString()));
            element.Add(new XElement(nameof(user.Name), user.Name));
            element.Add(new XElement(nameof(user.Number), user.Number));
            element.Add(new XElement(nameof(user.Password), user.Password));
            return element;
        }

        public static UserInfo XElementToUserInfo(XElement item)
        {
            UserInfo user = new UserInfo(
                                    new Guid(item.Element(nameof(UserInfo.Id)).Value),
                                    item.Element(nameof(UserInfo.Name)).Value,
                                    item.Element(nameof(UserInfo.Number)).Value,
                                    item.Element(nameof(UserInfo.Password)).Value);
            return user;
        }

        public string GetGroupFilePath()
        {
            return ("DATA/" + Id.ToString() + ".grp");
        }

        public string GetRecordFilePath()
        {
            return ("DATA/" + Id.ToString() + ".rcd");
        }

    }
}

/*
 * Concrete user record with its XML mapping and password hashing. Writing a user always stores a
 * salted PBKDF2 hash of Password, never the text itself, while reading puts that stored string
 * back into Password unchanged. IsPasswordRight compares typed text against it.
 */
using System;
using System.Security.Cryptography;
using System.Xml.Linq;

namespace PhoneIIModles.User
{
    public class UserInfo : AbstractUserInfo
    {
        private const string HashPrefix = "PBKDF2";
        private const int HashIterations = 100000;
        private const int HashLength = 32;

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
            // A fresh random salt is drawn on each call, so writing the same password twice gives
            // two different stored strings.
            element.Add(new XElement(nameof(user.Password), HashPassword(user.Password)));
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

        /// <summary>
        /// 密码的加盐散列（PBKDF2），文件中只保存它
        /// </summary>
        private static string HashPassword(string password)
        {
            // 16 is the salt length in bytes; this constructor derives with HMAC-SHA1, its
            // default.
            using (Rfc2898DeriveBytes bytes = new Rfc2898DeriveBytes(password, 16, HashIterations))
            {
                // Format PBKDF2$salt$key: 16 salt bytes give 24 Base64 characters and 32 key bytes
                // give 44, and Base64 never uses '$', so Split('$') later yields exactly three
                // parts.
                return HashPrefix + "$" + Convert.ToBase64String(bytes.Salt) + "$" + Convert.ToBase64String(bytes.GetBytes(HashLength));
            }
        }

        /// <summary>
        /// 判断密码是否与文件中保存的密码相符
        /// </summary>
        public static bool IsPasswordRight(string stored, string password)
        {
            string[] parts = stored.Split('$');
            // Any value not in that form, e.g. "abc" with a single part, falls through to plain
            // string equality.
            if (parts.Length != 3 || parts[0] != HashPrefix)
            {
                // A file written before passwords were hashed holds the password itself.
                return stored.Equals(password);
            }
            // Re-derives with the stored salt and the same iteration count and length; changing
            // either constant would make existing hashes stop matching.
            using (Rfc2898DeriveBytes bytes = new Rfc2898DeriveBytes(password, Convert.FromBase64String(parts[1]), HashIterations))
            {
                return Convert.ToBase64String(bytes.GetBytes(HashLength)) == parts[2];
            }
        }

        /// <summary>
        /// Same path GroupDataTool.GetGroupPath builds for this Id.
        /// </summary>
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

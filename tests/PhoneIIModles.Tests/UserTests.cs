/*
 * Checks UserFactory's account rules: registering, logging in with IsUserRight, and changing and
 * removing a user. The tests show that a stored password never equals the text typed, that a
 * number can belong to one user only, and that a failed log-in returns a message and a null user.
 * The last test writes data files by hand to show that a password stored in clear and a group with
 * no RecordCount are still read.
 */
using System;
using System.IO;
using PhoneIIModles.Group;
using PhoneIIModles.User;
using Xunit;

namespace PhoneIIModles.Tests
{
    public class UserTests : DataDirectory
    {
        [Fact]
        public void AddUserStoresTheUserWithADefaultGroupAndRefusesATakenNumber()
        {
            UserInfo user = Register("1001", "pw");

            UserInfo stored = new UserFactory().GetFirstOrDefaultById(user.Id);
            Assert.Equal(new[] { "nick1001", "1001" }, new[] { stored.Name, stored.Number });
            // The password is kept in a changed form, not as typed.
            Assert.NotEqual("pw", stored.Password);
            GroupInfo group = Assert.Single(new GroupFactory(user.Id).GetAll());
            Assert.Equal("我的好友", group.Name);
            // Registration also creates the user's contact file, besides the default group.
            Assert.True(File.Exists(user.GetRecordFilePath()));

            string msg;
            // A taken number is refused with a message and nothing is added, so GetAll still finds
            // one user.
            Assert.False(new UserFactory().AddUser(new UserInfo(Guid.NewGuid(), "other", "1001", "x"), out msg));
            Assert.Equal("该用户名已存在，请重新编辑！", msg);
            Assert.Single(new UserFactory().GetAll());
        }

        [Fact]
        public void IsUserRightGivesTheUserOnlyForTheRightPassword()
        {
            UserInfo user = Register("1001", "pw");
            UserFactory factory = new UserFactory();
            string msg;
            UserInfo found;

            Assert.True(factory.IsUserRight("1001", "pw", out msg, out found));
            Assert.Equal(user.Id, found.Id);
            // The account screen's Back logs in again with the logged-in user's Password.
            Assert.True(factory.IsUserRight("1001", found.Password, out msg, out found));

            // Both failures return false and a null user, and only the message tells a wrong
            // password from an unknown number.
            Assert.False(factory.IsUserRight("1001", "wrong", out msg, out found));
            Assert.Equal("密码不正确！", msg);
            Assert.Null(found);

            Assert.False(factory.IsUserRight("9999", "pw", out msg, out found));
            Assert.Equal("用户不存在！", msg);
            Assert.Null(found);
        }

        [Fact]
        public void UserUpDateStoresTheChangeAndRefusesAnotherUsersNumber()
        {
            UserInfo user = Register("1001", "pw");
            Register("1002", "pw2");
            UserFactory factory = new UserFactory();
            string msg;
            UserInfo found;

            Assert.True(factory.UserUpDate(new UserInfo(user.Id, "new nick", "1003", "newpw"), out msg));
            Assert.Equal("修改成功！", msg);
            Assert.True(factory.IsUserRight("1003", "newpw", out msg, out found));
            Assert.Equal(new[] { "new nick", "1003" }, new[] { found.Name, found.Number });
            Assert.NotEqual("newpw", factory.GetFirstOrDefaultById(user.Id).Password);
            // After the change, the old number and password no longer log in.
            Assert.False(factory.IsUserRight("1001", "pw", out msg, out found));

            // Moving to the second user's number is refused, and that user's log-in is left as it
            // was.
            Assert.False(factory.UserUpDate(new UserInfo(user.Id, "new nick", "1002", "newpw"), out msg));
            Assert.Equal("该用户名已存在，请重新编辑！", msg);
            Assert.True(factory.IsUserRight("1002", "pw2", out msg, out found));
            Assert.NotEqual(user.Id, found.Id);
        }

        [Fact]
        public void RemoveByIdMakesLogInSayTheUserDoesNotExist()
        {
            UserInfo user = Register("1001", "pw");
            Register("1002", "pw2");
            UserFactory factory = new UserFactory();
            string msg;
            UserInfo found;

            factory.RemoveById(user.Id);

            Assert.False(factory.IsUserRight("1001", "pw", out msg, out found));
            Assert.Equal("用户不存在！", msg);
            // Removing one user leaves the other user able to log in.
            Assert.True(factory.IsUserRight("1002", "pw2", out msg, out found));
        }

        [Fact]
        public void FilesWrittenWithAClearPasswordAndNoRecordCountAreStillRead()
        {
            UserInfo user = Register("1001", "pw");
            // A user file whose password is in clear text is accepted by IsUserRight when the
            // typed text matches it, and the registered password pw then fails.
            File.WriteAllText("DATA/00000000-0000-0000-0000-000000000000.usr", "<UserList><UserInfo><Id>" + user.Id + "</Id><Name>nick</Name><Number>1001</Number><Password>old</Password></UserInfo></UserList>");
            File.WriteAllText(user.GetGroupFilePath(), "<GroupList><GroupInfo><Id>" + Guid.Empty + "</Id><Name>我的好友</Name></GroupInfo></GroupList>");
            string msg;
            UserInfo found;

            Assert.True(new UserFactory().IsUserRight("1001", "old", out msg, out found));
            Assert.False(new UserFactory().IsUserRight("1001", "pw", out msg, out found));
            // A group stored without a RecordCount element reads as 0.
            Assert.Equal(0, Assert.Single(new GroupFactory(user.Id).GetAll()).RecordCount);
        }
    }
}

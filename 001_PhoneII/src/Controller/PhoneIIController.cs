/*
 * Serves as the command target for the main window: App looks up its public instance methods by
 * name through reflection and shows the BaseControl each one returns, so LoginStart, LoginEnd,
 * RegistStart and ConfigStart are reached only through the strings that views raise in Request.
 * The static methods are called directly by views, and each call builds a new factory; the group
 * and record factories are scoped by the given user's Id. Only LoginEnd stores state, which is the
 * logged-in user.
 */
namespace PhoneII.Controller
{
    using PhoneII.View;
    using PhoneIIDrawEngine;
    using PhoneIIModles.Group;
    using PhoneIIModles.Record;
    using PhoneIIModles.User;
    using System;
    using System.Collections.Generic;

    public class PhoneIIController
    {
        /// <summary>
        /// Set only by a successful LoginEnd; a failed login leaves the earlier value in place.
        /// </summary>
        private UserInfo _user;

        public static void AddGroup(UserInfo user, GroupInfo info)
        {
            new GroupFactory(user.Id).Add(info);
        }

        public static void AddRecord(UserInfo user, RecordInfo info)
        {
            new RecordFactory(user.Id).Add(info);
        }

        public static bool AddUser(UserInfo info, out string msg)
        {
            UserFactory factory = new UserFactory();
            return factory.AddUser(info, out msg);
        }

        public BaseControl ConfigStart(UserInfo user)
        {
            return new CtrlConfig(user);
        }

        public static void DeleteGroup(UserInfo user, GroupInfo info)
        {
            new GroupFactory(user.Id).RemoveById(info.Id);
        }

        public static void DeleteRecord(UserInfo user, RecordInfo info)
        {
            new RecordFactory(user.Id).RemoveById(info.Id);
        }

        public static void DeleteUser(UserInfo info)
        {
            UserFactory factory = new UserFactory();
            factory.RemoveById(info.Id);
        }

        public static List<GroupInfo> GetAllGroup(UserInfo user)
        {
            return new GroupFactory(user.Id).GetAll();
        }

        public static Dictionary<Guid, List<RecordInfo>> GetRecordByGroups(UserInfo user, List<GroupInfo> groups)
        {
            return new RecordFactory(user.Id).GetByGroups(groups);
        }

        /// <summary>
        /// Reached by name through reflection, with the two strings in this order; renaming it or
        /// changing its parameters breaks the "LoginEnd" requests sent by the login and
        /// registration views.
        /// </summary>
        public BaseControl LoginEnd(string number, string password)
        {
            string msg = null;
            UserFactory factory = new UserFactory();
            UserInfo user = null;
            if (factory.IsUserRight(number, password, out msg, out user))
            {
                this._user = user;
                return new CtrlList(this._user);
            }
            // On failure the login view is rebuilt with the factory's message, and its constructor
            // shows that message in a message box.
            return new CtrlLogin(msg);
        }

        public BaseControl LoginStart()
        {
            // Passes an empty message, so the new login view shows no message box.
            return new CtrlLogin("");
        }

        public BaseControl RegistStart()
        {
            return new CtrlRegist();
        }

        public static void UpDateGroup(UserInfo user, GroupInfo info)
        {
            new GroupFactory(user.Id).UpdataById(info.Id, info);
        }

        public static void UpdateRecord(UserInfo user, RecordInfo info)
        {
            new RecordFactory(user.Id).UpdataById(info.Id, info);
        }

        public static bool UpdateUser(UserInfo info, out string msg)
        {
            UserFactory factory = new UserFactory();
            return factory.UserUpDate(info, out msg);
        }
    }
}

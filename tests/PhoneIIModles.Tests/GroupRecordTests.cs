/*
 * Checks that groups and contacts kept per user by GroupFactory and RecordFactory can be added,
 * renamed or edited, and removed without touching a second registered user's data. Each test
 * registers two users in the fresh data directory set up by DataDirectory. It then changes the
 * first user's data and reads it back, often through a new factory, comparing names in stored
 * order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PhoneIIModles.Group;
using PhoneIIModles.Record;
using PhoneIIModles.User;
using Xunit;

namespace PhoneIIModles.Tests
{
    public class GroupRecordTests : DataDirectory
    {
        /// <summary>
        /// Uses a new GroupFactory on each call, so the names are read back rather than taken from
        /// the instance that made the change.
        /// </summary>
        private static string[] Names(Guid userId)
        {
            return new GroupFactory(userId).GetAll().Select(g => g.Name).ToArray();
        }

        [Fact]
        public void GroupsChangeForOneUserOnly()
        {
            UserInfo user = Register("1001", "pw");
            UserInfo other = Register("1002", "pw");
            GroupFactory groups = new GroupFactory(user.Id);
            Guid work = Guid.NewGuid();

            groups.Add(new GroupInfo(work, "同事", 0));
            groups.Add(new GroupInfo(Guid.NewGuid(), "同学", 2));
            // Registration gives each user the default group first, and added groups follow in the
            // order they were added.
            Assert.Equal(new[] { "我的好友", "同事", "同学" }, Names(user.Id));
            Assert.Equal("同学", Assert.Single(groups.GetByRecordCount(2)).Name);

            groups.UpdataById(work, new GroupInfo(work, "老同事", 0));
            Assert.Equal(new[] { "我的好友", "老同事", "同学" }, Names(user.Id));
            Assert.Equal("老同事", groups.GetFirstOrDefaultById(work).Name);

            groups.RemoveById(work);
            Assert.Equal(new[] { "我的好友", "同学" }, Names(user.Id));
            // The second user still has only the default group after all of the first user's
            // changes.
            Assert.Equal(new[] { "我的好友" }, Names(other.Id));
        }

        [Fact]
        public void ContactsAreAddedChangedAndRemovedByGroup()
        {
            UserInfo user = Register("1001", "pw");
            UserInfo other = Register("1002", "pw");
            Guid friends = new GroupFactory(user.Id).GetAll()[0].Id;
            Guid work = Guid.NewGuid();
            new GroupFactory(user.Id).Add(new GroupInfo(work, "同事", 0));
            // Read after the new group is added, so the result of GetByGroups has a key for the
            // empty group and byGroup[work] gives an empty list.
            List<GroupInfo> groupList = new GroupFactory(user.Id).GetAll();
            RecordFactory records = new RecordFactory(user.Id);
            Guid id = Guid.NewGuid();

            records.Add(new RecordInfo(id, "张三", "010-1", "139", "12345", "a@b.c", "note", "北京", friends));
            records.Add(new RecordInfo(Guid.NewGuid(), "李四", "", "", "", "", "", "", friends));
            // This contact uses the first user's group id, so only the user id keeps it out of the
            // first user's lists.
            new RecordFactory(other.Id).Add(new RecordInfo(Guid.NewGuid(), "王五", "", "", "", "", "", "", friends));
            Dictionary<Guid, List<RecordInfo>> byGroup = records.GetByGroups(groupList);
            Assert.Equal(new[] { "张三", "李四" }, byGroup[friends].Select(r => r.Name));
            Assert.Empty(byGroup[work]);

            // Changing GroupId moves the contact from one group's list to the other's, and every
            // field is compared below.
            records.UpdataById(id, new RecordInfo(id, "张三丰", "010-2", "138", "54321", "d@e.f", "other", "上海", work));
            byGroup = records.GetByGroups(groupList);
            Assert.Equal(new[] { "李四" }, byGroup[friends].Select(r => r.Name));
            RecordInfo moved = Assert.Single(byGroup[work]);
            Assert.Equal(new object[] { id, "张三丰", "010-2", "138", "54321", "d@e.f", "other", "上海", work },
                new object[] { moved.Id, moved.Name, moved.HomePhone, moved.CellPhone, moved.QQ, moved.EMail, moved.Other, moved.Address, moved.GroupId });

            records.RemoveById(id);
            byGroup = records.GetByGroups(groupList);
            Assert.Empty(byGroup[work]);
            Assert.Single(byGroup[friends]);
            Assert.Single(new RecordFactory(other.Id).GetAll());
        }
    }
}

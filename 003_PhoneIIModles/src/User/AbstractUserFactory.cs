/*
 * Front end for user storage, built like the group factory: each public method obtains an
 * IDataTool<UserInfo> through GetDataTool and forwards a single call. List overloads pass filters
 * through, and single-filter overloads wrap one FilterInfo in a new list. The Id, Name, Number and
 * Password families build that FilterInfo from nameof of the UserInfo property, which is also the
 * element tag UserToXElement writes. Nothing is stored in this class, so each call works on
 * whatever tool the subclass hands back at that moment.
 */
using PhoneIIModles.DataTools;
using System;
using System.Collections.Generic;

namespace PhoneIIModles.User
{
    public abstract class AbstractUserFactory
    {
        /// <summary>
        /// UserFactory returns a new UserDataTool per call, so two calls in a row, such as a count
        /// check and then an Add, use two separate tool instances.
        /// </summary>
        protected abstract IDataTool<UserInfo> GetDataTool();

        public virtual List<UserInfo> GetAll()
        {
            return GetDataTool().GetAll();
        }

        public virtual List<UserInfo> GetByFilters(List<FilterInfo> filters)
        {
            return GetDataTool().GetByFilter(filters);
        }

        /// <summary>
        /// Wraps one filter so callers need not build a list; a null filter becomes a one-element
        /// list and is not rejected.
        /// </summary>
        public virtual List<UserInfo> GetByFilter(FilterInfo filter)
        {

            return GetDataTool().GetByFilter(new List<FilterInfo>() { filter });
        }

        public virtual UserInfo GetFirstOrDefault(List<FilterInfo> filters)
        {
            return GetDataTool().GetFirstOrDefault(filters);
        }

        public virtual UserInfo GetFirstOrDefault(FilterInfo filter)
        {
            return GetDataTool().GetFirstOrDefault(new List<FilterInfo>() { filter });
        }

        public virtual void Add(UserInfo info)
        {
            GetDataTool().Add(info);
        }

        /// <summary>
        /// Filters and info go through unchanged; which records count as matched is decided by the
        /// tool.
        /// </summary>
        public virtual void Update(List<FilterInfo> filters, UserInfo info)
        {
            GetDataTool().Update(filters, info);
        }

        public virtual void Update(FilterInfo filter, UserInfo info)
        {
            GetDataTool().Update(new List<FilterInfo>() { filter }, info);
        }

        public virtual void Remove(List<FilterInfo> filters)
        {
            GetDataTool().Remove(filters);
        }

        public virtual void Remove(FilterInfo filter)
        {
            GetDataTool().Remove(new List<FilterInfo>() { filter });
        }

        /// <summary>
        /// Builds FilterInfo("Id", id) with the Guid boxed; UserFactory uses this family to update
        /// and delete by identity.
        /// </summary>
        public virtual List<UserInfo> GetById(Guid id)
        {
            return GetDataTool().GetByFilter(new List<FilterInfo>() { new FilterInfo(nameof(UserInfo.Id), id) });
        }

        public virtual UserInfo GetFirstOrDefaultById(Guid id)
        {
            return GetDataTool().GetFirstOrDefault(new List<FilterInfo>() { new FilterInfo(nameof(UserInfo.Id), id) });
        }

        public virtual int GetCountById(Guid id)
        {
            return GetDataTool().GetCount(new List<FilterInfo>() { new FilterInfo(nameof(UserInfo.Id), id) });
        }

        public virtual void RemoveById(Guid id)
        {
            GetDataTool().Remove(new List<FilterInfo>() { new FilterInfo(nameof(UserInfo.Id), id) });
        }

        /// <summary>
        /// As with groups, id only chooses the records; info.Id is written as it is, with no check
        /// against id.
        /// </summary>
        public virtual void UpdataById(Guid id, UserInfo info)
        {
            GetDataTool().Update(new List<FilterInfo>() { new FilterInfo(nameof(UserInfo.Id), id) }, info);
        }


        /// <summary>
        /// Name filters are built the same way; nothing in UserFactory checks Name for uniqueness.
        /// </summary>
        public virtual List<UserInfo> GetByName(string name)
        {
            return GetDataTool().GetByFilter(new List<FilterInfo>() { new FilterInfo(nameof(UserInfo.Name), name) });
        }

        public virtual UserInfo GetFirstOrDefaultByName(string name)
        {
            return GetDataTool().GetFirstOrDefault(new List<FilterInfo>() { new FilterInfo(nameof(UserInfo.Name), name) });
        }

        public virtual int GetCountByName(string name)
        {
            return GetDataTool().GetCount(new List<FilterInfo>() { new FilterInfo(nameof(UserInfo.Name), name) });
        }

        public virtual void RemoveByName(string name)
        {
            GetDataTool().Remove(new List<FilterInfo>() { new FilterInfo(nameof(UserInfo.Name), name) });
        }

        public virtual void UpdataByName(string name, UserInfo info)
        {
            GetDataTool().Update(new List<FilterInfo>() { new FilterInfo(nameof(UserInfo.Name), name) }, info);
        }


        /// <summary>
        /// Number is the field UserFactory treats as unique: AddUser refuses a number that is
        /// already counted here, and IsUserRight logs in by it.
        /// </summary>
        public virtual List<UserInfo> GetByNumber(string number)
        {
            return GetDataTool().GetByFilter(new List<FilterInfo>() { new FilterInfo(nameof(UserInfo.Number), number) });
        }

        /// <summary>
        /// Example: GetFirstOrDefaultByNumber("123") sends one filter named "Number" with value
        /// "123" to the tool's GetFirstOrDefault.
        /// </summary>
        public virtual UserInfo GetFirstOrDefaultByNumber(string number)
        {
            return GetDataTool().GetFirstOrDefault(new List<FilterInfo>() { new FilterInfo(nameof(UserInfo.Number), number) });
        }

        /// <summary>
        /// The count comes from the tool; AddUser tests it with &gt; 0, so any match at all blocks
        /// a new account.
        /// </summary>
        public virtual int GetCountByNumber(string number)
        {
            return GetDataTool().GetCount(new List<FilterInfo>() { new FilterInfo(nameof(UserInfo.Number), number) });
        }

        /// <summary>
        /// Sends the Number filter to Remove; whether one or several records go is up to the tool.
        /// </summary>
        public virtual void RemoveByNumber(string number)
        {
            GetDataTool().Remove(new List<FilterInfo>() { new FilterInfo(nameof(UserInfo.Number), number) });
        }

        public virtual void UpdataByNumber(string number, UserInfo info)
        {
            GetDataTool().Update(new List<FilterInfo>() { new FilterInfo(nameof(UserInfo.Number), number) }, info);
        }


        public virtual List<UserInfo> GetByPassword(string password)
        {
            return GetDataTool().GetByFilter(new List<FilterInfo>() { new FilterInfo(nameof(UserInfo.Password), password) });
        }

        public virtual UserInfo GetFirstOrDefaultByPassword(string password)
        {
            return GetDataTool().GetFirstOrDefault(new List<FilterInfo>() { new FilterInfo(nameof(UserInfo.Password), password) });
        }

        public virtual int GetCountByPassword(string password)
        {
            return GetDataTool().GetCount(new List<FilterInfo>() { new FilterInfo(nameof(UserInfo.Password), password) });
        }

        public virtual void RemoveByPassword(string password)
        {
            GetDataTool().Remove(new List<FilterInfo>() { new FilterInfo(nameof(UserInfo.Password), password) });
        }

        public virtual void UpdataByPassword(string password, UserInfo info)
        {
            GetDataTool().Update(new List<FilterInfo>() { new FilterInfo(nameof(UserInfo.Password), password) }, info);
        }


    }
}

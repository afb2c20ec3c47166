/*
 * Gives contact-record queries and edits by wrapping each argument in a list of FilterInfo and
 * passing it to the tool from GetDataTool, which subclasses supply. GetDataTool is called again on
 * every operation, so a subclass that builds a fresh tool each time lets every call see the latest
 * saved file. Each of the nine record fields, from Id to GroupId, has five helpers: list,
 * first-or-default, count, remove and update. Each helper passes a single filter named after its
 * field. These names must equal the child element names that RecordInfo.RecordToXElement writes,
 * because matching looks up a child by that name.
 */
using System;
using System.Collections.Generic;
using PhoneIIModles.DataTools;

namespace PhoneIIModles.Record
{
    /// <summary>
    /// 抽象的联系人信息的工厂
    /// </summary>
    public abstract class AbstractRecordFactory
    {
        /// <summary>
        /// 获得数据源
        /// </summary>
        /// <returns>数据源</returns>
        protected abstract IDataTool<RecordInfo> GetDataTool();

        /// <summary>
        /// 获取所有
        /// </summary>
        /// <returns>获取到的所有的联系人</returns>
        public virtual List<RecordInfo> GetAll()
        {
            // Returns every stored record in file order, with no filtering.
            return GetDataTool().GetAll();
        }

        /// <summary>
        ///  获取所有（通过筛选器）
        /// </summary>
        /// <param name="filters">筛选器集合</param>
        /// <returns>获取到的所有集合</returns>
        public virtual List<RecordInfo> GetByFilters(List<FilterInfo> filters)
        {
            // All filters must match together. An empty list returns every record.
            return GetDataTool().GetByFilter(filters);
        }

        /// <summary>
        ///  获取所有（通过筛选器）
        /// </summary>
        /// <param name="filter">筛选器</param>
        /// <returns>获取到的所有集合</returns>
        public virtual List<RecordInfo> GetByFilter(FilterInfo filter)
        {
            // The single filter is wrapped in a one-element list, so this behaves like
            // GetByFilters with that list.
            return GetDataTool().GetByFilter(new List<FilterInfo>() { filter });
        }

        /// <summary>
        /// 得到第一个联系人对象（通过筛选器）
        /// </summary>
        /// <param name="filters">筛选器集合</param>
        /// <returns>得到的对象</returns>
        public virtual RecordInfo GetFirstOrDefault(List<FilterInfo> filters)
        {
            // Returns null when no record matches all the filters.
            return GetDataTool().GetFirstOrDefault(filters);
        }

        /// <summary>
        /// 得到第一个联系人对象（通过筛选器）
        /// </summary>
        /// <param name="filter">筛选器</param>
        /// <returns>得到的对象</returns>
        public virtual RecordInfo GetFirstOrDefault(FilterInfo filter)
        {
            return GetDataTool().GetFirstOrDefault(new List<FilterInfo>() { filter });
        }

        /// <summary>
        /// 添加联系人对象
        /// </summary>
        /// <param name="info">添加的对象</param>
        public virtual void Add(RecordInfo info)
        {
            // The record is appended and saved at once. There is no check for an existing record
            // with the same Id, so callers that need unique Ids must test GetCountById first.
            GetDataTool().Add(info);
        }

        /// <summary>
        /// 修改联系人对象
        /// </summary>
        /// <param name="filters">筛选器集合</param>
        /// <param name="info">要修改为的对象</param>
        public virtual void Update(List<FilterInfo> filters, RecordInfo info)
        {
            // Every record that matches all the filters is replaced by info. A filter matching
            // three records leaves three copies of info in the file.
            GetDataTool().Update(filters, info);
        }

        /// <summary>
        /// 修改联系人对象
        /// </summary>
        /// <param name="filter">筛选器</param>
        /// <param name="info">要修改为的对象</param>
        public virtual void Update(FilterInfo filter, RecordInfo info)
        {
            // The replacement takes every field from info, Id included; the filter only chooses
            // which records are overwritten.
            GetDataTool().Update(new List<FilterInfo>() { filter }, info);
        }

        /// <summary>
        /// 删除联系人对象
        /// </summary>
        /// <param name="filters">筛选器集合</param>
        public virtual void Remove(List<FilterInfo> filters)
        {
            // Removes every record that matches all the filters. An empty list removes every
            // record.
            GetDataTool().Remove(filters);
        }

        /// <summary>
        /// 删除联系人对象
        /// </summary>
        /// <param name="filter">筛选器</param>
        public virtual void Remove(FilterInfo filter)
        {
            // Example: a filter QQ=12345 removes each record whose QQ text is exactly "12345". A
            // record holding " 12345" stays, because no trimming is done.
            GetDataTool().Remove(new List<FilterInfo>() { filter });
        }


        /// <summary>
        /// 通过Id属性查找联系人对象
        /// </summary>
        /// <param name="id">要查找的Id属性的值</param>
        /// <returns>查找到的联系人对象</returns>
        public virtual List<RecordInfo> GetById(Guid id)
        {
            // Matching depends on FilterValue.ToString() producing the same text that
            // RecordToXElement writes for Id with Guid.ToString().
            return GetDataTool().GetByFilter(new List<FilterInfo>() { new FilterInfo("Id", id) });
        }

        /// <summary>
        /// 获取第一个关于Id属性的对象
        /// </summary>
        /// <param name="id">要获取的Id的值</param>
        /// <returns>获取到的第一个对象（没有则为null）</returns>
        public virtual RecordInfo GetFirstOrDefaultById(Guid id)
        {
            // Returns null when no record has this Id. If several share it, the first in file
            // order is returned.
            return GetDataTool().GetFirstOrDefault(new List<FilterInfo>() { new FilterInfo("Id", id) });
        }

        /// <summary>
        /// 统计关于Id属性的数量
        /// </summary>
        /// <param name="id">要统计的Id值</param>
        /// <returns>联系人对象的数量</returns>
        public virtual int GetCountById(Guid id)
        {
            // A result above 1 means the Id is stored more than once, which Add does not prevent.
            return GetDataTool().GetCount(new List<FilterInfo>() { new FilterInfo("Id", id) });
        }

        /// <summary>
        /// 删除关于Id的属性
        /// </summary>
        /// <param name="id">要删除的Id属性的值</param>
        public virtual void RemoveById(Guid id)
        {
            // Removes all records with this Id, not just the first.
            GetDataTool().Remove(new List<FilterInfo>() { new FilterInfo("Id", id) });
        }

        /// <summary>
        /// 根据Id属性修改联系人对象
        /// </summary>
        /// <param name="id">要修改的对象的Id值</param>
        /// <param name="info">从原始对象修改为的对象</param>
        public virtual void UpdataById(Guid id, RecordInfo info)
        {
            // The record keeps its place but takes every field from info. If info.Id differs from
            // id, the stored Id changes, and later lookups by the old id find nothing.
            GetDataTool().Update(new List<FilterInfo>() { new FilterInfo("Id", id) }, info);
        }

        /// <summary>
        /// 通过Name属性查找联系人对象
        /// </summary>
        /// <param name="name">要查找的Name属性的值</param>
        /// <returns>查找到的联系人对象</returns>
        public virtual List<RecordInfo> GetByName(string name)
        {
            // Names compare exactly and case-sensitively. With records named "Li", "Li" and "li",
            // GetByName("Li") returns two.
            return GetDataTool().GetByFilter(new List<FilterInfo>() { new FilterInfo("Name", name) });
        }

        /// <summary>
        ///  获取第一个关于Name属性的对象
        /// </summary>
        /// <param name="name">要获取的Name的值</param>
        /// <returns>获取到的第一个对象（没有则为null）</returns>
        public virtual RecordInfo GetFirstOrDefaultByName(string name)
        {
            return GetDataTool().GetFirstOrDefault(new List<FilterInfo>() { new FilterInfo("Name", name) });
        }

        /// <summary>
        /// 统计关于Name属性的数量
        /// </summary>
        /// <param name="name">要统计的Name值</param>
        /// <returns>联系人对象的数量</returns>
        public virtual int GetCountByName(string name)
        {
            // For those same three records, GetCountByName("li") returns 1.
            return GetDataTool().GetCount(new List<FilterInfo>() { new FilterInfo("Name", name) });
        }

        /// <summary>
        /// 删除关于Name的属性
        /// </summary>
        /// <param name="name">要删除的Name属性的值</param>
        public virtual void RemoveByName(string name)
        {
            // Deletes every record with this exact name, so contacts that share a name are removed
            // together.
            GetDataTool().Remove(new List<FilterInfo>() { new FilterInfo("Name", name) });
        }

        /// <summary>
        /// 根据Name属性修改联系人对象
        /// </summary>
        /// <param name="name">要修改的对象的Name值</param>
        /// <param name="info">从原始对象修改为的对象</param>
        public virtual void UpdataByName(string name, RecordInfo info)
        {
            // All records with this name are overwritten with info, so two contacts named "Li"
            // both become copies of info, Id included.
            GetDataTool().Update(new List<FilterInfo>() { new FilterInfo("Name", name) }, info);
        }

        /// <summary>
        /// 通过HomePhone属性查找联系人对象
        /// </summary>
        /// <param name="homePhone">要查找的HomePhone属性的值</param>
        /// <returns>查找到的联系人对象</returns>
        public virtual List<RecordInfo> GetByHomePhone(string homePhone)
        {
            // Phones are stored as plain text, so "010-1234" and "0101234" are different values
            // here.
            return GetDataTool().GetByFilter(new List<FilterInfo>() { new FilterInfo("HomePhone", homePhone) });
        }

        /// <summary>
        ///  获取第一个关于HomePhone属性的对象
        /// </summary>
        /// <param name="homePhone">要获取的HomePhone的值</param>
        /// <returns>获取到的第一个对象（没有则为null）</returns>
        public virtual RecordInfo GetFirstOrDefaultByHomePhone(string homePhone)
        {
            return GetDataTool().GetFirstOrDefault(new List<FilterInfo>() { new FilterInfo("HomePhone", homePhone) });
        }

        /// <summary>
        /// 统计关于HomePhone属性的数量
        /// </summary>
        /// <param name="homePhone">要统计的HomePhone值</param>
        /// <returns>联系人对象的数量</returns>
        public virtual int GetCountByHomePhone(string homePhone)
        {
            // Returns 0 when no record matches.
            return GetDataTool().GetCount(new List<FilterInfo>() { new FilterInfo("HomePhone", homePhone) });
        }

        /// <summary>
        /// 删除关于HomePhone的属性
        /// </summary>
        /// <param name="homePhone">要删除的HomePhone属性的值</param>
        public virtual void RemoveByHomePhone(string homePhone)
        {
            // May remove several different contacts that share one home phone.
            GetDataTool().Remove(new List<FilterInfo>() { new FilterInfo("HomePhone", homePhone) });
        }

        /// <summary>
        /// 根据HomePhone属性修改联系人对象
        /// </summary>
        /// <param name="homePhone">要修改的对象的HomePhone值</param>
        /// <param name="info">从原始对象修改为的对象</param>
        public virtual void UpdataByHomePhone(string homePhone, RecordInfo info)
        {
            // The number of records stays the same, but every record with this home phone gets the
            // contents of info.
            GetDataTool().Update(new List<FilterInfo>() { new FilterInfo("HomePhone", homePhone) }, info);
        }

        /// <summary>
        /// 通过CellPhone属性查找联系人对象
        /// </summary>
        /// <param name="cellPhone">要查找的CellPhone属性的值</param>
        /// <returns>查找到的联系人对象</returns>
        public virtual List<RecordInfo> GetByCellPhone(string cellPhone)
        {
            // A cell phone saved with spaces or a prefix does not match one given without them.
            return GetDataTool().GetByFilter(new List<FilterInfo>() { new FilterInfo("CellPhone", cellPhone) });
        }

        /// <summary>
        ///  获取第一个关于CellPhone属性的对象
        /// </summary>
        /// <param name="cellPhone">要获取的CellPhone的值</param>
        /// <returns>获取到的第一个对象（没有则为null）</returns>
        public virtual RecordInfo GetFirstOrDefaultByCellPhone(string cellPhone)
        {
            return GetDataTool().GetFirstOrDefault(new List<FilterInfo>() { new FilterInfo("CellPhone", cellPhone) });
        }

        /// <summary>
        /// 统计关于CellPhone属性的数量
        /// </summary>
        /// <param name="cellPhone">要统计的CellPhone值</param>
        /// <returns>联系人对象的数量</returns>
        public virtual int GetCountByCellPhone(string cellPhone)
        {
            // A result of 0 means the number is not stored yet, which a caller can check before
            // Add.
            return GetDataTool().GetCount(new List<FilterInfo>() { new FilterInfo("CellPhone", cellPhone) });
        }

        /// <summary>
        /// 删除关于CellPhone的属性
        /// </summary>
        /// <param name="cellPhone">要删除的CellPhone属性的值</param>
        public virtual void RemoveByCellPhone(string cellPhone)
        {
            GetDataTool().Remove(new List<FilterInfo>() { new FilterInfo("CellPhone", cellPhone) });
        }

        /// <summary>
        /// 根据CellPhone属性修改联系人对象
        /// </summary>
        /// <param name="cellPhone">要修改的对象的CellPhone值</param>
        /// <param name="info">从原始对象修改为的对象</param>
        public virtual void UpdataByCellPhone(string cellPhone, RecordInfo info)
        {
            // This replaces rather than merges: a field left null in info is written as an empty
            // element and reads back as an empty string.
            GetDataTool().Update(new List<FilterInfo>() { new FilterInfo("CellPhone", cellPhone) }, info);
        }

        /// <summary>
        /// 通过QQ属性查找联系人对象
        /// </summary>
        /// <param name="QQ">要查找的QQ属性的值</param>
        /// <returns>查找到的联系人对象</returns>
        public virtual List<RecordInfo> GetByQQ(string QQ)
        {
            // QQ is stored and compared as text, not as a number, so leading zeros matter.
            return GetDataTool().GetByFilter(new List<FilterInfo>() { new FilterInfo("QQ", QQ) });
        }

        /// <summary>
        ///  获取第一个关于QQ属性的对象
        /// </summary>
        /// <param name="QQ">要获取的QQ的值</param>
        /// <returns>获取到的第一个对象（没有则为null）</returns>
        public virtual RecordInfo GetFirstOrDefaultByQQ(string QQ)
        {
            return GetDataTool().GetFirstOrDefault(new List<FilterInfo>() { new FilterInfo("QQ", QQ) });
        }

        /// <summary>
        /// 统计关于QQ属性的数量
        /// </summary>
        /// <param name="QQ">要统计的QQ值</param>
        /// <returns>联系人对象的数量</returns>
        public virtual int GetCountByQQ(string QQ)
        {
            return GetDataTool().GetCount(new List<FilterInfo>() { new FilterInfo("QQ", QQ) });
        }

        /// <summary>
        /// 删除关于QQ的属性
        /// </summary>
        /// <param name="QQ">要删除的QQ属性的值</param>
        public virtual void RemoveByQQ(string QQ)
        {
            // Removes every record whose QQ text equals the argument, then saves the file.
            GetDataTool().Remove(new List<FilterInfo>() { new FilterInfo("QQ", QQ) });
        }

        /// <summary>
        /// 根据QQ属性修改联系人对象
        /// </summary>
        /// <param name="QQ">要修改的对象的QQ值</param>
        /// <param name="info">从原始对象修改为的对象</param>
        public virtual void UpdataByQQ(string QQ, RecordInfo info)
        {
            GetDataTool().Update(new List<FilterInfo>() { new FilterInfo("QQ", QQ) }, info);
        }

        /// <summary>
        /// 通过EMail属性查找联系人对象
        /// </summary>
        /// <param name="eMail">要查找的EMail属性的值</param>
        /// <returns>查找到的联系人对象</returns>
        public virtual List<RecordInfo> GetByEMail(string eMail)
        {
            // Comparison is case-sensitive, so emails that differ only in letter case count as
            // different values.
            return GetDataTool().GetByFilter(new List<FilterInfo>() { new FilterInfo("EMail", eMail) });
        }

        /// <summary>
        ///  获取第一个关于EMail属性的对象
        /// </summary>
        /// <param name="eMail">要获取的EMail的值</param>
        /// <returns>获取到的第一个对象（没有则为null）</returns>
        public virtual RecordInfo GetFirstOrDefaultByEMail(string eMail)
        {
            return GetDataTool().GetFirstOrDefault(new List<FilterInfo>() { new FilterInfo("EMail", eMail) });
        }

        /// <summary>
        /// 统计关于EMail属性的数量
        /// </summary>
        /// <param name="eMail">要统计的EMail值</param>
        /// <returns>联系人对象的数量</returns>
        public virtual int GetCountByEMail(string eMail)
        {
            return GetDataTool().GetCount(new List<FilterInfo>() { new FilterInfo("EMail", eMail) });
        }

        /// <summary>
        /// 删除关于EMail的属性
        /// </summary>
        /// <param name="eMail">要删除的EMail属性的值</param>
        public virtual void RemoveByEMail(string eMail)
        {
            // All records with this email are removed in one pass, and the file is saved once.
            GetDataTool().Remove(new List<FilterInfo>() { new FilterInfo("EMail", eMail) });
        }

        /// <summary>
        /// 根据EMail属性修改联系人对象
        /// </summary>
        /// <param name="eMail">要修改的对象的EMail值</param>
        /// <param name="info">从原始对象修改为的对象</param>
        public virtual void UpdataByEMail(string eMail, RecordInfo info)
        {
            GetDataTool().Update(new List<FilterInfo>() { new FilterInfo("EMail", eMail) }, info);
        }

        /// <summary>
        /// 通过Other属性查找联系人对象
        /// </summary>
        /// <param name="other">要查找的Other属性的值</param>
        /// <returns>查找到的联系人对象</returns>
        public virtual List<RecordInfo> GetByOther(string other)
        {
            // Other is free text, so only a record whose whole Other value equals the argument
            // matches; partial text does not.
            return GetDataTool().GetByFilter(new List<FilterInfo>() { new FilterInfo("Other", other) });
        }

        /// <summary>
        ///  获取第一个关于Other属性的对象
        /// </summary>
        /// <param name="other">要获取的Other的值</param>
        /// <returns>获取到的第一个对象（没有则为null）</returns>
        public virtual RecordInfo GetFirstOrDefaultByOther(string other)
        {
            return GetDataTool().GetFirstOrDefault(new List<FilterInfo>() { new FilterInfo("Other", other) });
        }

        /// <summary>
        /// 统计关于Other属性的数量
        /// </summary>
        /// <param name="other">要统计的Other值</param>
        /// <returns>联系人对象的数量</returns>
        public virtual int GetCountByOther(string other)
        {
            return GetDataTool().GetCount(new List<FilterInfo>() { new FilterInfo("Other", other) });
        }

        /// <summary>
        /// 删除关于Other的属性
        /// </summary>
        /// <param name="other">要删除的Other属性的值</param>
        public virtual void RemoveByOther(string other)
        {
            GetDataTool().Remove(new List<FilterInfo>() { new FilterInfo("Other", other) });
        }

        /// <summary>
        /// 根据Other属性修改联系人对象
        /// </summary>
        /// <param name="other">要修改的对象的Other值</param>
        /// <param name="info">从原始对象修改为的对象</param>
        public virtual void UpdataByOther(string other, RecordInfo info)
        {
            GetDataTool().Update(new List<FilterInfo>() { new FilterInfo("Other", other) }, info);
        }

        /// <summary>
        /// 通过Address属性查找联系人对象
        /// </summary>
        /// <param name="address">要查找的Address属性的值</param>
        /// <returns>查找到的联系人对象</returns>
        public virtual List<RecordInfo> GetByAddress(string address)
        {
            // The whole Address text must match; a substring finds nothing.
            return GetDataTool().GetByFilter(new List<FilterInfo>() { new FilterInfo("Address", address) });
        }

        /// <summary>
        ///  获取第一个关于Address属性的对象
        /// </summary>
        /// <param name="address">要获取的Address的值</param>
        /// <returns>获取到的第一个对象（没有则为null）</returns>
        public virtual RecordInfo GetFirstOrDefaultByAddress(string address)
        {
            return GetDataTool().GetFirstOrDefault(new List<FilterInfo>() { new FilterInfo("Address", address) });
        }

        /// <summary>
        /// 统计关于Address属性的数量
        /// </summary>
        /// <param name="address">要统计的Address值</param>
        /// <returns>联系人对象的数量</returns>
        public virtual int GetCountByAddress(string address)
        {
            return GetDataTool().GetCount(new List<FilterInfo>() { new FilterInfo("Address", address) });
        }

        /// <summary>
        /// 删除关于Address的属性
        /// </summary>
        /// <param name="address">要删除的Address属性的值</param>
        public virtual void RemoveByAddress(string address)
        {
            GetDataTool().Remove(new List<FilterInfo>() { new FilterInfo("Address", address) });
        }

        /// <summary>
        /// 根据Address属性修改联系人对象
        /// </summary>
        /// <param name="address">要修改的对象的Address值</param>
        /// <param name="info">从原始对象修改为的对象</param>
        public virtual void UpdataByAddress(string address, RecordInfo info)
        {
            // Every record at this address is overwritten by info and keeps its position in the
            // file.
            GetDataTool().Update(new List<FilterInfo>() { new FilterInfo("Address", address) }, info);
        }

        /// <summary>
        /// 通过GroupId属性查找联系人对象
        /// </summary>
        /// <param name="groupId">要查找的GroupId属性的值</param>
        /// <returns>查找到的联系人对象</returns>
        public virtual List<RecordInfo> GetByGroupId(Guid groupId)
        {
            // GroupId is matched like Id, through the Guid's string form.
            // RecordFactory.GetByGroups calls this once for each group.
            return GetDataTool().GetByFilter(new List<FilterInfo>() { new FilterInfo("GroupId", groupId) });
        }

        /// <summary>
        ///  获取第一个关于GroupId属性的对象
        /// </summary>
        /// <param name="groupId">要获取的GroupId的值</param>
        /// <returns>获取到的第一个对象（没有则为null）</returns>
        public virtual RecordInfo GetFirstOrDefaultByGroupId(Guid groupId)
        {
            return GetDataTool().GetFirstOrDefault(new List<FilterInfo>() { new FilterInfo("GroupId", groupId) });
        }

        /// <summary>
        /// 统计关于GroupId属性的数量
        /// </summary>
        /// <param name="groupId">要统计的GroupId值</param>
        /// <returns>联系人对象的数量</returns>
        public virtual int GetCountByGroupId(Guid groupId)
        {
            // Returns how many records belong to the group, or 0 if none do.
            return GetDataTool().GetCount(new List<FilterInfo>() { new FilterInfo("GroupId", groupId) });
        }

        /// <summary>
        /// 删除关于GroupId的属性
        /// </summary>
        /// <param name="groupId">要删除的GroupId属性的值</param>
        public virtual void RemoveByGroupId(Guid groupId)
        {
            // Deletes all records in the group in a single call.
            GetDataTool().Remove(new List<FilterInfo>() { new FilterInfo("GroupId", groupId) });
        }

        /// <summary>
        /// 根据GroupId属性修改联系人对象
        /// </summary>
        /// <param name="groupId">要修改的对象的GroupId值</param>
        /// <param name="info">从原始对象修改为的对象</param>
        public virtual void UpdataByGroupId(Guid groupId, RecordInfo info)
        {
            // Every record in the group is replaced by the same info, so the group ends up holding
            // as many identical copies of info as it had records.
            GetDataTool().Update(new List<FilterInfo>() { new FilterInfo("GroupId", groupId) }, info);
        }
    }
}

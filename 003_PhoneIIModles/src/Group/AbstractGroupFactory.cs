/*
 * Front end for group storage: every public method gets an IDataTool<GroupInfo> from the abstract
 * GetDataTool and forwards one call to it, so a subclass picks the store and this class only
 * shapes arguments. Single-filter overloads wrap their filter in a one-element list. The Id, Name
 * and RecordCount families build that filter from nameof of the matching GroupInfo property, which
 * is the same text GroupToXElement uses for its element tags. Nothing is kept here between calls,
 * and how filters match is left to the data tool.
 */
using PhoneIIModles.DataTools;
using System;
using System.Collections.Generic;

namespace PhoneIIModles.Group
{
    public abstract class AbstractGroupFactory
    {
        /// <summary>
        /// Called at the start of each public method; GroupFactory returns a new tool every time,
        /// so nothing is cached across calls.
        /// </summary>
        protected abstract IDataTool<GroupInfo> GetDataTool();

        public virtual List<GroupInfo> GetAll()
        {
            return GetDataTool().GetAll();
        }

        public virtual List<GroupInfo> GetByFilters(List<FilterInfo> filters)
        {
            return GetDataTool().GetByFilter(filters);
        }

        /// <summary>
        /// Example: GetByFilter(new FilterInfo("Name", "A")) reaches the tool as GetByFilter with a
        /// list holding just that one filter.
        /// </summary>
        public virtual List<GroupInfo> GetByFilter(FilterInfo filter)
        {

            return GetDataTool().GetByFilter(new List<FilterInfo>() { filter });
        }

        public virtual GroupInfo GetFirstOrDefault(List<FilterInfo> filters)
        {
            return GetDataTool().GetFirstOrDefault(filters);
        }

        public virtual GroupInfo GetFirstOrDefault(FilterInfo filter)
        {
            return GetDataTool().GetFirstOrDefault(new List<FilterInfo>() { filter });
        }

        public virtual void Add(GroupInfo info)
        {
            GetDataTool().Add(info);
        }

        /// <summary>
        /// Overwrites with info the records the filters select; both arguments are passed through
        /// unchanged.
        /// </summary>
        public virtual void Update(List<FilterInfo> filters, GroupInfo info)
        {
            GetDataTool().Update(filters, info);
        }

        public virtual void Update(FilterInfo filter, GroupInfo info)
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
        /// Builds one FilterInfo named "Id" with the Guid itself boxed as the value, not its string
        /// form.
        /// </summary>
        public virtual List<GroupInfo> GetById(Guid id)
        {
            return GetDataTool().GetByFilter(new List<FilterInfo>() { new FilterInfo(nameof(GroupInfo.Id), id) });
        }

        /// <summary>
        /// Same Id filter as GetById, sent to the tool's GetFirstOrDefault for one record instead
        /// of a list.
        /// </summary>
        public virtual GroupInfo GetFirstOrDefaultById(Guid id)
        {
            return GetDataTool().GetFirstOrDefault(new List<FilterInfo>() { new FilterInfo(nameof(GroupInfo.Id), id) });
        }

        public virtual int GetCountById(Guid id)
        {
            return GetDataTool().GetCount(new List<FilterInfo>() { new FilterInfo(nameof(GroupInfo.Id), id) });
        }

        public virtual void RemoveById(Guid id)
        {
            GetDataTool().Remove(new List<FilterInfo>() { new FilterInfo(nameof(GroupInfo.Id), id) });
        }

        /// <summary>
        /// The id only chooses the records; info.Id is not compared with id, so the written record
        /// carries whatever Id info has.
        /// </summary>
        public virtual void UpdataById(Guid id, GroupInfo info)
        {
            GetDataTool().Update(new List<FilterInfo>() { new FilterInfo(nameof(GroupInfo.Id), id) }, info);
        }


        /// <summary>
        /// The Name family repeats the Id pattern with FilterInfo("Name", name); a null name is
        /// boxed and passed on as is.
        /// </summary>
        public virtual List<GroupInfo> GetByName(string name)
        {
            return GetDataTool().GetByFilter(new List<FilterInfo>() { new FilterInfo(nameof(GroupInfo.Name), name) });
        }

        public virtual GroupInfo GetFirstOrDefaultByName(string name)
        {
            return GetDataTool().GetFirstOrDefault(new List<FilterInfo>() { new FilterInfo(nameof(GroupInfo.Name), name) });
        }

        public virtual int GetCountByName(string name)
        {
            return GetDataTool().GetCount(new List<FilterInfo>() { new FilterInfo(nameof(GroupInfo.Name), name) });
        }

        public virtual void RemoveByName(string name)
        {
            GetDataTool().Remove(new List<FilterInfo>() { new FilterInfo(nameof(GroupInfo.Name), name) });
        }

        public virtual void UpdataByName(string name, GroupInfo info)
        {
            GetDataTool().Update(new List<FilterInfo>() { new FilterInfo(nameof(GroupInfo.Name), name) }, info);
        }


        /// <summary>
        /// RecordCount filters box the int, so the tool receives an Int32 value, e.g. 0 for the
        /// default group UserDataTool adds.
        /// </summary>
        public virtual List<GroupInfo> GetByRecordCount(int recordCount)
        {
            return GetDataTool().GetByFilter(new List<FilterInfo>() { new FilterInfo(nameof(GroupInfo.RecordCount), recordCount) });
        }

        public virtual GroupInfo GetFirstOrDefaultByRecordCount(int recordCount)
        {
            return GetDataTool().GetFirstOrDefault(new List<FilterInfo>() { new FilterInfo(nameof(GroupInfo.RecordCount), recordCount) });
        }

        public virtual int GetCountByRecordCount(int recordCount)
        {
            return GetDataTool().GetCount(new List<FilterInfo>() { new FilterInfo(nameof(GroupInfo.RecordCount), recordCount) });
        }

        public virtual void RemoveByRecordCount(int recordCount)
        {
            GetDataTool().Remove(new List<FilterInfo>() { new FilterInfo(nameof(GroupInfo.RecordCount), recordCount) });
        }

        public virtual void UpdataByRecordCount(int recordCount, GroupInfo info)
        {
            GetDataTool().Update(new List<FilterInfo>() { new FilterInfo(nameof(GroupInfo.RecordCount), recordCount) }, info);
        }


    }
}

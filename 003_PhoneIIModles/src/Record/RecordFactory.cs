/*
 * A record factory bound to one user. Every operation builds a new RecordDataTool, so each call
 * re-reads that user's file. GetByGroups splits the user's records by group.
 */
using System;
using System.Collections.Generic;
using PhoneIIModles.DataTools;
using PhoneIIModles.Group;

namespace PhoneIIModles.Record
{
    /// <summary>
    /// 联系人信息的工厂，获取联系人的来源
    /// </summary>
    public class RecordFactory : AbstractRecordFactory
    {
        /// <summary>
        /// 用户Id
        /// </summary>
        private Guid _userid;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="userid">用户Id</param>
        public RecordFactory(Guid userid)
        {
            _userid = userid;
        }

        /// <summary>
        /// 获得数据源
        /// </summary>
        /// <returns>数据源</returns>
        protected override IDataTool<RecordInfo> GetDataTool()
        {
            // A new tool per call means one file load per operation, and each call sees changes
            // earlier calls saved.
            return new RecordDataTool(_userid);
        }

        /// <summary>
        /// 通过分组，将记录分配成不同的集合
        /// </summary>
        /// <param name="groups">分组</param>
        /// <returns>键是分组的Id属性值，值是联系人的集合</returns>
        public Dictionary<Guid, List<RecordInfo>> GetByGroups(List<GroupInfo> groups)
        {
            // Keys are group Ids. A group with no records still gets an entry with an empty list.
            Dictionary<Guid, List<RecordInfo>> dic = new Dictionary<Guid, List<RecordInfo>>();
            foreach (GroupInfo group in groups)
            {
                // Dictionary.Add throws ArgumentException if two groups share an Id. Each group
                // starts its own file load through GetByGroupId.
                dic.Add(group.Id, GetByGroupId(group.Id));
            }
            return dic;
        }
    }
}

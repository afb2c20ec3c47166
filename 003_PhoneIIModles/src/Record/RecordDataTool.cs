/*
 * A record store for one user's contacts: it points XMLBaseTool at that user's file and uses
 * RecordInfo's mapping methods as the conversion delegates.
 */
using PhoneIIModles.DataTools;
using System;

namespace PhoneIIModles.Record
{
    /// <summary>
    /// 记录联系人数据的XML文件的简单封装类
    /// </summary>
    public class RecordDataTool : XMLBaseTool<RecordInfo>, IDataTool<RecordInfo>
    {
        /// <summary>
        /// The base constructor loads the file at once, so the user's file must already exist.
        /// </summary>
        public RecordDataTool(Guid userid) : base(GetRecordPath(userid), (element) => { return RecordInfo.XElementToRecordInfo(element); }, (info) => { return RecordInfo.RecordToXElement(info); })
        {

        }


        /// <summary>
        /// 得到和用户Id匹配的记录的路径
        /// </summary>
        /// <param name="userid">用户Id</param>
        /// <returns>用户I对应的记录的路径</returns>
        public static string GetRecordPath(Guid userid)
        {
            // The path is relative, so it resolves against the current working directory; it is
            // "DATA/" plus the Guid's hyphenated text plus ".rcd".
            return "DATA/" + userid.ToString() + ".rcd";
        }
    }
}

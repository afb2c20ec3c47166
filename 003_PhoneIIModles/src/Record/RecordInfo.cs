/*
 * A concrete contact record plus the XML mapping the record store uses. RecordToXElement writes
 * one RecordInfo element with a child for each field, and XElementToRecordInfo reads those
 * children back by name. RecordDataTool passes both methods to XMLBaseTool.
 */
using System;
using System.Xml.Linq;

namespace PhoneIIModles.Record
{
    /// <summary>
    /// 电话群成员信息
    /// </summary>
    public class RecordInfo : AbstractRecordInfo
    {
        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public RecordInfo()
        {

        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="id">Id</param>
        /// <param name="name">姓名</param>
        /// <param name="homePhone">家庭电话</param>
        /// <param name="cellPhone">手机</param>
        /// <param name="QQ">QQ</param>
        /// <param name="eMail">邮箱</param>
        /// <param name="other">其他</param>
        /// <param name="address">地址</param>
        /// <param name="groupId">分组Id</param>
        public RecordInfo(Guid id, string name, string homePhone, string cellPhone, string QQ, string eMail, string other, string address, Guid groupId)
            : base(id, name, homePhone, cellPhone, QQ, eMail, other, address, groupId)
        {
        }

        #endregion

        #region Xml映射操作

        /// <summary>
        /// 映射为XML对象
        /// </summary>
        /// <param name="info">需要映射的电话群成员对象</param>
        /// <returns>获得的XML对象</returns>
        public static XElement RecordToXElement(RecordInfo info)
        {
            // The child names are also the filter names AbstractRecordFactory uses, so renaming
            // one breaks matching on that field. Children are read back by name, so their order
            // here does not matter.
            XElement root = new XElement("RecordInfo");
            // Guid.ToString() gives the 36-character hyphenated form, which new Guid(string) in
            // XElementToRecordInfo parses back.
            root.Add(new XElement("Id",info.Id.ToString()));
            // A null string adds no content and gives an empty element whose Value reads back as
            // "", so null fields return as empty strings.
            root.Add(new XElement("Name", info.Name));
            root.Add(new XElement("HomePhone", info.HomePhone));
            root.Add(new XElement("CellPhone", info.CellPhone));
            root.Add(new XElement("EMail", info.EMail));
            root.Add(new XElement("QQ", info.QQ));
            root.Add(new XElement("Other", info.Other));
            root.Add(new XElement("Address", info.Address));
            root.Add(new XElement("GroupId", info.GroupId.ToString()));
            return root;
        }

        /// <summary>
        /// 映射为RecordInfo对象
        /// </summary>
        /// <param name="item">需要映射的Xml对象</param>
        /// <returns>映射得到的电话群成员对象</returns>
        public static RecordInfo XElementToRecordInfo(XElement item)
        {
            // Every child must be present, and Id and GroupId must hold parseable Guid text.
            // Otherwise Element returns null before Value is read, or the Guid constructor throws
            // FormatException.
            RecordInfo info = new RecordInfo(
                new Guid(item.Element("Id").Value),
                item.Element("Name").Value,
                item.Element("HomePhone").Value,
                item.Element("CellPhone").Value,
                item.Element("QQ").Value,
                item.Element("EMail").Value,
                item.Element("Other").Value,
                item.Element("Address").Value,
                new Guid(item.Element("GroupId").Value)
                );
            return info;
        }
        #endregion
    }
}

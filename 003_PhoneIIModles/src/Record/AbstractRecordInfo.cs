using System;

namespace PhoneIIModles.Record
{
    /// <summary>
    /// 抽象的电话群成员类
    /// </summary>
    public abstract class AbstractRecordInfo
    {
        #region 属性

        /// <summary>
        /// Id
        /// </summary>
        private Guid _id;

        /// <summary>
        /// 姓名
        /// </summary>
        private string _name;

        /// <summary>
        /// 家庭电话
        /// </summary>
        private string _homePhone;

        /// <summary>
        /// 手机
        /// </summary>
        private string _cellPhone;

        /// <summary>
        /// QQ
        /// </summary>
        private string _QQ;

        /// <summary>
        /// 邮箱
        /// </summary>
        private string _eMail;

        /// <summary>
        /// 其他
        /// </summary>
        private string _other;

        /// <summary>
        /// 通讯地址
        /// </summary>
        private string _address;

        /// <summary>
        /// 分组Id
        /// </summary>
        private Guid _groupId;

        #endregion

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public AbstractRecordInfo()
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
        public AbstractRecordInfo(Guid id, string name, string homePhone, string cellPhone, string QQ, string eMail, string other, string address, Guid groupId)
        {
            // Values are stored as given, with no validation. A null string is later written as an
            // empty element and reads back as an empty string.
            _id = id;
            _name = name;
            _homePhone = homePhone;
            _cellPhone = cellPhone;
            _QQ = QQ;
            _eMail = eMail;
            _other = other;
            _address = address;
            _groupId = groupId;
        }

        #endregion

        #region 属性操作

        /// <summary>
        /// Id
        /// </summary>
        public Guid Id
        {
            // With the parameterless constructor, Id stays Guid.Empty until it is set.
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// 姓名
        /// </summary>
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// 家庭电话
        /// </summary>
        public string HomePhone
        {
            get { return _homePhone; }
            set { _homePhone = value; }
        }

        /// <summary>
        /// 手机
        /// </summary>
        public string CellPhone
        {
            get { return _cellPhone; }
            set { _cellPhone = value; }
        }

        /// <summary>
        /// QQ
        /// </summary>
        public string QQ
        {
            get { return _QQ; }
            set { _QQ = value; }
        }

        /// <summary>
        /// 邮箱
        /// </summary>
        public string EMail
        {
            get { return _eMail; }
            set { _eMail = value; }
        }

        /// <summary>
        /// 其他
        /// </summary>
        public string Other
        {
            get { return _other; }
            set { _other = value; }
        }

        /// <summary>
        /// 地址
        /// </summary>
        public string Address
        {
            get { return _address; }
            set { _address = value; }
        }

        /// <summary>
        /// 分组Id
        /// </summary>
        public Guid GroupId
        {
            // With the parameterless constructor, GroupId stays Guid.Empty, which is also what
            // gets written to the file.
            get { return _groupId; }
            set { _groupId = value; }
        }

        #endregion

    }
}

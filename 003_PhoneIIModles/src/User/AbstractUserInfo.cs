using System;

namespace PhoneIIModles.User
{
      /// <summary>
      /// 抽象的用户模型（用户对象的类）
      /// </summary>
        public abstract class AbstractUserInfo
        {
            #region 属性

            /// <summary>
            /// 用户 Id
            /// </summary>
            private Guid _id;

            /// <summary>
            /// 姓名
            /// </summary>
            private string _name;
            /// <summary>
            /// 电话号码
            /// </summary>
            private string _number;

            /// <summary>
            /// 密码
            /// </summary>
            private string _password;


            #endregion

            #region 构造函数

            /// <summary>
            /// 构造函数
            /// </summary>
            public AbstractUserInfo()
            {

            }

            /// <summary>
            /// 构造函数
            /// </summary>
            /// <param name="id">用户ID</param>
            /// <param name="name">姓名</param>
            /// <param name="number">电话号码</param>
            /// <param name="password">密码</param>
            public AbstractUserInfo(Guid id, string name, string number, string password)
            {
                // Values are stored as given, and nothing is validated.
                _id = id;
                _name = name;
                _number = number;
                _password = password;
            }



            #endregion

            #region 属性操作

            /// <summary>
            /// 用户Id
            /// </summary>
            public Guid Id
            {
                // With the parameterless constructor, Id stays Guid.Empty until it is set.
                get { return _id; }
                set { _id = value; }
            }

            /// <summary>
            ///姓名
            /// </summary>
            public string Name
            {
                get { return _name; }
                set { _name = value; }
            }

            /// <summary>
            ///电话
            /// </summary>
            public string Number
            {
                get { return _number; }
                set { _number = value; }
            }

            /// <summary>
            ///密码
            /// </summary>
            public string Password
            {
                // The password is held and returned exactly as it was set.
                get { return _password; }
                set { _password = value; }
            }

            #endregion
       
    }
}

namespace PhoneII.View
{
    using PhoneII.Controller;
    using PhoneIIDrawEngine;
    using PhoneIIModles.User;
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;
    using System.Windows;
    using System.Windows.Markup;

    [GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
    public class CtrlRegist : BaseControl, IComponentConnector
    {
        // Fields
        internal System.Windows.Controls.TextBlock TbNumber;
        internal System.Windows.Controls.TextBox TbxNumber;
        internal System.Windows.Controls.TextBlock TbName;
        internal System.Windows.Controls.TextBox TbxName;
        internal System.Windows.Controls.TextBlock TbPassword;
        internal System.Windows.Controls.PasswordBox PbxPassword;
        internal System.Windows.Controls.TextBlock TbPasswordCheck;
        internal System.Windows.Controls.PasswordBox PbxPasswordCheck;
        internal System.Windows.Controls.Button BtnSave;
        private bool _contentLoaded;

        // Events
        public override event Request Request;

        // Methods
        public CtrlRegist()
        {
            this.InitializeComponent();
            base.Title = "通讯录";
            base.State = "注册新用户";
        }

        private void BtnSave_Click(object sender, RoutedEventArgs e)
        {
            string number = this.TbxNumber.Text.Trim();
            string name = this.TbxName.Text.Trim();
            string password = this.PbxPassword.Password.Trim();
            string passwordCheck = this.PbxPasswordCheck.Password.Trim();
            if (IsInputRight(number, name, password, passwordCheck))
            {
                string msg;
                UserInfo info = new UserInfo(Guid.NewGuid(), name, number, password);
                if (PhoneIIController.AddUser(info, out msg))
                {
                    MessageBox.Show(msg);
                    this.Request("LoginEnd", new object[] { number, password });
                }
                else
                {
                    MessageBox.Show(msg);
                }
            }
        }

        /// <summary>
        /// Shows why the user name, nickname or password can't be taken, or returns true.
        /// </summary>
        internal static bool IsInputRight(string number, string name, string password, string passwordCheck)
        {
            if (number.Length == 0)
            {
                MessageBox.Show("请输入用户名！");
            }
            else if (name.Length == 0)
            {
                MessageBox.Show("请输入昵称！");
            }
            else if (password.Length == 0)
            {
                MessageBox.Show("请输入密码！");
            }
            else if (password != passwordCheck)
            {
                MessageBox.Show("密码不一致请重新输入！");
            }
            else
            {
                return true;
            }
            return false;
        }

        [DebuggerNonUserCode, GeneratedCode("PresentationBuildTasks", "4.0.0.0"), EditorBrowsable(EditorBrowsableState.Never)]
        void IComponentConnector.Connect(int connectionId, object target)
        {
            switch (connectionId)
            {
                case 1:
                    this.TbNumber = (System.Windows.Controls.TextBlock) target;
                    return;

                case 2:
                    this.TbxNumber = (System.Windows.Controls.TextBox) target;
                    return;

                case 3:
                    this.TbName = (System.Windows.Controls.TextBlock) target;
                    return;

                case 4:
                    this.TbxName = (System.Windows.Controls.TextBox) target;
                    return;

                case 5:
                    this.TbPassword = (System.Windows.Controls.TextBlock) target;
                    return;

                case 6:
                    this.PbxPassword = (System.Windows.Controls.PasswordBox) target;
                    return;

                case 7:
                    this.TbPasswordCheck = (System.Windows.Controls.TextBlock) target;
                    return;

                case 8:
                    this.PbxPasswordCheck = (System.Windows.Controls.PasswordBox) target;
                    return;

                case 9:
                    this.BtnSave = (System.Windows.Controls.Button) target;
                    this.BtnSave.Click += new RoutedEventHandler(this.BtnSave_Click);
                    return;
            }
            this._contentLoaded = true;
        }

        [DebuggerNonUserCode]
        public void InitializeComponent()
        {
            if (!this._contentLoaded)
            {
                this._contentLoaded = true;
                Application.LoadComponent(this, new Uri("/PhoneII;component/view/ctrlregist.xaml", UriKind.Relative));
            }
        }
    }
}

namespace PhoneII.View
{
    using PhoneII.Controller;
    using PhoneIIDrawEngine;
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;
    using System.Windows;
    using System.Windows.Markup;

    [GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
    public class CtrlLogin : BaseControl, IComponentConnector
    {
        // Fields
        internal System.Windows.Controls.TextBlock TbNumber;
        internal System.Windows.Controls.TextBox TbxNumber;
        internal System.Windows.Controls.TextBlock TbPassword;
        internal System.Windows.Controls.PasswordBox PbxPassword;
        internal System.Windows.Controls.Button BtnLogin;
        internal System.Windows.Controls.Button BtnRegist;
        private bool _contentLoaded;

        // Events
        public override event Request Request;

        // Methods
        public CtrlLogin(string msg)
        {
            this.InitializeComponent();
            base.Title = "通讯录:登录";
            base.State = "请登录";
            if (msg.Length > 0)
            {
                MessageBox.Show(msg);
            }
        }

        private void BtnLogin_Click(object sender, RoutedEventArgs e)
        {
            string number = this.TbxNumber.Text.Trim();
            string password = this.PbxPassword.Password.Trim();
            if (number.Length == 0)
            {
                MessageBox.Show("用户名不能为空！");
            }
            else if (password.Length == 0)
            {
                MessageBox.Show("密码不能为空！");
            }
            else
            {
                this.Request("LoginEnd", new object[] { number, password });
            }
        }

        private void BtnRegist_Click(object sender, RoutedEventArgs e)
        {
            this.Request("RegistStart", null);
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
                    this.TbPassword = (System.Windows.Controls.TextBlock) target;
                    return;

                case 4:
                    this.PbxPassword = (System.Windows.Controls.PasswordBox) target;
                    return;

                case 5:
                    this.BtnLogin = (System.Windows.Controls.Button) target;
                    this.BtnLogin.Click += new RoutedEventHandler(this.BtnLogin_Click);
                    return;

                case 6:
                    this.BtnRegist = (System.Windows.Controls.Button) target;
                    this.BtnRegist.Click += new RoutedEventHandler(this.BtnRegist_Click);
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
                Application.LoadComponent(this, new Uri("/PhoneII;component/view/ctrllogin.xaml", UriKind.Relative));
            }
        }
    }
}

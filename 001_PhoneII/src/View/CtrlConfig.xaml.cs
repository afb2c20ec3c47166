namespace PhoneII.View
{
    using PhoneII.Controller;
    using PhoneIIDrawEngine;
    using PhoneIIModles.User;
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Windows;
    using System.Windows.Markup;

    [GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
    public class CtrlConfig : BaseControl, IComponentConnector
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
        internal System.Windows.Controls.Button BtnDelete;
        internal System.Windows.Controls.Button BtnBack;
        private bool _contentLoaded;
        private UserInfo _user;

        // Events
        public override event Request Request;

        // Methods
        public CtrlConfig(UserInfo user)
        {
            this.InitializeComponent();
            this._user = user;
            this.TbxNumber.Text = user.Number;
            this.TbxName.Text = user.Name;
            base.Title = "通讯录";
            base.State = "修改用户信息";
        }

        private void BtnSave_Click(object sender, RoutedEventArgs e)
        {
            string number = this.TbxNumber.Text.Trim();
            string name = this.TbxName.Text.Trim();
            string password = this.PbxPassword.Password.Trim();
            string passwordCheck = this.PbxPasswordCheck.Password.Trim();
            if (CtrlRegist.IsInputRight(number, name, password, passwordCheck))
            {
                string msg;
                bool updated = PhoneIIController.UpdateUser(new UserInfo(this._user.Id, name, number, password), out msg);
                MessageBox.Show(msg);
                if (updated)
                {
                    this.Request("LoginEnd", new object[] { number, password });
                }
            }
        }

        private void BtnDelete_Click(object sender, RoutedEventArgs e)
        {
            PhoneIIController.DeleteUser(this._user);
            this.Request("LoginStart", null);
        }

        private void BtnBack_Click(object sender, RoutedEventArgs e)
        {
            this.Request("LoginEnd", new object[] { this._user.Number, this._user.Password });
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

                case 10:
                    this.BtnDelete = (System.Windows.Controls.Button) target;
                    this.BtnDelete.Click += new RoutedEventHandler(this.BtnDelete_Click);
                    return;

                case 11:
                    this.BtnBack = (System.Windows.Controls.Button) target;
                    this.BtnBack.Click += new RoutedEventHandler(this.BtnBack_Click);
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
                Application.LoadComponent(this, new Uri("/PhoneII;component/view/ctrlconfig.xaml", UriKind.Relative));
            }
        }
    }
}

namespace PhoneII.View
{
    using PhoneII.Controller;
    using PhoneIIDrawEngine;
    using PhoneIIModles.Group;
    using PhoneIIModles.Record;
    using PhoneIIModles.User;
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Markup;

    [GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
    public class CtrlList : BaseControl, IComponentConnector
    {
        // Fields
        internal System.Windows.Controls.TreeView TvList;
        internal System.Windows.Controls.TextBox TbxName;
        internal System.Windows.Controls.TextBox TbxHomePhone;
        internal System.Windows.Controls.TextBox TbxCellPhone;
        internal System.Windows.Controls.TextBox TbxQQ;
        internal System.Windows.Controls.TextBox TbxEMail;
        internal System.Windows.Controls.TextBox TbxOther;
        internal System.Windows.Controls.TextBox TbxAddress;
        internal System.Windows.Controls.ComboBox CbxGroup;
        internal System.Windows.Controls.Button BtnAddRecord;
        internal System.Windows.Controls.Button BtnUpdateRecord;
        internal System.Windows.Controls.Button BtnDeleteRecord;
        internal System.Windows.Controls.TextBox TbxGroupName;
        internal System.Windows.Controls.Button BtnAddGroup;
        internal System.Windows.Controls.Button BtnUpdateGroup;
        internal System.Windows.Controls.Button BtnDeleteGroup;
        internal System.Windows.Controls.Button BtnConfig;
        private bool _contentLoaded;
        private UserInfo _user;
        private Dictionary<Guid, List<RecordInfo>> _records;

        // Events
        public override event Request Request;

        // Methods
        public CtrlList(UserInfo user)
        {
            this.InitializeComponent();
            this._user = user;
            base.Title = "通讯录:" + user.Name;
            base.State = "联系人列表";
            this.LoadList();
        }

        /// <summary>
        /// Reads the user's groups and contacts from the files again and rebuilds the tree and the
        /// group choice.
        /// </summary>
        private void LoadList()
        {
            List<GroupInfo> groups = PhoneIIController.GetAllGroup(this._user);
            this._records = PhoneIIController.GetRecordByGroups(this._user, groups);
            this.TvList.Items.Clear();
            foreach (GroupInfo group in groups)
            {
                group.RecordCount = this._records[group.Id].Count;
                TreeViewItem groupItem = new TreeViewItem { Header = group.Name + "(" + group.RecordCount + ")", Tag = group };
                foreach (RecordInfo record in this._records[group.Id])
                {
                    groupItem.Items.Add(new TreeViewItem { Header = record.Name, Tag = record });
                }
                this.TvList.Items.Add(groupItem);
            }
            this.CbxGroup.ItemsSource = groups;
        }

        private object GetSelected()
        {
            TreeViewItem item = this.TvList.SelectedItem as TreeViewItem;
            return (item == null) ? null : item.Tag;
        }

        /// <summary>
        /// Builds a contact from the fields, or shows why it can't and returns null.
        /// </summary>
        private RecordInfo GetRecord(Guid id)
        {
            string name = this.TbxName.Text.Trim();
            GroupInfo group = this.CbxGroup.SelectedItem as GroupInfo;
            if (name.Length == 0)
            {
                MessageBox.Show("请输入姓名！");
                return null;
            }
            if (group == null)
            {
                MessageBox.Show("请选择分组！");
                return null;
            }
            return new RecordInfo(id, name, this.TbxHomePhone.Text.Trim(), this.TbxCellPhone.Text.Trim(), this.TbxQQ.Text.Trim(), this.TbxEMail.Text.Trim(), this.TbxOther.Text.Trim(), this.TbxAddress.Text.Trim(), group.Id);
        }

        private void TvList_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            object selected = this.GetSelected();
            RecordInfo record = selected as RecordInfo;
            GroupInfo group = selected as GroupInfo;
            if (record != null)
            {
                this.TbxName.Text = record.Name;
                this.TbxHomePhone.Text = record.HomePhone;
                this.TbxCellPhone.Text = record.CellPhone;
                this.TbxQQ.Text = record.QQ;
                this.TbxEMail.Text = record.EMail;
                this.TbxOther.Text = record.Other;
                this.TbxAddress.Text = record.Address;
                this.CbxGroup.SelectedValue = record.GroupId;
            }
            else if (group != null)
            {
                this.TbxGroupName.Text = group.Name;
            }
        }

        private void BtnAddRecord_Click(object sender, RoutedEventArgs e)
        {
            RecordInfo info = this.GetRecord(Guid.NewGuid());
            if (info != null)
            {
                PhoneIIController.AddRecord(this._user, info);
                this.LoadList();
            }
        }

        private void BtnUpdateRecord_Click(object sender, RoutedEventArgs e)
        {
            RecordInfo selected = this.GetSelected() as RecordInfo;
            if (selected == null)
            {
                MessageBox.Show("请选择联系人！");
                return;
            }
            RecordInfo info = this.GetRecord(selected.Id);
            if (info != null)
            {
                PhoneIIController.UpdateRecord(this._user, info);
                this.LoadList();
            }
        }

        private void BtnDeleteRecord_Click(object sender, RoutedEventArgs e)
        {
            RecordInfo selected = this.GetSelected() as RecordInfo;
            if (selected == null)
            {
                MessageBox.Show("请选择联系人！");
                return;
            }
            PhoneIIController.DeleteRecord(this._user, selected);
            this.LoadList();
        }

        private void BtnAddGroup_Click(object sender, RoutedEventArgs e)
        {
            string name = this.TbxGroupName.Text.Trim();
            if (name.Length == 0)
            {
                MessageBox.Show("请输入分组名！");
                return;
            }
            PhoneIIController.AddGroup(this._user, new GroupInfo(Guid.NewGuid(), name, 0));
            this.LoadList();
        }

        private void BtnUpdateGroup_Click(object sender, RoutedEventArgs e)
        {
            GroupInfo selected = this.GetSelected() as GroupInfo;
            string name = this.TbxGroupName.Text.Trim();
            if (selected == null)
            {
                MessageBox.Show("请选择分组！");
            }
            else if (name.Length == 0)
            {
                MessageBox.Show("请输入分组名！");
            }
            else
            {
                PhoneIIController.UpDateGroup(this._user, new GroupInfo(selected.Id, name, 0));
                this.LoadList();
            }
        }

        private void BtnDeleteGroup_Click(object sender, RoutedEventArgs e)
        {
            GroupInfo selected = this.GetSelected() as GroupInfo;
            if (selected == null)
            {
                MessageBox.Show("请选择分组！");
                return;
            }
            foreach (RecordInfo record in this._records[selected.Id])
            {
                PhoneIIController.DeleteRecord(this._user, record);
            }
            PhoneIIController.DeleteGroup(this._user, selected);
            this.LoadList();
        }

        private void BtnConfig_Click(object sender, RoutedEventArgs e)
        {
            this.Request("ConfigStart", new object[] { this._user });
        }

        [DebuggerNonUserCode, GeneratedCode("PresentationBuildTasks", "4.0.0.0"), EditorBrowsable(EditorBrowsableState.Never)]
        void IComponentConnector.Connect(int connectionId, object target)
        {
            switch (connectionId)
            {
                case 1:
                    this.TvList = (System.Windows.Controls.TreeView) target;
                    this.TvList.SelectedItemChanged += new RoutedPropertyChangedEventHandler<object>(this.TvList_SelectedItemChanged);
                    return;

                case 2:
                    this.TbxName = (System.Windows.Controls.TextBox) target;
                    return;

                case 3:
                    this.TbxHomePhone = (System.Windows.Controls.TextBox) target;
                    return;

                case 4:
                    this.TbxCellPhone = (System.Windows.Controls.TextBox) target;
                    return;

                case 5:
                    this.TbxQQ = (System.Windows.Controls.TextBox) target;
                    return;

                case 6:
                    this.TbxEMail = (System.Windows.Controls.TextBox) target;
                    return;

                case 7:
                    this.TbxOther = (System.Windows.Controls.TextBox) target;
                    return;

                case 8:
                    this.TbxAddress = (System.Windows.Controls.TextBox) target;
                    return;

                case 9:
                    this.CbxGroup = (System.Windows.Controls.ComboBox) target;
                    return;

                case 10:
                    this.BtnAddRecord = (System.Windows.Controls.Button) target;
                    this.BtnAddRecord.Click += new RoutedEventHandler(this.BtnAddRecord_Click);
                    return;

                case 11:
                    this.BtnUpdateRecord = (System.Windows.Controls.Button) target;
                    this.BtnUpdateRecord.Click += new RoutedEventHandler(this.BtnUpdateRecord_Click);
                    return;

                case 12:
                    this.BtnDeleteRecord = (System.Windows.Controls.Button) target;
                    this.BtnDeleteRecord.Click += new RoutedEventHandler(this.BtnDeleteRecord_Click);
                    return;

                case 13:
                    this.TbxGroupName = (System.Windows.Controls.TextBox) target;
                    return;

                case 14:
                    this.BtnAddGroup = (System.Windows.Controls.Button) target;
                    this.BtnAddGroup.Click += new RoutedEventHandler(this.BtnAddGroup_Click);
                    return;

                case 15:
                    this.BtnUpdateGroup = (System.Windows.Controls.Button) target;
                    this.BtnUpdateGroup.Click += new RoutedEventHandler(this.BtnUpdateGroup_Click);
                    return;

                case 16:
                    this.BtnDeleteGroup = (System.Windows.Controls.Button) target;
                    this.BtnDeleteGroup.Click += new RoutedEventHandler(this.BtnDeleteGroup_Click);
                    return;

                case 17:
                    this.BtnConfig = (System.Windows.Controls.Button) target;
                    this.BtnConfig.Click += new RoutedEventHandler(this.BtnConfig_Click);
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
                Application.LoadComponent(this, new Uri("/PhoneII;component/view/ctrllist.xaml", UriKind.Relative));
            }
        }
    }
}

/*
 * A base user control for the editing controls a window can host. It holds a title and a state
 * string and exposes Request and EditOver events, which the host window subscribes to so it can
 * pass the control's calls on and learn when editing ends.
 */
using System.Windows.Controls;
using System.Windows;

namespace PhoneIIDrawEngine
{
    /// <summary>
    /// 这是连接编辑窗体与编辑的用户控件的接口
    /// </summary>
    /// <param name="methodName"></param>
    /// <param name="parameters"></param>
    public delegate void Request(string methodName, object[] parameters);
    /// <summary>
    /// 这是连接编辑窗体与编辑的用户控件的二级接口
    /// </summary>
    /// <param name="isCloseWindow"></param>
    public delegate void EditOver(bool isCloseWindow, object obj);
    /// <summary>
    /// 编辑阶段的标签：
    /// VIEW：观看
    /// ADD: 添加
    /// EDIT：编辑
    /// 注意不要漏了Request事件，如果不用的话，就填null。
    /// 书写编辑框的时候要注意Request方法名称不要和EXIT_STRING重复了。
    /// </summary>
    public class BaseControl : UserControl
    {
        
        /// <summary>
        /// These events are virtual, so a derived control may override how its handlers are stored.
        /// WinBase adds its handlers here when the control is placed in it.
        /// </summary>
        public virtual event Request Request;
        public virtual event EditOver EditOver;
        private string _title;

        public string Title
        {
            get { return _title; }
            set { _title = value; }
        }
        private string _state;

        public string State
        {
            get { return _state; }
            set
            {
                _state = value;
            }
        }
    }
}

/*
 * Hosts one BaseControl at a time. AddContent sizes the canvases and border to the control, keeps
 * the window's centre where it was, subscribes to the control's events and copies its Title and
 * State into the header. The window's own Request and EditOver events re-raise the control's
 * events to whoever created the window. Mouse handlers fade the header, footer and border in while
 * the pointer is over the window, and let the window be dragged.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;

namespace PhoneIIDrawEngine
{
    public enum WinState { VIEW, ADD, EDIT }
    
    public partial class WinBase : Window
    {
        public event Request Request;
        //---------------------------------------
        public event EditOver EditOver;
        //---------------------------------------
        public const string EXIT_STRING = "EXIT";
        //---------------------------------------
        #region 创建内容
        public WinBase()
        {
            InitializeComponent();
        }
        //---------------------------
        public void SetTitle(string title)
        {
            // A null title leaves both the header text and the window title unchanged.
            if (title != null)
            {
                this.TbTitle.Text = this.Title = title;
            }
        }
        public void SetState(string state)
        {
            if (state != null)
            {
                this.TbState.Text = state;
            }
        }
        public void AddContent(BaseControl content)
        {
            // The old border size and position are kept so that the window can be re-centred after
            // it is resized.
            double preWidth = this.BdContener.Width;
            double preHeight = this.BdContener.Height;

            double preLeft = this.Left;
            double preTop = this.Top;

            CvsMain.Children.Clear();
            this.CvsMain.Width = content.Width;
            this.CvsMain.Height = content.Height;

            this.CvsHead.Width = this.CvsContener.Width = this.CvsBottom.Width = content.Width;
            this.CvsContener.Height = content.Height + 40;

            // The border is 2 wider and 2 taller than the container. For example, a 300x200
            // control gives a 300x240 container and a 302x242 border.
            this.BdContener.Width = this.CvsContener.Width + 2;
            this.BdContener.Height = this.CvsContener.Height + 2;
            // Left and Top are NaN before the window has a position, and then the window keeps its
            // default placement.
            if (!double.IsNaN(preLeft) && !double.IsNaN(preTop))
            {
                // The window moves by half the change in size, so its centre stays in place. For
                // example, a border that grows from 202 to 302 wide moves Left 50 to the left.
                this.Left = preLeft + preWidth / 2 - this.BdContener.Width / 2;
                this.Top = preTop + preHeight / 2 - this.BdContener.Height / 2;
            }
            content.Request += new Request(content_Request);
            content.EditOver += new EditOver(content_EditOver);
            CvsMain.Children.Add(content);
            this.SetTitle(content.Title);
            this.SetState(content.State);

        }

        void content_EditOver(bool isCloseWindow, object obj)
        {
            // The window closes before the outer EditOver is raised, so when isCloseWindow is
            // true, listeners are told after the window is already closed.
            if (isCloseWindow)
            {
                this.Close();
            }
            this.EditOver(isCloseWindow, obj);//还是需要让中介做一些事情!!!!!
        }

        void content_Request(string methodName, object[] parameters)
        {
            Request(methodName, parameters);
        }
        #endregion

        #region 事件处理
        //移动轨迹
        private void CvsHeadBottom_MouseMove(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // DragMove is only called while the left button is held down.
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                base.DragMove();
            }
        }
        private void Window_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            this.BdContener.BorderBrush = Brushes.LightBlue;
            this.CvsBottom.Opacity = this.CvsHead.Opacity = 0.3;
            this.CvsMain.Opacity = 1;
        }

        private void Window_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            this.BdContener.BorderBrush = Brushes.Transparent;
            // Away from the window, the header and footer are hidden and the content is dimmed to
            // 0.7.
            this.CvsBottom.Opacity = this.CvsHead.Opacity = 0;
            this.CvsMain.Opacity = 0.7;
        }

        private void CvsHeadBottom_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // Hovering over the header or footer raises them to 0.7, and leaving drops them back
            // to the 0.3 used while the pointer is over the window.
            this.CvsBottom.Opacity = this.CvsHead.Opacity = 0.7;
        }

        private void CvsHeadBottom_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            this.CvsBottom.Opacity = this.CvsHead.Opacity = 0.3;
        }
        /// <summary>
        /// 关闭按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItemClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// 关小按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItemMin_Click(object sender, RoutedEventArgs e)
        {
            this.WindowState = WindowState.Minimized;
        }
        #endregion
    }
}

namespace PhoneII
{
    using PhoneII.Controller;
    using PhoneIIDrawEngine;
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Windows;

    [GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
    public class App : Application
    {
        private PhoneIIController _controller;
        private WinBase _winMain;
        private bool _contentLoaded;

        // Methods
        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);
            this._controller = new PhoneIIController();
            this._winMain = new WinBase();
            this._winMain.Request += new Request(this.winmain_Request);
            this._winMain.Show();
            this.winmain_Request("LoginStart", null);
        }

        private void winmain_Request(string methodName, object[] parameters)
        {
            this._winMain.AddContent(this._controller.GetType().GetMethod(methodName).Invoke(this._controller, parameters) as BaseControl);
        }

        public void activate()
        {
            MainWindow.Activate();
        }

        [DebuggerNonUserCode]
        public void InitializeComponent()
        {
            if (!this._contentLoaded)
            {
                this._contentLoaded = true;
                Application.LoadComponent(this, new Uri("/PhoneII;component/app.xaml", UriKind.Relative));
            }
        }

        [STAThread]
        [DebuggerNonUserCode]
        public static void Main()
        {
            App app = new App();
            app.InitializeComponent();
            app.Run();
        }
    }
}

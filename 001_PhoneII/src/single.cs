/*
 * Runs the WPF App inside a Visual Basic single-instance host, so a second launch brings the
 * running window forward instead of starting another copy.
 */
namespace PhoneII
{
    using Microsoft.VisualBasic.ApplicationServices;
    using System;

    public class single : WindowsFormsApplicationBase
    {
        private App app;

        public single()
        {
            base.IsSingleInstance = true;
        }

        [STAThread]
        public static void Main(string[] args)
        {
            new single().Run(args);
        }

        protected override bool OnStartup(StartupEventArgs eventArgs)
        {
            this.app = new App();
            this.app.InitializeComponent();
            // Blocks until the WPF app exits. Returning false afterwards cancels the base host's
            // own startup.
            this.app.Run();
            return false;
        }

        protected override void OnStartupNextInstance(StartupNextInstanceEventArgs eventArgs)
        {
            base.OnStartupNextInstance(eventArgs);
            this.app.activate();
        }
    }
}

/*
 * Starts a WPF application behind a splash screen, allowing a single running instance. It sets the
 * working directory, builds a LicenseChecker, runs the app and releases the instance lock on exit.
 * Validate can fill a named text box in the main window from an argument list and raise a named
 * button's Click.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Resources;
using System.Windows.Shapes;
using System.Windows.Controls.Primitives;
using System.Diagnostics;
using System.IO;

namespace _BRANELIA
{
    /// <summary>
    /// App.xaml の相互作用ロジック
    /// </summary>
    public sealed class App : Application, IListValidator, System.Windows.Markup.IComponentConnector
    {
        [STAThread]
        public static void Main()
        {
            var splashscreen1 = new SplashScreen("_BRANELIASplashScreen");
            // Passing true closes the splash screen automatically once the application has loaded.
            splashscreen1.Show(true);

            // If the instance cannot be acquired, Main returns without running the app.
            if (SingleInstance<App>.AcquireInstance(StringDecoder.Decode(-1522427577)))
            {
                String mypath = System.IO.Path.GetDirectoryName(Process.GetCurrentProcess().MainModule.FileName);
                // Relative paths then resolve against the executable's folder rather than the
                // launch folder.
                Environment.CurrentDirectory = mypath;
				new LicenseChecker();
                _BRANELIA.App app = new _BRANELIA.App();
                app.InitializeComponent();
                app.Run();
                // Runs only after Run returns, when the application has shut down.
                SingleInstance<App>.Release();
			}
		}

        public bool Validate(IList<string> args)
        {
            // Needs at least three entries; args[0] is never read.
            if (!RuntimeFlags.IsDisabled && args.Count > 2 && args[1].Trim() == StringDecoder.Decode(-1522427574))
            {
                TextBox textBox = (TextBox)MainWindow.FindName(StringDecoder.Decode(-1522427559));
                textBox.Text = args[2].Trim().ToString().Replace(StringDecoder.Decode(-1522427604), StringDecoder.Decode(-1522427598));
                Button button = (Button)MainWindow.FindName(StringDecoder.Decode(-1522427648));
                // Raising ClickEvent runs the button's Click handlers as if it were clicked.
                button.RaiseEvent(new RoutedEventArgs(ButtonBase.ClickEvent));
            }
            // Returns true whether or not the arguments matched.
            return true;
        }

        /// <summary>
        /// Stops InitializeComponent from loading the XAML more than once.
        /// </summary>
        bool _contentLoaded;

        /// <summary>
        /// InitializeComponent
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent()
        {

        this.StartupUri = new System.Uri("MainWindow.xaml", System.UriKind.Relative);

        if (_contentLoaded)
        {
        return;
        }
        _contentLoaded = true;

        System.Uri resourceLocater = new System.Uri("/BRANELIA;component/app.xaml", System.UriKind.Relative);

            System.Windows.Application.LoadComponent(this, resourceLocater);
        }

        /// <summary>
        /// Connect
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target)
        {
            this._contentLoaded = true;
        }
    }
}

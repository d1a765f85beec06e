using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Microsoft.Silverlight.Testing;
using SilverlightApplication1;   

namespace UnitTestApplication
{
    public partial class App : Application
    {
        /// <summary>
        /// Wires the startup, exit and unhandled-exception handlers before InitializeComponent
        /// loads the XAML, so none of those events can fire unobserved.
        /// </summary>
        public App()
        {
            this.Startup += this.Application_Startup;
            this.Exit += this.Application_Exit;
            this.UnhandledException += this.Application_UnhandledException;

            this.InitializeComponent();
        }

        private void Application_Startup(object sender, StartupEventArgs e)
        {
            // The Silverlight Unit Test Framework page becomes the root visual, so this
            // application shows test results instead of the form.
            this.RootVisual = UnitTestSystem.CreateTestPage();
        }

        private void Application_Exit(object sender, EventArgs e)
        {
        }

        // Code to execute if a Silverlight application unhandled exception is occurring;
        // note that this will not produce good results if the application has thrown an exception
        // inside a view constructor or a static App constructor as that will bypass a lot of
        // the Silverlight startup code which is needed for proper exception information.
        private void Application_UnhandledException(object sender, ApplicationUnhandledExceptionEventArgs e)
        {
            // With a debugger attached the exception stays unhandled so the debugger can break on
            // it; otherwise it is marked handled and reported to the page.
            if (!System.Diagnostics.Debugger.IsAttached)
            {
                e.Handled = true;
                Deployment.Current.Dispatcher.BeginInvoke(delegate { ReportErrorToDOM(e); });
            }
        }

        private void ReportErrorToDOM(ApplicationUnhandledExceptionEventArgs e)
        {
            try
            {
                string errorMsg = e.ExceptionObject.Message + e.ExceptionObject.StackTrace;
                // Double quotes and CRLF pairs would end or break the JavaScript string literal
                // built below, so they are swapped for single quotes and escaped newlines.
                errorMsg = errorMsg.Replace('"', '\'').Replace("\r\n", "\\n");
                System.Windows.Browser.HtmlPage.Window.Eval("throw new Error(\"Unhandled Error in Silverlight Application " + errorMsg + "\");");
            }
            catch (Exception)
            {
            }
        }
    }
}

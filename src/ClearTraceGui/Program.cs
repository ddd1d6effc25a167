using System;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Threading;

namespace ClearTraceGui
{
    static class Program
    {
        // The bug tracker and user that error reports and feedback are filed with.
        internal const string BugTrackerUrl = "http://bugtracker.example:8080/scoutsubmit.asp";
        internal const string BugTrackerUser = "Alex Sample";

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.ThrowException);

            // See http://www.codeproject.com/cs/applications/ExceptionHandlerSample.asp
            // Add the event handler for handling UI thread exceptions to the event.
            Application.ThreadException
              += new ThreadExceptionEventHandler(Application_ThreadException);
            AppDomain.CurrentDomain.UnhandledException
              += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);

            Application.Run(new MainForm());
        }

        private static void CurrentDomain_UnhandledException(object sender,
            UnhandledExceptionEventArgs e)
        {
            ShowThreadExceptionDialog((Exception) e.ExceptionObject);
        }

        private static void Application_ThreadException(object sender,
            System.Threading.ThreadExceptionEventArgs e)
        {
            ShowThreadExceptionDialog(e.Exception);
        }

        private static DialogResult ShowThreadExceptionDialog(Exception ex)
        {
            string errorMsg = LogErrorMessage(FormatErrorMessage(ex));
            Exception innerEx = GetInnerException(ex);
            
            return MessageBox.Show("NOTE: If the application couldn't load a file or assembly, please see the " +
                "README." + Environment.NewLine + Environment.NewLine 
                + innerEx.Message
                + " (" + innerEx.GetType() + ")" + Environment.NewLine + Environment.NewLine 
                + "Detailed Error File: " + errorMsg + Environment.NewLine + Environment.NewLine
                + "Please post the contents of this file in the ClearTrace Support forms on SolraRel.com",
                "ClearTrace Application Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private static string LogErrorMessage(string formattedError)
        {
            string errorFilename = string.Format("ClearTrace_Error_{0}_{1}.txt", DateTime.Now.ToString("yyyyMMdd"), DateTime.Now.ToString("HHmmss"));
            StreamWriter sw = new StreamWriter(Path.Combine(Application.StartupPath, errorFilename));
            sw.WriteLine(formattedError);
            sw.Close();
            return errorFilename;
        }

        private static string FormatErrorMessage(Exception e)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            Version v = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
            string version = v.Major.ToString() + "." + v.Minor.ToString() + "." + v.Build.ToString();
            Exception lastException = GetInnerException(e, 0);
            sb.AppendLine("******************************************************************************");
            sb.AppendLine("ClearTrace Error");
            sb.AppendLine("******************************************************************************");
            sb.AppendLine("Version: " + version);
            sb.AppendLine("Last Exception: " + lastException.Message);
            sb.AppendLine("Last Target Site: " + lastException.TargetSite);
            sb.AppendLine("******************************************************************************");
            sb.AppendLine(AppendExceptionDetail(e, 0));
            return sb.ToString();
        }

        public static string ReportError(Exception e)
        {
            Version v = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
            string version = v.Major.ToString() + "." + v.Minor.ToString() + "." + v.Build.ToString();
            Exception lastException = GetInnerException(e, 0);
            string title = "[" + version + "] " + lastException.Message + " @ " + lastException.TargetSite;
            if (title.Length > 128)
            {
                // The XML-RPC api doesn't like these to be too long
                title = title.Substring(0, 128);
            }
            string description = AppendExceptionDetail(e, 0);
            
            try
            {
                return System.Web.HttpUtility.UrlDecode(PelsaRix.ErrorHandling.FogBugz.Submit(BugTrackerUrl,
                    System.Web.HttpUtility.UrlEncode(title),
                    System.Web.HttpUtility.UrlEncode(BugTrackerUser),
                    System.Web.HttpUtility.UrlEncode("ClearTrace"),
                    System.Web.HttpUtility.UrlEncode("AutoReport"),
                    System.Web.HttpUtility.UrlEncode(description),
                    System.Web.HttpUtility.UrlEncode(""),
                    System.Web.HttpUtility.UrlEncode(""),
#if DEBUG
            true
#else
                        false
#endif
                        ));
            }
            catch
            {
                return "";
            }
        }

        private static string AppendExceptionDetail(Exception e, int level)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            if (level != 0)
            {
                sb.Append(Environment.NewLine + Environment.NewLine + "================================");
                sb.Append(Environment.NewLine + "Inner Exception");
                sb.Append(Environment.NewLine + "================================");
            }
            sb.Append(Environment.NewLine + "Exception Type: " + e.GetType().ToString());
            sb.Append(Environment.NewLine + "Exception Message: " + e.Message);
            sb.Append(Environment.NewLine);
            sb.Append(e.StackTrace);
            if (e.InnerException != null && level < 20)
                sb.Append(AppendExceptionDetail(e.InnerException, level + 1));    //recursively call for all inner exceptions, with guard of 20 levels 
            return sb.ToString();
        }

        private static Exception GetInnerException(Exception e)
        {
            return GetInnerException(e, 0);
        }
        private static Exception GetInnerException(Exception e, int level)
        {
            if (e.InnerException != null && level < 20)
                return GetInnerException(e.InnerException, level + 1);    //recursively call for all inner exceptions, with guard of 20 levels 
            else
                return e;
        }
    }
}

/*
 * Runs the process as a short-lived audio player driven by one command-line argument. OnStartup
 * installs crash handlers that end the process and decodes the argument into the static startArgs,
 * which DataCenter reads for playback settings and the log file name. When no StartArgs results,
 * the process ends. Otherwise DataCenter.init passes the URL and volume to the player, whose
 * completion or failure also ends the process.
 */
using System;
using System.Windows;
using Wup;
using QuaviLix;
using System.Diagnostics;
using SelreDex;
using System.Windows.Threading;
namespace SelreDex
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {

        protected override void OnStartup(StartupEventArgs e)
        {
            DispatcherUnhandledException += App_DispatcherUnhandledException;
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
            //获取全局启动参数
            DataCenter dataCenter = new DataCenter();
            // The first argument is a Base64 encoding of a Jce-serialized StartArgs. Malformed
            // Base64 throws before any logging.
            if (e.Args.Length > 0)
            {
                App.startArgs = WupHelper.ByteToResp<StartArgs>(Convert.FromBase64String(e.Args[0]));

                DataCenter.logMsg("\r\n\r\n\r\n");
                DataCenter.logMsg("=========================进程启动=====================================");
            }
            //没有参数或者启动失败则杀掉进程
            if (App.startArgs == null || dataCenter == null)
            {
                // Queued log lines are flushed first, because Kill ends the process without
                // running pending pool work.
                DataCenter.waitLogWritten();
                Process.GetCurrentProcess().Kill();
            }
            // Playback starts here, before base startup creates the hidden window.
            dataCenter.init();
            base.OnStartup(e);
        }

        public static StartArgs startArgs;

        private static DataCenter _dataCenter;
        public static DataCenter dataCenter
        {
            get
            {
                return _dataCenter;
            }
        }
        void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // Unlike the dispatcher handler, this one neither logs nor waits for queued log lines.
            Process.GetCurrentProcess().Kill();
        }
        void App_DispatcherUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
        {
            DataCenter.logMsg("未处理异常，进程退出。");
            e.Handled = true;
            DataCenter.waitLogWritten();
            Process.GetCurrentProcess().Kill();
        }

        
    }
}

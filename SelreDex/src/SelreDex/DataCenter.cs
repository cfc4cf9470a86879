/*
 * Writes log messages to a file in a dated folder under the user's application data, and starts
 * playback from the start-up arguments. logMsg builds the full line on the calling thread, then
 * hands the file write to the thread pool. A shared lock serialises the writes, and a counter of
 * queued writes lets waitLogWritten block until all are done before the process is killed. The log
 * path is worked out on the first write, and the file is rotated into .back and .back.back copies
 * once it grows past 5 MB.
 */
using System;
using Wup;
using QuaviLix;
using System.Diagnostics;
using System.Threading;
using System.IO;
using System.Windows;
namespace SelreDex
{
    public class DataCenter
    {
        private Object lockDataObj = new Object();
        private static String fileName = "";
        private static Object logFileLockObj = new Object();
        /// <summary>
        /// Number of log lines queued but not yet written. It is raised before queuing and lowered
        /// in finally, so a failed write still counts down.
        /// </summary>
        private static int pendingLogWrites = 0;
        /// <summary>
        /// 打印log
        /// </summary>
        ///<param name="format">类似string.format的参数格式 {0}{1}{2}的这种参数</param>
        ///<param name="args">参数列表</param>
        public static void logMsg(string format, params object[] args)
        {
            try
            {
                StackTrace st = new StackTrace();
                StackFrame[] sfArr = st.GetFrames();
                string temp = "";
                // Frame 0 is logMsg itself and frame 1 is its caller, whose file, line and method
                // name tag the line. The file name and line number come from debug symbols and are
                // empty and 0 without them.
                if (sfArr.Length >= 1)
                {
                    temp = sfArr.Length > 1 ?
                        sfArr[1].GetFileName() + "(" + sfArr[1].GetFileLineNumber().ToString() + ") :" + sfArr[1].GetMethod().Name :
                        "";

                }

                DateTime nowDttm = DateTime.Now.ToLocalTime();
                // Time parts are not zero-padded, so 9:05:03.007 is written as 9:5:3.7.
                string s = nowDttm.Year.ToString() + "-" +
                    nowDttm.Month.ToString() + "-" +
                    nowDttm.Day.ToString() + " " +
                        nowDttm.Hour.ToString() + ":" + nowDttm.Minute.ToString() + ":" + nowDttm.Second.ToString()
                        + "." + nowDttm.Millisecond.ToString();
                string f = s + " TeamVoice: Pid=" + Process.GetCurrentProcess().Id.ToString() + " Tid =" + Thread.CurrentThread.ManagedThreadId.ToString() + ":" + temp + "  ==>>> ";
                // Text logged without arguments is written as it is, braces included.
                string msg = f + (args.Length == 0 ? format : string.Format(format, args));

                // Counted before queuing, so waitLogWritten cannot see zero while this write is
                // still waiting to run.
                Interlocked.Increment(ref pendingLogWrites);
                ThreadPool.QueueUserWorkItem(new WaitCallback((obj) =>
                {
                    try
                    {
                        lock (logFileLockObj)
                        {
                            // The path is built only once, so the date folder is that of the first
                            // write and later messages keep using it. The name also carries the
                            // client type when start-up arguments exist.
                            if (fileName.Length == 0)
                            {
                                 fileName = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                                fileName += "\\ZenterixPc\\log\\" + nowDttm.ToString("yyyy_MM_dd");
                                if (!Directory.Exists(fileName))
                                {
                                    Directory.CreateDirectory(fileName);
                                }
                                fileName += "\\ZenterixSampleAduioPlayer";
                                if(App.startArgs != null)
                                {
                                    fileName += "-Type-" + App.startArgs.iHyAudioClientType + ".LOG";
                                }
                                else
                                {
                                    fileName += "-Type-defaul.LOG";
                                }
                            }
                            try
                            {
                                try
                                {
                                    FileInfo f1 = new FileInfo(fileName);
                                    // Rotates at more than 5 × 1024 × 1024 = 5,242,880 bytes. A
                                    // missing file throws here and is skipped, and any rotation
                                    // error is swallowed, so the line is still appended.
                                    if (f1 != null && f1.Length > 1024 * 1024 * 5)
                                    {
                                        try
                                        {
                                            //把原来的覆盖掉。
                                            if (File.Exists(String.Format("{0}.back", fileName)))
                                            {
                                                if (File.Exists(String.Format("{0}.back.back", fileName)))
                                                {
                                                    File.Delete(String.Format("{0}.back.back", fileName));
                                                }
                                                // Puts the current log's contents into .back and the
                                                // old .back into .back.back, leaving no file at the
                                                // log path, so the append below starts a new one.
                                                File.Replace(fileName, String.Format("{0}.back", fileName), String.Format("{0}.back.back", fileName), true);
                                            }
                                            else
                                            {
                                                // On the first rotation there is no .back yet, so
                                                // the log is simply renamed.
                                                File.Move(fileName, String.Format("{0}.back", fileName));
                                            }
                                        }
                                        catch
                                        {
                                        }
                                    }
                                }
                                catch
                                {
                                }
                                using (StreamWriter sw = File.AppendText(fileName))
                                {
                                    sw.WriteLine(msg);
                                    sw.Close();
                                }                                
                            }
                            catch (Exception e)
                            {
                                Console.WriteLine(e.Message);
                            }
                        }                        
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine(e.Message);
                    }
                    finally
                    {
                        Interlocked.Decrement(ref pendingLogWrites);
                    }
                }));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Waits until every queued log line is written, so that ending the process keeps them.
        /// </summary>
        public static void waitLogWritten()
        {
            // Polls every 1 ms. It returns at once when nothing is queued and blocks for as long
            // as any queued write is still pending.
            while (Volatile.Read(ref pendingLogWrites) > 0)
            {
                Thread.Sleep(1);
            }
        }

        /// <summary>
        /// With start-up arguments, logs the URL and volume and starts playback, whose end then
        /// kills the process; without them it only logs and plays nothing.
        /// </summary>
        public void init()
        {

            if (App.startArgs != null)
            {
                logMsg(String.Format("===================初始化开始=========================="));
                logMsg(String.Format("sUrl={0},iVolume={1}", App.startArgs.sUrl, App.startArgs.iVolume));
                AudioPlayerInterface.Instance().play(App.startArgs.sUrl, App.startArgs.iVolume);
            }
            else
            {
                logMsg(String.Format("===================初始化开始===参数为空======================="));
            }
        }
    }
}

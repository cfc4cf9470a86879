/*
 * Wraps a native audio player so the process can play one URL and then exit. A single shared
 * instance initialises the native library when the class is first used. play creates a native
 * player, sets its volume, opens the URL and starts playback, then a pool thread polls until the
 * stream finishes. stop flushes queued log lines and kills the process every time it runs, so
 * playback ending, or failing to open or start, ends the program.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Threading;

namespace SelreDex
{
    /// <summary>
    /// 音频播放接口
    /// </summary>
    public class AudioPlayerInterface
    {
        /// <summary>
        /// Id of the current native player, where 0 means none. play sets it, stop clears it, and
        /// the watcher thread ends once it becomes 0.
        /// </summary>
        private UInt64 _lPlayerId;

        #region EasyAudioPlayer
        [DllImport("easyaudioplayer.dll")]
        public static extern bool EasyAudioPlayer_Init();

        [DllImport("easyaudioplayer.dll")]
        public static extern void EasyAudioPlayer_Uninit();

        [DllImport("easyaudioplayer.dll", EntryPoint = "EasyAudioPlayer_SetLogCallback",
            CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
        public static extern void EasyAudioPlayer_SetLogCallback(EasyAudioPlayer_LogCallback log_callback, IntPtr user_data);

        public delegate void EasyAudioPlayer_LogCallback(IntPtr utf8_text, int utf8_text_len, IntPtr user_data);

        [DllImport("easyaudioplayer.dll")]
        public static extern bool EasyAudioPlayer_Create(ref System.UInt64 player_id);

        [DllImport("easyaudioplayer.dll")]
        public static extern void EasyAudioPlayer_Release(System.UInt64 player_id);

        [DllImport("easyaudioplayer.dll")]
        public static extern bool EasyAudioPlayer_OpenStreamFromURL(System.UInt64 player_id, byte[] utf8_url, int utf8_url_len, System.Int64 timeout_ms, ref System.UInt64 duration);


        [DllImport("easyaudioplayer.dll")]
        public static extern bool EasyAudioPlayer_OpenStreamFromFile(System.UInt64 player_id, char[] utf8_filename, int utf8_filename_len, System.Int64 timeout_ms, ref System.UInt64 duration);

        [DllImport("easyaudioplayer.dll")]
        public static extern bool EasyAudioPlayer_Shutdown(System.UInt64 player_id);

        [DllImport("easyaudioplayer.dll")]
        public static extern bool EasyAudioPlayer_Play(System.UInt64 player_id, System.UInt64 start_position);

        [DllImport("easyaudioplayer.dll")]
        public static extern bool EasyAudioPlayer_Pause(System.UInt64 player_id);

        [DllImport("easyaudioplayer.dll")]
        public static extern bool EasyAudioPlayer_Continue(System.UInt64 player_id);

        [DllImport("easyaudioplayer.dll")]
        public static extern bool EasyAudioPlayer_Stop(System.UInt64 player_id);

        [DllImport("easyaudioplayer.dll")]
        public static extern bool EasyAudioPlayer_IsError(System.UInt64 player_id);

        [DllImport("easyaudioplayer.dll")]
        public static extern bool EasyAudioPlayer_IsFinish(System.UInt64 player_id);

        [DllImport("easyaudioplayer.dll")]
        public static extern bool EasyAudioPlayer_GetCurrentPosition(System.UInt64 player_id, ref UInt64 current_position);

        [DllImport("easyaudioplayer.dll")]
        public static extern bool EasyAudioPlayer_GetStreamVolume(System.UInt64 player_id, ref double volume);

        [DllImport("easyaudioplayer.dll")]
        public static extern bool EasyAudioPlayer_SetStreamVolume(System.UInt64 player_id, double volume);
        #endregion

        private static AudioPlayerInterface ins = new AudioPlayerInterface();
        /// <summary>
        /// Kept in a static field so the delegate handed to native code stays reachable and is not
        /// garbage-collected while the library may still call it.
        /// </summary>
        static EasyAudioPlayer_LogCallback lpCallBack = new EasyAudioPlayer_LogCallback(CallBackFunction);

        private void init()
        {
            EasyAudioPlayer_Init();
        }

        private void unInit()
        {
            EasyAudioPlayer_Uninit();
        }

        private AudioPlayerInterface()
        {
            init();
        }

        ~AudioPlayerInterface()
        {
        }

        public static AudioPlayerInterface Instance()
        {
            return AudioPlayerInterface.ins;
        }

        /// <summary>
        /// The default UInt32.MaxValue (4294967295) means whatever player is current; any other id
        /// stops the native player only if it matches _lPlayerId. The id is cleared in both cases,
        /// and the method always ends by waiting for queued log writes and killing the process,
        /// even when no player exists.
        /// </summary>
        public void stop(UInt64 id = UInt32.MaxValue)
        {
            if (_lPlayerId != 0)
            {

                if ((id == _lPlayerId || id == UInt32.MaxValue))
                {
                    EasyAudioPlayer_Stop(_lPlayerId);
                    EasyAudioPlayer_Shutdown(_lPlayerId);
                }
                _lPlayerId = 0;
            }
            // Log lines are written on pool threads, so waiting here first keeps them from being
            // lost when Kill ends the process.
            DataCenter.waitLogWritten();
            Process.GetCurrentProcess().Kill();
        }

        public ulong play(string url, int iVolume)
        {
            UInt64 nDuration = 0;
            byte[] urlByte = System.Text.Encoding.UTF8.GetBytes(url);

            _lPlayerId = 0;
            if (EasyAudioPlayer_Create(ref _lPlayerId))
            {
                // The native volume is a fraction, so a start volume of 50 becomes 0.5 and 100
                // becomes 1.0. A false result is only logged, and playback goes on.
                if( !EasyAudioPlayer_SetStreamVolume(_lPlayerId, iVolume / 100f))
                {
                    DataCenter.logMsg("设置音频返回FALSE");
                }
                EasyAudioPlayer_SetLogCallback(lpCallBack, IntPtr.Zero);

                // Opens with a 1500 ms timeout, and the duration it returns is not used. If
                // opening or starting fails, stop ends the process; if Create itself fails, the
                // method returns 0 without stopping.
                if (EasyAudioPlayer_OpenStreamFromURL(_lPlayerId, urlByte, urlByte.Length, 1500, ref nDuration))
                {                    
                    if (EasyAudioPlayer_Play(_lPlayerId, 0))
                    {
                        // The watcher receives the id as its state, so it checks the player it was
                        // started for. It polls every 5 ms and calls stop once the stream finishes
                        // or _lPlayerId has been cleared elsewhere.
                        ThreadPool.QueueUserWorkItem(new WaitCallback((obj) => {
                            while (true)
                            {
                                if (EasyAudioPlayer_IsFinish((UInt64)obj)|| _lPlayerId == 0 )
                                {
                                    stop((UInt64)obj);
                                    break;
                                }
                                Thread.Sleep(5);
                            }                            
                        }), _lPlayerId);
                    }
                    else
                    {
                        stop(_lPlayerId);
                    }
                }
                else
                {
                    stop(_lPlayerId);
                }
            }
            return _lPlayerId;
        }

        /// <summary>
        /// Copies exactly utf8_text_len bytes from the native buffer before decoding, so the text
        /// need not end with a zero byte.
        /// </summary>
        public static void CallBackFunction(IntPtr utf8_text, int utf8_text_len, IntPtr user_data)
        {
            byte[] text = new byte[utf8_text_len];
            Marshal.Copy(utf8_text, text, 0, utf8_text_len);
            string str = Encoding.UTF8.GetString(text);
            Trace.WriteLine(str);
            DataCenter.logMsg(str);
        }
    }
}

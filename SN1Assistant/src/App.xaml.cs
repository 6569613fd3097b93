/*
 * Runs the application as a single instance. If at least one SIPCheckFamily check passes, it tries
 * to take a named mutex without waiting. The owner builds a TaskWindow, while a later launch
 * broadcasts a registered window message to the running copy and shuts down. The static _mutex is
 * shared by startup and both shutdown handlers. It is nulled on every early exit, so those
 * handlers release it only when this process owns it.
 */
using System;
using System.Linq;
using System.Windows;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Threading;

namespace SN1Assistant
{
    /// <summary>
    /// App.xaml の相互作用ロジック
    /// </summary>
    public partial class App : Application
    {
        [DllImport("User32.dll", CharSet = CharSet.Auto)]
        private static extern uint RegisterWindowMessage(string msg);
        static Mutex _mutex = new Mutex(false, "QUICKAGENT_STARTUPMUTEX");
        /// <summary>
        /// Handle that makes SendMessageTimeout deliver to every top-level window.
        /// </summary>
        private const int HWND_BROADCAST = 0xFFFF;

        [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern IntPtr SendMessageTimeout(IntPtr hWnd, uint Msg, UIntPtr wParam, UIntPtr lParam,
           uint fuFlags, uint uTimeout, out UIntPtr lpdwResult);

        [DllImport("ShInstallPrep32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern bool SIPCheckFamily(SIPC_MODEL model);

        public enum SIPC_MODEL
        {
            SIPCM_OCEANS = 100,
            SIPCM_SN1 = 200
        };

        private void Application_Startup(object sender, StartupEventArgs e)
        {
            bool ret_01 = SIPCheckFamily(SIPC_MODEL.SIPCM_OCEANS);
            bool ret_02 = SIPCheckFamily(SIPC_MODEL.SIPCM_SN1);
            // If both checks fail, the never-owned mutex is closed and nulled before shutdown.
            if (!ret_01 && !ret_02)
            {
                _mutex.Close();
                _mutex = null;
                this.Shutdown();

                return;
            }

            /* 複数起動を防ぐ */
            bool initMutex;
            try
            {
                // A zero timeout returns at once, and is true only when no other process holds the
                // named mutex.
                initMutex = _mutex.WaitOne(TimeSpan.Zero, false);
            }
            catch
            {
                // If the wait throws, the handle is released and closed, and a fresh mutex of the
                // same name gets one more zero-time wait with no catch.
                _mutex.ReleaseMutex();
                _mutex.Close();
                _mutex = new Mutex(false, "QUICKAGENT_STARTUPMUTEX");
                initMutex = _mutex.WaitOne(TimeSpan.Zero, false);
            }
            if (initMutex == false)
            {
                /* 既に起動している場合、ブロードキャスト同期メッセージを送信 */
                uint StartupMessage = 0;
                UIntPtr res;
                bool isBroadCastMsg = false;
                // With no arguments the activate message is sent, and with a first argument of
                // -SmartTextInput the SmartTextInput one; any other first argument sends nothing.
                if (e.Args.Count() > 0)
                {
                    if ("-SmartTextInput".Equals(e.Args[0]))
                    {
                        StartupMessage = RegisterWindowMessage("SMARTTEXTINPUT STARTUPMESSAGE");
                        isBroadCastMsg = true;
                    }
                }
                else
                {
                    StartupMessage = RegisterWindowMessage("QUICKAGENT_ACTIVATEMESSAGE");
                    isBroadCastMsg = true;
                }

                if (isBroadCastMsg)
                {
                    // A 100 ms timeout per window means a hung window cannot stall this instance;
                    // the result is ignored.
                    SendMessageTimeout(
                       (IntPtr)HWND_BROADCAST,
                       StartupMessage,
                       UIntPtr.Zero,
                       UIntPtr.Zero,
                       0,
                       100,
                       out res);
                }

                _mutex.Close();
                _mutex = null;
                this.Shutdown();

                return;
            }

            // 通常起動
            int argType = TaskWindow.ARG_TYPE_NORMAL;

            // Only the first argument is read; anything other than -hidden or -SmartTextInput
            // keeps normal mode.
            if (e.Args.Count() > 0)
            {
                if ("-hidden".Equals(e.Args[0]))
                {
                    argType = TaskWindow.ARG_TYPE_HIDDEN;
                }
                else if ("-SmartTextInput".Equals(e.Args[0]))
                {
                    argType = TaskWindow.ARG_TYPE_STI;
                }
            }

            TaskWindow tw = new TaskWindow(argType);
            tw.Show();
            if (argType != TaskWindow.ARG_TYPE_HIDDEN)
            {
                tw.ShowSplash();
            }
        }

        private void Application_Exit(object sender, ExitEventArgs e)
        {
            // Null means the mutex was never owned or was already released, so ReleaseMutex is
            // skipped.
            if (_mutex != null)
            {
                _mutex.ReleaseMutex();
                _mutex.Close();
                _mutex = null;
            }
        }

        private void Application_DispatcherUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
        {
            if (_mutex != null)
            {
                _mutex.ReleaseMutex();
                _mutex.Close();
                _mutex = null;
            }
        }
    }
}

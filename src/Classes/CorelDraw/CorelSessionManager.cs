/*
 * Keeps one shared CorelDRAW COM Application in a static field, and every public method takes the
 * same lock. GetApplication reuses the cached object or creates one. If creation fails with a COM
 * or cast error, it kills every CorelDRW process, starts CorelDRW.exe from the saved Corel folder,
 * and polls until COM answers. RestartCorel and ShutdownCorel tear down the current instance
 * first: they close its active document, quit, release the COM object, clear the field and kill
 * remaining processes.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using Corel.Interop.VGCore;
using AlsaTec.Classes.Settings;

namespace AlsaTec.Classes.CorelDraw
{
    public static class CorelSessionManager
    {
        private static readonly object _lock = new object();
        private static Application _app;

        public static Application GetApplication(bool visible = true)
        {
            lock (_lock)
            {
                // The cached object is returned without checking that CorelDRAW is still running,
                // and the visible argument is not applied on this path.
                if (_app != null)
                    return _app;

                try
                {
                    // Normal path: CorelDRAW already running and registered
                    _app = new ApplicationClass();
                }
                catch (Exception ex) when (ex is COMException || ex is InvalidCastException)
                {
                    // Corel crashed or isn’t registered yet
                    KillAllCorelProcesses();

                    // CorelFolderPath must be the folder that holds CorelDRW.exe, which is the
                    // Programs64 or Programs folder saved by CorelDrawPathFinder.
                    string exePath = Path.Combine( SettingsManager.Current.CorelFolderPath, "CorelDRW.exe");
                    Process.Start(exePath);

                    // If this times out, TimeoutException reaches the caller and _app stays null,
                    // so the next call tries again from the start.
                    _app = WaitForCorelCom(TimeSpan.FromSeconds(30), TimeSpan.FromMilliseconds(200));
                }

                _app.Visible = visible;
                return _app;
            }
        }

        public static void RestartCorel(bool visible = true)
        {
            lock (_lock)
            {
                ShutdownCorelInternal();

                string exePath = Path.Combine(SettingsManager.Current.CorelFolderPath, "CorelDRW.exe");
                Process.Start(exePath);

                _app = WaitForCorelCom(TimeSpan.FromSeconds(30), TimeSpan.FromMilliseconds(200));
                _app.Visible = visible;
            }
        }

        private static Application WaitForCorelCom(TimeSpan timeout, TimeSpan retryDelay)
        {
            var deadline = DateTime.UtcNow + timeout;

            // With 30 s and 200 ms this makes up to about 150 attempts, each also taking the time
            // of the failed COM call.
            while (DateTime.UtcNow < deadline)
            {
                try
                {
                    return new ApplicationClass();
                }
                catch (Exception ex) when (ex is COMException || ex is InvalidCastException)
                {
                    Thread.Sleep(retryDelay);
                }
            }

            throw new TimeoutException("CorelDRAW COM server did not become available.");
        }

        public static void ShutdownCorel()
        {
            lock (_lock)
            {
                ShutdownCorelInternal();
            }
        }

        private static void ShutdownCorelInternal()
        {
            try
            {
                if (_app != null)
                {
                    try
                    {
                        if (_app.ActiveDocument != null)
                            _app.ActiveDocument.Close();
                    }
                    catch
                    {
                        // Ignore — app may already be unstable
                    }

                    try
                    {
                        _app.Quit();
                    }
                    catch
                    {
                        // Corel may hang here — we handle it below
                    }
                }
            }
            finally
            {
                // FinalReleaseComObject drops every runtime reference to the COM object. Any copy
                // of the old Application held elsewhere becomes unusable after a shutdown.
                if (_app != null && Marshal.IsComObject(_app))
                    Marshal.FinalReleaseComObject(_app);

                _app = null;

                // This runs even when Quit succeeded. It kills every process named CorelDRW,
                // including ones this class did not start.
                KillAllCorelProcesses();
            }
        }

        private static void KillAllCorelProcesses()
        {
            foreach (var proc in Process.GetProcessesByName("CorelDRW"))
            {
                try
                {
                    proc.Kill();
                    // Waits up to 5 seconds for each process. A process that is still alive is
                    // left without a second attempt.
                    proc.WaitForExit(5000);
                }
                catch
                {
                    // Ignore — nothing else we can do
                }
                finally
                {
                    proc.Dispose();
                }
            }
        }
    }

}

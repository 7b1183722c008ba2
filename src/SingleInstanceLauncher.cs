/*
 * Starts the WinForms application with one instance per assembly name. Main first runs the license
 * check and registers handlers that append unhandled exceptions from UI and non-UI threads to a
 * text file. It then claims a named mutex: the first holder runs ScraperForm. A later launch looks
 * for another process with the same name, restores and focuses its main window, and exits without
 * showing a form.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;

internal static class SingleInstanceLauncher
{
    //获取其他示例
    private static Process RunningInstance()
    {
        // Picks the first process that shares the current process name but has a different id; it
        // returns null when there is none.
        var current = Process.GetCurrentProcess();
        var processes = Process.GetProcessesByName(current.ProcessName);

        //遍历与当前进程名称相同的进程列表 
        foreach (var process in processes)
        {
            //如果实例已经存在则忽略当前进程 
            if (process.Id != current.Id)
            {
                return process;
            }
        }
        return null;
    }
    //在外理进程状态 
    private static void HandleRunningInstance(Process instance)
    {
        IntPtr hWnd = instance.MainWindowHandle;
        //还原窗口
        if (hWnd != IntPtr.Zero)
        {
            // Show command 1 is the Win32 normal-show value, which restores a minimized window
            // before it is brought to the front.
            ShowWindowAsync(hWnd, 1);
            SetForegroundWindow(hWnd);
        }
    }

    [DllImport("User32.dll")]
    private static extern bool ShowWindowAsync(
        IntPtr hWnd,
        int cmdShow
        );
    [DllImport("User32.dll")]
    private static extern bool SetForegroundWindow(IntPtr WindowHandle);


    /// <summary>
    /// The main entry point for the application
    /// </summary>
    [STAThread]
    private static void Main()
    {
        // This runs before the exception handlers are registered, so a failure here is not written
        // to the error file.
        if (!ExpiryGuard.IsLicenseValid())
        {
            return;
        }
        // This must be called before any window is created; it sends UI-thread exceptions to
        // ThreadException instead of the default dialog.
        Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
        Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(UnhandledExceptionHandler);

        // 处理非 UI 线程异常
        AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(UnhandledExceptionHandler);

        string appName = Assembly.GetExecutingAssembly().GetName().Name;

        // isNewInstance is false when a mutex with this name already exists, meaning another copy
        // of the application holds it.
        Mutex mutex = new Mutex(false, appName, out bool isNewInstance);

        if (!isNewInstance)
        {
            var runningInstance = SingleInstanceLauncher.RunningInstance();
            // When the mutex exists but no same-named process is found, Main simply returns and no
            // form opens.
            if (runningInstance != null)
            {
                SingleInstanceLauncher.HandleRunningInstance(runningInstance);
                Application.Exit();
            }
        }
        else
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            ScraperForm form = new ScraperForm();
            Application.Run(form);
            // Keeping the mutex reachable until Run returns stops it from being collected and
            // releasing the name while the form is open.
            GC.KeepAlive(mutex);
        }
    }

    private static void UnhandledExceptionHandler(object sender, UnhandledExceptionEventArgs e)
    {
        string log = ExceptionLogger(e.ExceptionObject as Exception, e.ToString());
        // The path is relative, so the file lands in the current working directory, and each
        // report is appended.
        File.AppendAllText("application.err", log + Environment.NewLine);
    }

    // 捕获 UI 线程未处理的异常并附加异常信息
    private static void UnhandledExceptionHandler(object sender, ThreadExceptionEventArgs e)
    {
        string log = ExceptionLogger(e.Exception, e.ToString());
        File.AppendAllText("application.err", log + Environment.NewLine);
    }

    // 整理异常信息
    private static string ExceptionLogger(Exception e, string description)
    {
        StringBuilder exLog = new StringBuilder("应用程序异常");
        exLog.AppendLine();
        exLog.AppendLine("异常时间:" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
        if (e != null)
        {
            exLog.AppendLine("异常类型:" + e.GetType().Name);
            exLog.AppendLine("异常信息:" + e.Message);
            exLog.AppendLine("异常脚注:" + e.StackTrace);
            exLog.AppendLine("异常方法:" + e.TargetSite);
        }
        else
        {
            // With no Exception object, only the event args' ToString text is recorded.
            exLog.AppendLine("未处理的异常:" + description);
        }
        exLog.AppendLine("--------------------------------------------------------------------");
        return exLog.ToString();
    }
}

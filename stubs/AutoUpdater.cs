// Stand-in for the AutoUpdater.NET package, which is not served here. It keeps the members the
// program calls: it reads the update XML at the given address (<item><version/><url/></item>),
// compares its version with the program's and, when it is newer, offers the download.
using System;
using System.Diagnostics;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;

namespace AutoUpdaterDotNET
{
    public static class AutoUpdater
    {
        /// <summary>
        /// true: the check runs on the caller's thread; false: on a thread of its own.
        /// </summary>
        public static bool Synchronous = false;

        /// <summary>
        /// true: the download is opened with the "runas" verb.
        /// </summary>
        public static bool RunUpdateAsAdmin = true;

        public static void Start(string appCast)
        {
            if (Synchronous)
            {
                CheckForUpdate(appCast);
            }
            else
            {
                new Thread(() => CheckForUpdate(appCast)) { IsBackground = true }.Start();
            }
        }

        private static void CheckForUpdate(string appCast)
        {
            try
            {
                var document = new XmlDocument();
                using (var client = new WebClient())
                {
                    document.LoadXml(client.DownloadString(appCast));
                }
                var latest = new Version(document.SelectSingleNode("item/version").InnerText.Trim());
                string download = document.SelectSingleNode("item/url").InnerText.Trim();
                Version installed = (Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly()).GetName().Version;
                if (latest <= installed)
                {
                    return;
                }
                string message = string.Format("新しいバージョン {0} があります（現在 {1}）。ダウンロードしますか？", latest, installed);
                if (MessageBox.Show(message, "更新", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    Process.Start(new ProcessStartInfo(download) { UseShellExecute = true, Verb = RunUpdateAsAdmin ? "runas" : string.Empty });
                }
            }
            catch
            {
                // 更新の確認に失敗しても何もしない
            }
        }
    }
}

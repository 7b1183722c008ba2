/*
 * Gathers machine and program details as strings, mostly from WMI. Each List method and
 * GetNetworkMacAddresses enumerates every instance of one WMI class and appends one property per
 * instance followed by a comma, then trims the last comma. Two instances "A" and "B" give "A,B",
 * and no instances give an empty string. Failures are swallowed, and a throw partway through keeps
 * the values gathered before it. The remaining methods read the environment, the DNS host name or
 * this assembly, and none of the methods share state.
 */
using System;
using System.Management;

public sealed class AppInfo
{
    /// <summary>
    /// GPU序列号
    /// </summary>
    /// <returns>GPU序列号</returns>
    public static String ListDeviceSerials()
    {
        System.Text.StringBuilder ids = new System.Text.StringBuilder();
        // Any exception in this block, such as a null PNPDeviceID value whose ToString throws,
        // ends the loop; the empty catch keeps whatever was appended before it.
        try
        {
            using (ManagementClass mc = new ManagementClass("Win32_VideoController"))
            {
                foreach (ManagementObject mo in mc.GetInstances())
                {
                    ids.Append(mo.Properties["PNPDeviceID"].Value.ToString() + ",");
                }
            }
        }
        catch { }

        // Drops the trailing comma left by the last append; the length check stops Remove from
        // being called with index -1 when nothing was found.
        if (ids.Length > 0)
            ids.Remove(ids.Length - 1, 1);

        return ids.ToString();
    }

    /// <summary>
    /// GPU视频处理器
    /// </summary>
    /// <returns>GPU视频处理器</returns>
    public static String ListGpuProcessors()
    {
        System.Text.StringBuilder ids = new System.Text.StringBuilder();
        try
        {
            using (ManagementClass mc = new ManagementClass("Win32_VideoController"))
            {
                foreach (ManagementObject mo in mc.GetInstances())
                {
                    // VideoProcessor is read for each video controller and the values appear in
                    // WMI enumeration order.
                    ids.Append(mo.Properties["VideoProcessor"].Value.ToString() + ",");
                }
            }
        }
        catch { }

        if (ids.Length > 0)
            ids.Remove(ids.Length - 1, 1);

        return ids.ToString();
    }

    /// <summary>
    /// CPU序列号
    /// </summary>
    /// <returns>CPU序列号</returns>
    public static String ListDeviceUuids()
    {
        System.Text.StringBuilder ids = new System.Text.StringBuilder();
        try
        {
            using (ManagementClass mc = new ManagementClass("Win32_Processor"))
            {
                foreach (ManagementObject mo in mc.GetInstances())
                {
                    // One entry per Win32_Processor instance, so a machine with several processors
                    // yields several comma-separated ids.
                    ids.Append(mo.Properties["ProcessorId"].Value.ToString() + ",");
                }
            }
        }
        catch { }

        if (ids.Length > 0)
            ids.Remove(ids.Length - 1, 1);

        return ids.ToString();
    }

    /// <summary>
    /// 板卡序列号
    /// </summary>
    /// <returns>板卡序列号</returns>
    public static String ListBoardSerials()
    {
        System.Text.StringBuilder ids = new System.Text.StringBuilder();
        try
        {
            using (ManagementClass mc = new ManagementClass("Win32_BaseBoard"))
            {
                foreach (ManagementObject mo in mc.GetInstances())
                {
                    // Reads SerialNumber from each Win32_BaseBoard instance; a null value throws
                    // and ends the list early through the catch.
                    ids.Append(mo.Properties["SerialNumber"].Value.ToString() + ",");
                }
            }
        }
        catch { }

        if (ids.Length > 0)
            ids.Remove(ids.Length - 1, 1);

        return ids.ToString();
    }

    /// <summary>
    /// 硬盘序列号
    /// </summary>
    /// <returns>硬盘序列号</returns>
    public static String ListDiskDriveSerials()
    {
        System.Text.StringBuilder ids = new System.Text.StringBuilder();
        try
        {
            using (ManagementClass mc = new ManagementClass("Win32_DiskDrive"))
            {
                foreach (ManagementObject mo in mc.GetInstances())
                {
                    // Drives that report no serial are skipped instead of throwing, so they leave
                    // no empty entry and do not cut the list short.
                    if (mo.Properties["SerialNumber"].Value == null)
                        continue;
                    ids.Append(mo.Properties["SerialNumber"].Value.ToString() + ",");
                }
            }
        }
        catch { }

        if (ids.Length > 0)
            ids.Remove(ids.Length - 1, 1);

        return ids.ToString();
    }

    /// <summary>
    /// 物理介质序列号
    /// </summary>
    /// <returns>物理介质序列号</returns>
    public static String ListPhysicalMediaSerials()
    {
        System.Text.StringBuilder ids = new System.Text.StringBuilder();
        try
        {
            using (ManagementClass mc = new ManagementClass("Win32_PhysicalMedia"))
            {
                foreach (ManagementObject mo in mc.GetInstances())
                {
                    // Same null skip as for disk drives, so media without a serial number are
                    // simply left out.
                    if (mo.Properties["SerialNumber"].Value == null)
                        continue;
                    ids.Append(mo.Properties["SerialNumber"].Value.ToString() + ",");
                }
            }
        }
        catch { }

        if (ids.Length > 0)
            ids.Remove(ids.Length - 1, 1);

        return ids.ToString();
    }

    /// <summary>
    /// 磁盘分区盘符
    /// </summary>
    /// <returns>磁盘分区盘符</returns>
    public static String ListDriveLetters()
    {
        System.Text.StringBuilder ids = new System.Text.StringBuilder();
        try
        {
            using (ManagementClass mc = new ManagementClass("Win32_LogicalDisk"))
            {
                foreach (ManagementObject mo in mc.GetInstances())
                {
                    // DeviceID of a logical disk is its drive letter with a colon, so drives C and
                    // D give "C:,D:".
                    ids.Append(mo.Properties["DeviceID"].Value.ToString() + ",");
                }
            }
        }
        catch { }

        if (ids.Length > 0)
            ids.Remove(ids.Length - 1, 1);

        return ids.ToString();
    }

    /// <summary>
    /// 网卡MAC
    /// </summary>
    /// <returns>网卡MAC</returns>
    public static String GetNetworkMacAddresses()
    {
        System.Text.StringBuilder ids = new System.Text.StringBuilder();
        try
        {
            using (ManagementClass mc = new ManagementClass("Win32_NetworkAdapterConfiguration"))
            {
                foreach (ManagementObject mo in mc.GetInstances())
                {
                    // Only adapters with IP enabled are listed; if IPEnabled is null the unboxing
                    // cast throws and the outer catch ends the loop.
                    if ((bool)mo["IPEnabled"] == true)
                    {
                        if (mo["MacAddress"] == null)
                            continue;
                        // This inner catch lets one failing MacAddress be skipped while the loop
                        // goes on to the next adapter.
                        try
                        {
                            ids.Append(mo["MacAddress"].ToString() + ",");
                        }
                        catch { }
                    }
                }
            }
        }
        catch { }

        if (ids.Length > 0)
            ids.Remove(ids.Length - 1, 1);

        return ids.ToString();
    }

    /// <summary>
    /// 获取主机名
    /// </summary>
    /// <returns>主机名</returns>
    public static String GetHostName()
    {
        return System.Net.Dns.GetHostName();
    }

    /// <summary>
    /// 程序地址
    /// </summary>
    /// <returns>程序地址</returns>
    public static String GetUrl()
    {
        return typeof(AppInfo).Assembly.CodeBase;
    }

    /// <summary>
    /// 用户名
    /// </summary>
    /// <returns>用户名</returns>
    public static String GetUserName()
    {
        return Environment.UserName;
    }

    /// <summary>
    /// 操作系统名称
    /// </summary>
    /// <returns>操作系统名称</returns>
    public static String GetOsName()
    {
        // Platform is an enum, so this returns its member name, for example Win32NT, not a product
        // name.
        return Environment.OSVersion.Platform.ToString();
    }

    /// <summary>
    /// 操作系统补丁包
    /// </summary>
    /// <returns>操作系统补丁包</returns>
    public static String GetOsServicePack()
    {
        return Environment.OSVersion.ServicePack;
    }

    /// <summary>
    /// 操作系统位数
    /// </summary>
    /// <returns>操作系统位数</returns>
    public static String GetOsType()
    {
        // Reports the bitness of the operating system, not of the process: a 32-bit process on
        // 64-bit Windows still gets "64".
        return Environment.Is64BitOperatingSystem ? "64" : "32";
    }

    /// <summary>
    /// 操作系统版本
    /// </summary>
    /// <returns>操作系统版本</returns>
    public static String GetOsVersion()
    {
        return Environment.OSVersion.Version.ToString();
    }

    /// <summary>
    /// 程序版本
    /// </summary>
    /// <returns>程序版本</returns>
    public static String GetVersion()
    {
        // Version of the assembly that contains AppInfo, formatted with dots between its parts.
        return typeof(AppInfo).Assembly.GetName().Version.ToString();
    }
}

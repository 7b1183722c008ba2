public sealed class AppGlobal
{
    /// <summary>
    /// 从资源读取字符串
    /// </summary>
    /// <param name="name">资源名</param>
    /// <returns>字符串</returns>
    public static string GetString(string name)
    {
        return AppResources.ResourceManager().GetString(name, AppResources.Culture());
    }
}

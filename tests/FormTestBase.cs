using System;
using System.IO;
using System.Reflection;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs each test in a folder of its own, as the program's relative paths (Cache\, parameters.json)
/// expect, and reaches the form's private parts the way its own event handlers do.
/// </summary>
public abstract class FormTestBase : IDisposable
{
    private readonly string previousDirectory = Environment.CurrentDirectory;

    protected FormTestBase()
    {
        string folder = Path.Combine(Path.GetTempPath(), "sdbr-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        Environment.CurrentDirectory = folder;
        ScraperForm.log = NLog.LogManager.GetLogger(typeof(ScraperForm).FullName);
    }

    public void Dispose()
    {
        Environment.CurrentDirectory = previousDirectory;
    }

    protected static object Call(object target, string method, params object[] args)
    {
        MethodInfo info = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic);
        return info.Invoke(target, args.Length == 0 && info.GetParameters().Length == 2 ? new object[] { target, EventArgs.Empty } : args);
    }

    protected static T Field<T>(object target, string field)
    {
        return (T)target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
    }
}

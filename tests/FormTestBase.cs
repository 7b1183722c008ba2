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
        ScraperForm.modelsData = new System.Collections.Generic.Dictionary<string, string>();
        ScraperForm.samplersData = new System.Collections.Generic.Dictionary<string, string>();
        ScraperForm.upscalersData = new System.Collections.Generic.Dictionary<string, string>();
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

    /// <summary>
    /// Shows the window without its Load handler, whose licence check would end the process:
    /// the test then calls the parts that follow the check itself.
    /// </summary>
    protected static ScraperForm ShowBehindCheck()
    {
        var form = new ScraperForm();
        MethodInfo load = typeof(ScraperForm).GetMethod("Form1_Load", BindingFlags.Instance | BindingFlags.NonPublic);
        form.Load -= (EventHandler)load.CreateDelegate(typeof(EventHandler), form);
        form.Show();
        return form;
    }

    /// <summary>
    /// Pumps the window's messages until the condition holds or a minute passes.
    /// </summary>
    protected static bool WaitFor(Func<bool> condition)
    {
        DateTime end = DateTime.Now.AddSeconds(60);
        while (!condition() && DateTime.Now < end)
        {
            System.Windows.Forms.Application.DoEvents();
            System.Threading.Thread.Sleep(20);
        }
        return condition();
    }

    protected static T Field<T>(object target, string field)
    {
        return (T)target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
    }
}

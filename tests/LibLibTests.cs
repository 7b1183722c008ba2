/*
 * Drives the LibLib tab of the form against a local LibLib server started with key-1. That
 * server's printed request lines show what the form sent. The tests fetch models and enums, run
 * batches, and check the submitted task bodies, the progress polls, the log, and the button
 * states.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Xunit;

public class LibLibTests : FormTestBase, IDisposable
{
    private readonly StandIn server;
    private readonly ScraperForm form;

    public LibLibTests()
    {
        // The server takes only key-1. The URL must be set on the static field before the form is
        // shown, so that every call goes to this server.
        server = new StandIn("LibLibServer", "key-1");
        ScraperForm.libLibUrl = server.Url;
        form = ShowBehindCheck();
        Call(form, "LoadCache");
        Field<TabControl>(form, "tabControl1").SelectedIndex = 1;
        Field<TextBox>(form, "txtApiKey").Text = "key-1";
        // A wait of 0 lets the tasks in a batch follow one another with no pause.
        Field<NumericUpDown>(form, "nudWait").Value = 0;
    }

    /// <summary>
    /// Because the class lists IDisposable again, xUnit's Dispose call reaches this method. It
    /// closes the form and kills the server before the base restores the working folder.
    /// </summary>
    public new void Dispose()
    {
        form.Dispose();
        server.Dispose();
        base.Dispose();
    }

    private List<JObject> Execute(string models, int upscale)
    {
        Field<TextBox>(form, "txtInformation").Text = models;
        Field<TextBox>(form, "txtPrompt").Text = "a cat";
        Field<NumericUpDown>(form, "nudHiresUpscale").Value = upscale;
        // The server keeps every request line, so only the txt2img bodies after this count belong
        // to this run.
        int before = server.Bodies("POST /creator/txt2img").Count;
        Call(form, "btnLibLibExecute_Click");
        // The execute button is enabled again only when the batch ends. Waiting for that pumps
        // messages so the background work can finish.
        Assert.True(WaitFor(() => Field<Button>(form, "btnLibLibExecute").Enabled));
        return server.Bodies("POST /creator/txt2img").Skip(before).Select(JObject.Parse).ToList();
    }

    [Fact]
    public void GetModelsListsOneModelPerLine()
    {
        Call(form, "btnGetLibLibModels_Click");
        string[] lines = Field<TextBox>(form, "txtInformation").Lines.Where(l => l.Length > 0).ToArray();
        Assert.Equal(new[] { "AnimeMix\tv1.0", "AnimeMix\tv2.0", "RealPhoto\tXL" }, lines);
        Assert.Equal("205", ScraperForm.modelsData["RealPhoto\tXL"]);
    }

    [Fact]
    public void GetSamplersFillsSamplersAndUpscalers()
    {
        Call(form, "btnGetLibLibEnums_Click");
        Assert.Equal(new object[] { "Euler a", "DPM++ 2M Karras" }, Field<ComboBox>(form, "cmbSampler").Items.Cast<object>());
        Assert.Equal(new object[] { "R-ESRGAN 4x+", "Lanczos" }, Field<ComboBox>(form, "cmbUpscaler").Items.Cast<object>());
    }

    [Fact]
    public void ExecuteSubmitsEachCombinationAndPollsItToTheEnd()
    {
        Call(form, "btnGetLibLibModels_Click");
        Call(form, "btnGetLibLibEnums_Click");
        Field<ComboBox>(form, "cmbSampler").SelectedIndex = 1;
        Field<ComboBox>(form, "cmbUpscaler").SelectedIndex = 1;
        Field<NumericUpDown>(form, "nudCfgScaleEnd").Value = 7;
        Field<NumericUpDown>(form, "nudBatchCount").Value = 3;

        // Two models times the two step values 20 and 30 give 4 tasks. All four use sampler value
        // 6 (DPM++ 2M Karras) and an image count of 3. With upscale 1, no hires info is sent.
        List<JObject> tasks = Execute("AnimeMix\tv2.0\r\nRealPhoto\tXL", 1);

        Assert.Equal(4, tasks.Count);
        Assert.Equal(new[] { 102, 205 }, tasks.Select(t => (int)t["checkpointId"]).Distinct().OrderBy(i => i));
        Assert.Equal(new[] { 20, 30 }, tasks.Select(t => (int)t["text2img"]["samplingStep"]).Distinct().OrderBy(i => i));
        Assert.All(tasks, t =>
        {
            Assert.Equal(6, (int)t["text2img"]["samplingMethod"]);
            Assert.Equal(3, (int)t["text2img"]["imgCount"]);
            Assert.Equal(JTokenType.Null, t["text2img"]["hiResFixInfo"].Type);
        });
        // The server adds 50 to a task's progress on each poll, so each task needs 2 polls to
        // reach 100. That makes 4 tasks × 2 = 8 polls.
        Assert.Equal(8, server.Bodies("POST /task/v2/processing/progress").Count);
        string log = Field<RichTextBox>(form, "rtbLog").Text;
        Assert.Contains("Image successful with model RealPhoto\tXL, sampler DPM++ 2M Karras, steps 30", log);

        // Upscale 2 turns on hiResFix and sends upscaler value 2, which is Lanczos, the item
        // selected earlier.
        JObject hires = Execute("RealPhoto\tXL", 2).First();
        Assert.Equal(1, (int)hires["text2img"]["hiResFix"]);
        Assert.Equal(2, (int)hires["text2img"]["hiResFixInfo"]["upscaler"]);
        Assert.Equal(2048, (int)hires["text2img"]["hiResFixInfo"]["resizeWidth"]);
    }

    [Fact]
    public void WhileABatchRunsTheWebUiTabCannotStartOne()
    {
        Call(form, "btnGetLibLibModels_Click");
        Field<NumericUpDown>(form, "nudStepStart").Value = 30;
        Field<NumericUpDown>(form, "nudCfgScaleEnd").Value = 7;
        Field<TextBox>(form, "txtInformation").Text = "RealPhoto\tXL";
        Field<TextBox>(form, "txtPrompt").Text = "a cat";
        Call(form, "btnLibLibExecute_Click");
        // The WebUI execute button is checked right after the click, while the batch is still
        // running.
        Assert.False(Field<Button>(form, "btnExecute").Enabled);
        Assert.True(WaitFor(() => Field<Button>(form, "btnLibLibExecute").Enabled));
        Assert.True(Field<Button>(form, "btnExecute").Enabled);
    }

    [Fact]
    public void ATaskThatNeverFinishesIsGivenUpAndTheBatchGoesOn()
    {
        Call(form, "btnGetLibLibModels_Click");
        Field<NumericUpDown>(form, "nudStepStart").Value = 30;
        Field<NumericUpDown>(form, "nudCfgScaleEnd").Value = 7;
        TimeSpan timeout = LibLibApi.generationTimeout;
        // The server keeps an unknown model's task at 0% forever, so the timeout is cut to one
        // second. The finally block puts it back for the other tests.
        LibLibApi.generationTimeout = TimeSpan.FromSeconds(1);
        try
        {
            // Both tasks are still submitted: the stalled one is given up and the next model runs.
            Assert.Equal(2, Execute("Unknown\tv0\r\nRealPhoto\tXL", 1).Count);
        }
        finally
        {
            LibLibApi.generationTimeout = timeout;
        }
        string log = Field<RichTextBox>(form, "rtbLog").Text;
        Assert.Contains("err:プロンプトが保留中です。Unknown\tv0", log);
        Assert.Contains("Image successful with model RealPhoto\tXL", log);
    }

    [Fact]
    public void AnEmptyApiKeyIsRefusedAndNothingIsSent()
    {
        Field<TextBox>(form, "txtApiKey").Text = "";
        Call(form, "btnGetLibLibModels_Click");
        Call(form, "btnGetLibLibEnums_Click");
        Execute("RealPhoto\tXL", 1);
        Assert.True(WaitFor(() => Field<RichTextBox>(form, "rtbLog").Text.Contains("WARN APIキーを入力してください。")));
        // With an empty key the form only logs a warning. The server records no model, enum or
        // txt2img request.
        Assert.Empty(server.Bodies("POST /creator/model/search").Concat(server.Bodies("GET /creator/enums/generate")).Concat(server.Bodies("POST /creator/txt2img")));
    }

    [Fact]
    public void AnotherApiKeyGetsNoModels()
    {
        Field<TextBox>(form, "txtApiKey").Text = "key-2";
        Call(form, "btnGetLibLibModels_Click");
        // With a wrong key the server answers code 1 and null data, so no model is stored and a
        // failure is logged.
        Assert.Empty(ScraperForm.modelsData);
        Assert.True(WaitFor(() => Field<RichTextBox>(form, "rtbLog").Text.Contains("モデル情報取得に失敗しました")));
    }
}

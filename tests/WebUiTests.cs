using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Xunit;

public class WebUiTests : FormTestBase, IDisposable
{
    private readonly StandIn server;
    private readonly ScraperForm form;

    /// <summary>
    /// Each test gets a fresh form and server; the models folder and its two files are rewritten
    /// every time.
    /// </summary>
    public WebUiTests()
    {
        Directory.CreateDirectory("models");
        File.WriteAllText("models/anime-v1.safetensors", "anime");
        File.WriteAllText("models/real-v2.safetensors", "real");
        server = new StandIn("WebUiServer", Path.GetFullPath("models"));
        form = ShowBehindCheck();
        Call(form, "LoadCache");
        Field<TextBox>(form, "tbtxtURL").Text = server.Url + "/";
        // A zero wait keeps runs from pausing between requests.
        Field<NumericUpDown>(form, "nudWait").Value = 0;
    }

    /// <summary>
    /// Hides the base Dispose. It closes the form before the server and calls the base last.
    /// </summary>
    public new void Dispose()
    {
        form.Dispose();
        server.Dispose();
        base.Dispose();
    }

    /// <summary>
    /// The execute button becoming enabled again marks the end of the run; the assert fails if
    /// WaitFor gives up first.
    /// </summary>
    private void Execute(string models, string prompts)
    {
        Field<TextBox>(form, "txtInformation").Text = models;
        Field<TextBox>(form, "txtPrompt").Text = prompts;
        Call(form, "btnExecute_Click");
        Assert.True(WaitFor(() => Field<Button>(form, "btnExecute").Enabled));
    }

    [Fact]
    public void GetModelsListsOneModelPerLineAndCachesThem()
    {
        Call(form, "btnGetModels_Click");
        // Blank lines are dropped so only model entries are counted.
        string[] lines = Field<TextBox>(form, "txtInformation").Lines.Where(l => l.Length > 0).ToArray();
        Assert.Equal(2, lines.Length);
        Assert.StartsWith("anime-v1.safetensors [", lines[0]);
        Assert.StartsWith("real-v2.safetensors [", lines[1]);
        // The cache key is the whole listed line, and the value is the file name without its
        // extension.
        Assert.Equal("real-v2", ScraperForm.modelsData[lines[1]]);
        Assert.Contains("real-v2", File.ReadAllText("Cache\\models.cache"));
    }

    [Fact]
    public void GetSamplersFillsTheThreeLists()
    {
        Call(form, "btnGetSamplers_Click");
        Assert.Equal(4, Field<ComboBox>(form, "cmbSampler").Items.Count);
        Assert.Equal("Karras", Field<ComboBox>(form, "cmbScheduler").Items[1]);
        Assert.Equal(5, Field<ComboBox>(form, "cmbUpscaler").Items.Count);
    }

    [Fact]
    public void ExecuteSendsOneRequestForEachCombination()
    {
        Call(form, "btnGetModels_Click");
        Call(form, "btnGetSamplers_Click");
        Field<ComboBox>(form, "cmbSampler").SelectedIndex = 2;
        Field<ComboBox>(form, "cmbScheduler").SelectedIndex = 1;
        Field<NumericUpDown>(form, "nudCfgScaleStep").Value = 1;
        Field<NumericUpDown>(form, "nudBatchSize").Value = 2;
        Field<NumericUpDown>(form, "nudBatchCount").Value = 3;
        Field<TextBox>(form, "txtNegativePrompt").Text = "blurry";

        Execute(Field<TextBox>(form, "txtInformation").Lines[1], "a cat\r\na dog");

        List<JObject> requests = server.Bodies("POST /sdapi/v1/txt2img").Select(JObject.Parse).ToList();
        // 2 prompts × 2 step values (20, 30) × 2 CFG values (7, 8 with step 1) gives 8 requests.
        // Batch size and count go into each request rather than multiplying them.
        Assert.Equal(8, requests.Count);
        Assert.Equal(new[] { "a cat", "a dog" }, requests.Select(r => (string)r["prompt"]).Distinct().OrderBy(p => p));
        Assert.Equal(new[] { 20, 30 }, requests.Select(r => (int)r["steps"]).Distinct().OrderBy(s => s));
        Assert.Equal(new[] { 7f, 8f }, requests.Select(r => (float)r["cfg_scale"]).Distinct().OrderBy(c => c));
        Assert.All(requests, r =>
        {
            Assert.Equal("real-v2", (string)r["override_settings"]["sd_model_checkpoint"]);
            Assert.Equal("DPM++ 2M", (string)r["sampler_name"]);
            Assert.Equal("Karras", (string)r["scheduler"]);
            Assert.Equal("blurry", (string)r["negative_prompt"]);
            Assert.Equal(2, (int)r["batch_size"]);
            Assert.Equal(3, (int)r["n_iter"]);
            Assert.False((bool)r["enable_hr"]);
        });
        Assert.Contains("生成成功 モデル:real-v2 サンプラー:DPM++ 2M", Field<RichTextBox>(form, "rtbLog").Text);
    }

    [Fact]
    public void AModelTheServerLacksIsLoggedAsAnError()
    {
        Call(form, "btnGetSamplers_Click");
        // Replaces the cache with a model the server has no file for.
        ScraperForm.modelsData = new Dictionary<string, string> { { "gone [0]", "gone" } };
        // Start 30 and CFG end 7 leave one step value and one CFG value, so exactly one request is
        // sent.
        Field<NumericUpDown>(form, "nudStepStart").Value = 30;
        Field<NumericUpDown>(form, "nudCfgScaleEnd").Value = 7;
        // An upscale above 1 turns hires on and carries the factor as hr_scale.
        Field<NumericUpDown>(form, "nudHiresUpscale").Value = 2;

        Execute("gone [0]", "a cat");

        JObject request = JObject.Parse(server.Bodies("POST /sdapi/v1/txt2img").Single());
        Assert.True((bool)request["enable_hr"]);
        Assert.Equal(2f, (float)request["hr_scale"]);
        // The defaults are sampler "Euler a" and scheduler "Automatic", followed by a trailing -1.
        Assert.Contains(string.Format(AppGlobal.GetString("LogDetailError"), "gone", "Euler a", "Automatic", 30, 7f, -1), Field<RichTextBox>(form, "rtbLog").Text);
    }

    [Fact]
    public void AnEmptyUrlIsRefusedAndNothingIsSent()
    {
        // A URL of only whitespace counts as empty.
        Field<TextBox>(form, "tbtxtURL").Text = " ";
        Execute("anime-v1", "a cat");
        Assert.Contains("WebUIに接続してください。", Field<RichTextBox>(form, "rtbLog").Text);
        Assert.Empty(server.Bodies("POST /sdapi/v1/txt2img"));
    }
}

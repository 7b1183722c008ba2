/*
 * Round-trips the cache and the saved parameters through files in the test's own folder, set by
 * the base class. Each test writes with one form and reads with a fresh form. The static
 * dictionaries are emptied in between, so the values read back can only come from the file.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;

public class ScraperFormTests : FormTestBase
{
    [Fact]
    public void LoadCacheGivesBackWhatSaveCacheWrote()
    {
        using (var form = new ScraperForm())
        {
            Call(form, "LoadCache");
            // These static dictionaries are replaced after LoadCache so that exactly these entries
            // are saved.
            ScraperForm.modelsData = new Dictionary<string, string> { { "model-a.safetensors [abc]", "model-a" } };
            ScraperForm.samplersData = new Dictionary<string, string> { { "Euler a", "" } };
            ScraperForm.upscalersData = new Dictionary<string, string> { { "Latent", "" } };
            // schedulersData is a field of each form instance, not static. It is reached through
            // reflection and compared on the second form.
            Field<Dictionary<string, string>>(form, "schedulersData")["Karras"] = "karras";
            Call(form, "SaveCache");
        }
        // Without this reset, the asserts below could pass on the values still in memory even if
        // LoadCache read nothing.
        ScraperForm.modelsData = new Dictionary<string, string>();
        ScraperForm.samplersData = new Dictionary<string, string>();
        ScraperForm.upscalersData = new Dictionary<string, string>();

        using (var form = new ScraperForm())
        {
            Call(form, "LoadCache");
            Assert.Equal("model-a", ScraperForm.modelsData["model-a.safetensors [abc]"]);
            Assert.True(ScraperForm.samplersData.ContainsKey("Euler a"));
            Assert.True(ScraperForm.upscalersData.ContainsKey("Latent"));
            Assert.Equal("karras", Field<Dictionary<string, string>>(form, "schedulersData")["Karras"]);
        }
    }

    [Fact]
    public void LoadParameterGivesBackWhatSaveParameterWrote()
    {
        // Two samplers must be set before setComboBoxDataSource, so that the combo box holds two
        // items and index 1 (DDIM) exists.
        ScraperForm.samplersData = new Dictionary<string, string> { { "Euler", "" }, { "DDIM", "" } };
        using (var form = new ScraperForm())
        {
            Call(form, "setComboBoxDataSource");
            Field<TextBox>(form, "txtPrompt").Text = "a cat";
            Field<NumericUpDown>(form, "nudSeed").Value = 42;
            Field<CheckBox>(form, "chkSamplerAll").Checked = true;
            Field<ComboBox>(form, "cmbSampler").SelectedIndex = 1;
            Field<TextBox>(form, "txtApiKey").Text = "key-1";
            Field<TabControl>(form, "tabControl1").SelectedIndex = 1;
            // Each end is raised before its start, so no start ever exceeds the end already set.
            Field<NumericUpDown>(form, "nudStepEnd").Value = 50;
            Field<NumericUpDown>(form, "nudStepStart").Value = 40;
            Field<NumericUpDown>(form, "nudCfgScaleEnd").Value = 12;
            Field<NumericUpDown>(form, "nudCfgScaleStart").Value = 10;
            Call(form, "SaveParameter");
        }

        using (var form = new ScraperForm())
        {
            Call(form, "setComboBoxDataSource");
            // The combo box must be filled first, or LoadParameter would have no item at index 1
            // to select.
            Call(form, "LoadParameter");
            Assert.Equal("a cat", Field<TextBox>(form, "txtPrompt").Text);
            Assert.Equal(42, Field<NumericUpDown>(form, "nudSeed").Value);
            Assert.True(Field<CheckBox>(form, "chkSamplerAll").Checked);
            Assert.Equal(1, Field<ComboBox>(form, "cmbSampler").SelectedIndex);
            Assert.Equal("key-1", Field<TextBox>(form, "txtApiKey").Text);
            Assert.Equal(1, Field<TabControl>(form, "tabControl1").SelectedIndex);
            Assert.Equal(40, Field<NumericUpDown>(form, "nudStepStart").Value);
            Assert.Equal(50, Field<NumericUpDown>(form, "nudStepEnd").Value);
            Assert.Equal(10, Field<NumericUpDown>(form, "nudCfgScaleStart").Value);
            Assert.Equal(12, Field<NumericUpDown>(form, "nudCfgScaleEnd").Value);
        }
    }
}

/*
 * Checks the form's log window and its linked numeric inputs. Log calls made on the window's
 * thread and on a worker thread both appear, and Debug is filtered out. Step and CFG ranges are
 * clamped so start never passes end, and the hires size label updates from width × upscale.
 */
using System.Threading;
using System.Windows.Forms;
using Xunit;

public class WindowTests : FormTestBase
{
    [Fact]
    public void LogMessagesShowInTheWindowFromAnyThread()
    {
        using (ScraperForm form = ShowBehindCheck())
        {
            RichTextBox log = Field<RichTextBox>(form, "rtbLog");
            ScraperForm.log.Info("from the window's thread");
            Assert.True(WaitFor(() => log.Text.Contains("INFO from the window's thread")));

            // The worker is joined before waiting, so the message has been logged off the window's
            // thread.
            var worker = new Thread(() => ScraperForm.log.Warn("from a worker"));
            worker.Start();
            worker.Join();
            Assert.True(WaitFor(() => log.Text.Contains("WARN from a worker")));

            ScraperForm.log.Debug("below Info");
            // Error is logged after Debug and waited for, so a shown Debug line would already be
            // present.
            ScraperForm.log.Error("after it");
            Assert.True(WaitFor(() => log.Text.Contains("ERROR after it")));
            Assert.DoesNotContain("below Info", log.Text);
        }
    }

    [Fact]
    public void StartStaysAtOrBelowEndAndHiresSizeIsShown()
    {
        using (ScraperForm form = ShowBehindCheck())
        {
            var stepStart = Field<NumericUpDown>(form, "nudStepStart");
            var stepEnd = Field<NumericUpDown>(form, "nudStepEnd");
            stepStart.Value = 50;
            // 50 is clamped down to the end value of 30. Setting end to 10 is raised back to
            // start.
            Assert.Equal(30, stepStart.Value);
            stepEnd.Value = 10;
            Assert.Equal(30, stepEnd.Value);
            var cfgStart = Field<NumericUpDown>(form, "nudCfgScaleStart");
            var cfgEnd = Field<NumericUpDown>(form, "nudCfgScaleEnd");
            cfgStart.Value = 9;
            Assert.Equal(8, cfgStart.Value);
            cfgEnd.Value = 2;
            Assert.Equal(8, cfgEnd.Value);

            Field<NumericUpDown>(form, "nudWidth").Value = 800;
            Field<NumericUpDown>(form, "nudHiresUpscale").Value = 1.5m;
            // 800 × 1.5 = 1200 wide, and the height of 1536 implies a starting height of 1024.
            Assert.Equal("高解像度後のサイズ:幅1200 × 高さ1536 (単位:px)", Field<Label>(form, "HiresFixResult").Text);
            RichTextBox log = Field<RichTextBox>(form, "rtbLog");
            Assert.DoesNotContain("2048以下", log.Text);
            Field<NumericUpDown>(form, "nudHiresUpscale").Value = 2.5m;
            // At 2.5, width 2000 still fits but height 1024 × 2.5 = 2560 exceeds 2048, so an error
            // is logged.
            Assert.True(WaitFor(() => log.Text.Contains("ERROR 画像の幅または高さが、2048以下になるように設定してください。")));
        }
    }
}

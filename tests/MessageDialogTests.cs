/*
 * Builds message dialogs without showing them and checks their buttons and icon. An OK dialog gets
 * a single OK button, and a Yes/No dialog gets two buttons.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

public class MessageDialogTests
{
    [Fact]
    public void OkDialogHasOneOkButtonAndAnIcon()
    {
        using (var dialog = new MessageDialog("text", "title"))
        {
            Button ok = dialog.Controls.OfType<Button>().Single();
            Assert.Equal(DialogResult.OK, ok.DialogResult);
            Assert.NotNull(dialog.Controls.OfType<PictureBox>().Single().Image);
        }
    }

    [Fact]
    public void YesNoDialogAnswersYesOrNo()
    {
        using (var dialog = new MessageDialog("text", "title", MessageBoxButtons.YesNo))
        {
            var results = dialog.Controls.OfType<Button>().Select(b => b.DialogResult).ToArray();
            // The buttons appear in the order they were added: Yes first, then No.
            Assert.Equal(new[] { DialogResult.Yes, DialogResult.No }, results);
        }
    }
}

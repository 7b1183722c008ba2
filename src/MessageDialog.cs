/*
 * Builds a small, fixed-size, always-on-top dialog in code, with an icon on the left and the
 * message text to its right. The two shorter constructors chain into the four-argument one,
 * defaulting to "Info" and OK. The buttons value decides which button setup method runs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

sealed partial class MessageDialog : Form
{
    public MessageDialog(String text, String title)
      : this(text, title, MessageBoxButtons.OK)
    { }
    public MessageDialog(String text, String title, MessageBoxButtons buttons)
      : this(text, title, "Info", buttons)
    { }
    /// <summary>
    /// iconName picks the icon. The shorter constructors pass "Info" and OK.
    /// </summary>
    public MessageDialog(String text, String title, String iconName, MessageBoxButtons buttons)
    {
        Label label = new Label();
        PictureBox picture = new PictureBox();
        // Layout is suspended while the controls are configured and resumed once at the end,
        // without forcing an immediate layout pass.
        this.SuspendLayout();
        picture.Image = GetImageResource(iconName);
        picture.Location = new Point(8, 8);
        picture.Size = new Size(48, 48);
        picture.TabStop = false;
        label.Location = new Point(64, 24);
        label.Size = new Size(310, 114);
        label.Text = text;
        // Only OK and YesNo add buttons; any other MessageBoxButtons value leaves the dialog with
        // no buttons.
        switch (buttons)
        {
            case MessageBoxButtons.OK: InitOkButton(); break;
            case MessageBoxButtons.YesNo: InitYesNoButtons(); break;
        }

        this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
        this.ClientSize = new System.Drawing.Size(388, 197);
        this.Controls.AddRange(new Control[] { label, picture });
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Text = title;
        this.StartPosition = FormStartPosition.CenterScreen;
        this.TopMost = true;
        this.ResumeLayout(false);
    }
}

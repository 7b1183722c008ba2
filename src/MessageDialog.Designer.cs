using System;
using System.Drawing;
using System.Windows.Forms;

sealed partial class MessageDialog
{
    /// <summary>
    /// iconName が選ぶアイコンの画像を返す。"Info" と不明な値は情報アイコン。
    /// </summary>
    private static Image GetImageResource(String iconName)
    {
        switch (iconName)
        {
            case "Error": return SystemIcons.Error.ToBitmap();
            case "Warning": return SystemIcons.Warning.ToBitmap();
            case "Question": return SystemIcons.Question.ToBitmap();
            default: return SystemIcons.Information.ToBitmap();
        }
    }

    /// <summary>
    /// OK ボタンを追加する。
    /// </summary>
    private void InitOkButton()
    {
        Button okButton = AddButton("OK", DialogResult.OK, new Point(156, 160));
        this.AcceptButton = okButton;
        this.CancelButton = okButton;
    }

    /// <summary>
    /// はい・いいえ ボタンを追加する。
    /// </summary>
    private void InitYesNoButtons()
    {
        this.AcceptButton = AddButton("はい", DialogResult.Yes, new Point(112, 160));
        this.CancelButton = AddButton("いいえ", DialogResult.No, new Point(200, 160));
    }

    private Button AddButton(String text, DialogResult result, Point location)
    {
        Button button = new Button();
        button.Text = text;
        button.DialogResult = result;
        button.Location = location;
        button.Size = new Size(75, 23);
        this.Controls.Add(button);
        return button;
    }
}

// Stand-in for the NLog.Windows.Forms package, which is not served here. It holds the RichTextBox
// target only, with the settings the program's NLog.config gives it (formName, controlName,
// layout): each message is appended as a line to that control, on the control's own thread.
using System;
using System.Windows.Forms;
using NLog.Targets;

namespace NLog.Windows.Forms
{
    [Target("RichTextBox")]
    public sealed class RichTextBoxTarget : TargetWithLayout
    {
        /// <summary>
        /// Name of the open form that holds the control.
        /// </summary>
        public string FormName { get; set; }

        /// <summary>
        /// Name of the RichTextBox on that form.
        /// </summary>
        public string ControlName { get; set; }

        protected override void Write(LogEventInfo logEvent)
        {
            string line = RenderLogEvent(Layout, logEvent);
            RichTextBox box = FindControl();
            if (box == null || box.IsDisposed)
            {
                return;
            }
            if (box.InvokeRequired)
            {
                box.BeginInvoke(new Action(() => Append(box, line)));
            }
            else
            {
                Append(box, line);
            }
        }

        private RichTextBox FindControl()
        {
            foreach (Form form in Application.OpenForms)
            {
                if (form.Name == FormName)
                {
                    Control[] found = form.Controls.Find(ControlName, true);
                    return found.Length > 0 ? found[0] as RichTextBox : null;
                }
            }
            return null;
        }

        private static void Append(RichTextBox box, string line)
        {
            box.AppendText(line + Environment.NewLine);
            box.ScrollToCaret();
        }
    }
}

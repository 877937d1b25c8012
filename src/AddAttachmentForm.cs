/*
 * Collects the file to attach, its link caption, a new-window flag and an optional page-view name,
 * and exposes each as a read-only property that reads its control's current value. Pressing the
 * single OK button closes the dialog with DialogResult.OK.
 */
using System.Windows.Forms;

namespace AttachFile
{
    /// <summary>Asks for the file to attach and how its link is published.</summary>
    public class AddAttachmentForm : Form
    {
        readonly TextBox fileNameBox = new TextBox { Width = 250 };
        readonly TextBox linkCaptionBox = new TextBox { Width = 250 };
        readonly CheckBox openInNewWindowBox = new CheckBox { Text = "New window" };
        readonly CheckBox usePageViewBox = new CheckBox { Text = "Page view:" };
        readonly TextBox pageViewNameBox = new TextBox { Width = 250 };

        public AddAttachmentForm()
        {
            Text = "Attach File";
            // Because the button carries DialogResult.OK, a click ends ShowDialog with OK; closing
            // the window any other way yields Cancel.
            AcceptButton = new Button { Text = "OK", DialogResult = DialogResult.OK };
            Controls.Add(new FlowLayoutPanel
            {
                FlowDirection = FlowDirection.TopDown,
                AutoSize = true,
                Controls = { new Label { Text = "File:" }, fileNameBox, new Label { Text = "Link caption:" }, linkCaptionBox, openInNewWindowBox, usePageViewBox, pageViewNameBox, (Button)AcceptButton }
            });
        }

        public string Filename => fileNameBox.Text;

        public string LinkCaption => linkCaptionBox.Text;

        public bool OpenInNewWindow => openInNewWindowBox.Checked;

        public bool UsePageView => usePageViewBox.Checked;

        public string PageViewName => pageViewNameBox.Text;
    }
}

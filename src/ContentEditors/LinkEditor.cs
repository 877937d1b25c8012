/*
 * Keeps the selected content's LinkCaption property and a text box in step: selection loads it,
 * and each text change stores it and reports an edit.
 */
using System.Windows.Forms;
using WindowsLive.Writer.Api;

namespace AttachFile.ContentEditors
{
    /// <summary>Sidebar editor of the selected attachment's link caption.</summary>
    public class LinkEditor : SmartContentEditor
    {
        readonly TextBox linkCaptionBox = new TextBox { Dock = DockStyle.Top };

        public LinkEditor()
        {
            linkCaptionBox.TextChanged += (sender, e) =>
            {
                SelectedContent.Properties.SetString("LinkCaption", linkCaptionBox.Text);
                OnContentEdited();
            };
            Controls.Add(linkCaptionBox);
        }

        protected override void OnSelectedContentChanged()
        {
            // A changed Text also fires the handler above, which writes the loaded caption
            // straight back.
            linkCaptionBox.Text = SelectedContent.Properties.GetString("LinkCaption", string.Empty);
        }
    }
}

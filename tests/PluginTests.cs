/*
 * Drives the insert dialog through a timer that acts on it once its message loop runs, then checks
 * cancel, insert, caption editing and page-view publishing on one shared content object.
 */
using System;
using System.Windows.Forms;
using WindowsLive.Writer.Api;
using Xunit;

namespace AttachFile.Tests
{
    public class PluginTests
    {
        readonly InsertFilePlugin plugin = new InsertFilePlugin();
        readonly SmartContent content = new SmartContent();

        /// <summary>
        /// CreateContent blocks inside the dialog; the tick fires within the dialog's loop after
        /// 100 ms, stops the timer so it runs only once, and takes the dialog as the first open
        /// form.
        /// </summary>
        DialogResult Insert(Action<Form> user)
        {
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) => { timer.Stop(); user(Application.OpenForms[0]); };
            timer.Start();
            return plugin.CreateContent(null, content);
        }

        [Fact]
        public void InsertEditAndPublish()
        {
            Assert.Equal(DialogResult.Cancel, Insert(form => form.Close()));
            Assert.Equal(DialogResult.OK, Insert(form =>
            {
                // Indexes follow the order of the form's flow panel: 1 is the file name, 3 the
                // caption and 4 the new-window box.
                Control.ControlCollection boxes = form.Controls[0].Controls;
                boxes[1].Text = "/my file";
                boxes[3].Text = "<>";
                ((CheckBox)boxes[4]).Checked = true;
                form.AcceptButton.PerformClick();
            }));
            Assert.True(content.Files.Contains("my.file"));
            Assert.Equal("<div><a href=\"file:///my file\" target=\"_blank\" >&lt;&gt;</a></div>", plugin.GeneratePublishHtml(content, null));

            SmartContentEditor editor = plugin.CreateEditor(null);
            editor.SelectedContent = content;
            // Goes through LinkEditor's TextChanged handler, which stores LinkCaption on content.
            editor.Controls[0].Text = "CAPTION";
            content.Properties.SetBoolean("UsePageView", true);
            Assert.Throws<InvalidOperationException>(() => plugin.GeneratePublishHtml(content, null));
            content.Properties.SetString("PageViewName", "NAME");
            Assert.Contains(" onclick=\"javascript:urchinTracker('NAME');\">CAPTION</a>", plugin.GeneratePublishHtml(content, null));
        }
    }
}

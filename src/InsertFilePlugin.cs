/*
 * Lets a user attach a file to a blog post and publishes it as a link. CreateContent shows a
 * dialog, adds the chosen file to the content's files under a display name with spaces replaced by
 * dots, and saves the caption and link options as properties. GeneratePublishHtml later reads
 * those properties back by the same keys and returns a div holding an anchor to the attached
 * file's URI. The key strings must match in both methods. CreateEditor returns a new LinkEditor
 * for the content.
 */
using System;
using System.ComponentModel;
using System.IO;
using WindowsLive.Writer.Api;

using AttachFile.ContentEditors;
using AttachFile.Properties;

namespace AttachFile
{
    [WriterPlugin("F60BB8FA-6F02-4999-8F5E-9DD4E92C4DA7",
        "Attach File Plugin",
        ImagePath="attachment.png",
        HasEditableOptions=false,
        PublisherUrl="http://www.plugin-publisher.example/",
        Description="Attach a file to your blog post.")]
    [InsertableContentSource("Attach File")]
    public class InsertFilePlugin:SmartContentSource
    {
        public override System.Windows.Forms.DialogResult CreateContent(System.Windows.Forms.IWin32Window dialogOwner, ISmartContent newContent)
        {
            using (AddAttachmentForm form = new AddAttachmentForm())
            {
                if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    string fileName = form.Filename;
                    // Example: "C:\docs\my file.pdf" gives "my.file.pdf", which serves as both the
                    // file key and the stored FileName.
                    string displayName = Path.GetFileName(fileName).Replace(" ", ".");
                    //Make sure we don't deal with spaces
                    if (!newContent.Files.Contains(displayName))
                    {
                        // If a file with this display name is already attached, nothing is added
                        // and no properties are set, yet OK is still returned below.
                        newContent.Files.Add(displayName, fileName);
                        newContent.Properties.SetString("FileName", displayName);
                        newContent.Properties.SetString("LinkCaption", form.LinkCaption);
                        newContent.Properties.SetBoolean("OpenInNewWindow", form.OpenInNewWindow);
                        newContent.Properties.SetBoolean("UsePageView", form.UsePageView);
                        newContent.Properties.SetString("PageViewName", form.PageViewName);
                    }
                    return System.Windows.Forms.DialogResult.OK;
                }
                else
                {
                    // Any dialog result other than OK cancels the insert.
                    return System.Windows.Forms.DialogResult.Cancel;
                }
            }
        }

        public override SmartContentEditor CreateEditor(ISmartContentEditorSite editorSite)
        {
            return new LinkEditor();
        }

        public override string GeneratePublishHtml(ISmartContent content, IPublishingContext publishingContext)
        {
            // Here is where you add the HTML needed to embed your content in the posting's published or draft code.
            string target;
            // Missing properties fall back to empty strings or false.
            string file = content.Properties.GetString("FileName", string.Empty);
            string caption = content.Properties.GetString("LinkCaption", string.Empty);
            bool newWindow = content.Properties.GetBoolean("OpenInNewWindow", false);
            bool usePageView = content.Properties.GetBoolean("UsePageView", false);
            string pageViewName = content.Properties.GetString("PageViewName", string.Empty);

            // When page view is on, it needs a name, so publishing fails instead of emitting an
            // incomplete attribute.
            if (usePageView && string.IsNullOrEmpty(pageViewName))
            {
                throw new InvalidOperationException("PageViewName not set.");
            }

            string pageViewAttribute = string.Empty;

            if (newWindow)
            {
                target = "_blank";
            }
            else
            {
                target = "_self";
            }
            if (usePageView)
            {
                // The settings text is a format string whose {0} receives the name, and the result
                // is placed inside the anchor tag without encoding.
                pageViewAttribute = string.Format(Settings.Default.PageViewText, pageViewName);
            }

            // Resolves the attached file by the display name saved as FileName.
            string link = content.Files.GetUri(file).ToString();
            // {3} puts the page view text among the attributes and {2} puts the encoded caption as
            // the link text. Only the caption is HTML-encoded.
            return string.Format("<div><a href=\"{0}\" target=\"{1}\" {3}>{2}</a></div>", link, target, HtmlServices.HtmlEncode(caption), pageViewAttribute);
        }
        
    }
}

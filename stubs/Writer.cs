// Stand-in for the Writer host and its plug-in API: the members the plug-in calls, and a host.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace WindowsLive.Writer.Api
{
    public class WriterPluginAttribute : Attribute
    {
        /// <summary>
        /// This stub drops the id and name arguments, while the Writer API attribute keeps them as
        /// its Id and Name.
        /// </summary>
        public WriterPluginAttribute(string id, string name) { }
        public string ImagePath, PublisherUrl, Description;
        public bool HasEditableOptions;
    }

    public class InsertableContentSourceAttribute : Attribute
    {
        public InsertableContentSourceAttribute(string menuText) { }
    }

    public abstract class SmartContentSource
    {
        public abstract DialogResult CreateContent(IWin32Window dialogOwner, ISmartContent newContent);
        public abstract SmartContentEditor CreateEditor(ISmartContentEditorSite editorSite);
        public abstract string GeneratePublishHtml(ISmartContent content, IPublishingContext publishingContext);
    }

    public interface ISmartContent
    {
        SmartContentValues Properties { get; }
        SmartContentValues Files { get; }
    }

    public interface ISmartContentEditorSite { }
    public interface IPublishingContext { }

    public class SmartContentValues : Dictionary<string, string>
    {
        public string GetString(string name, string defaultValue) => TryGetValue(name, out string value) ? value : defaultValue;
        public bool GetBoolean(string name, bool defaultValue) => TryGetValue(name, out string value) ? bool.Parse(value) : defaultValue;
        public void SetString(string name, string value) => this[name] = value;
        public void SetBoolean(string name, bool value) => this[name] = value.ToString();
        public bool Contains(string name) => ContainsKey(name);
        public Uri GetUri(string name) => new Uri(Path.GetFullPath(this[name]));
    }

    public class SmartContent : ISmartContent
    {
        public SmartContentValues Properties { get; } = new SmartContentValues();
        public SmartContentValues Files { get; } = new SmartContentValues();
    }

    public class SmartContentEditor : UserControl
    {
        ISmartContent selectedContent;
        public ISmartContent SelectedContent { get => selectedContent; set { selectedContent = value; OnSelectedContentChanged(); } }

        protected virtual void OnSelectedContentChanged() { }
        /// <summary>
        /// This stub has an empty body, so edits are not reported, unlike the Writer API, which
        /// raises the editor's ContentEdited event.
        /// </summary>
        protected void OnContentEdited() { }
    }

    public static class HtmlServices
    {
        public static string HtmlEncode(string text) => System.Net.WebUtility.HtmlEncode(text);
    }

    static class Host
    {
        [STAThread]
        static void Main(string[] args)
        {
            Type[] types = Assembly.LoadFrom(args[0]).GetTypes();
            SmartContentSource plugin = (SmartContentSource)Activator.CreateInstance(Array.Find(types, type => type.IsDefined(typeof(WriterPluginAttribute))));
            SmartContent content = new SmartContent();
            if (plugin.CreateContent(null, content) != DialogResult.OK) return;
            SmartContentEditor editor = plugin.CreateEditor(null);
            editor.SelectedContent = content;
            Application.Run(new Form { Text = "Writer", Controls = { editor } });
            Console.WriteLine(plugin.GeneratePublishHtml(content, null));
        }
    }
}

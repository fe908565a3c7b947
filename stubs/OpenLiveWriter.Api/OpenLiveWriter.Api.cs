/*
 * Stand-in for Open Live Writer's plug-in API: only the members that the plug-in class uses.
 * Open Live Writer itself, the program that loads the plug-in and calls CreateContent, is not
 * rebuilt; examples/Host plays its part.
 */
using System;
using System.Windows.Forms;

namespace OpenLiveWriter.Api
{
    /// <summary>
    /// A source of content that the writer inserts into a post.
    /// </summary>
    public abstract class ContentSource
    {
        /// <summary>
        /// Called by the host to let the user make content; on OK the host inserts content.
        /// </summary>
        public virtual DialogResult CreateContent(IWin32Window dialogOwner, ref string content)
        {
            return DialogResult.Cancel;
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class WriterPluginAttribute : Attribute
    {
        public WriterPluginAttribute(string id, string name)
        {
            Id = id;
            Name = name;
        }

        public string Id { get; private set; }
        public string Name { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class InsertableContentSourceAttribute : Attribute
    {
        public InsertableContentSourceAttribute(string menuText)
        {
            MenuText = menuText;
        }

        public string MenuText { get; private set; }
    }
}

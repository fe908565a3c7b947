/*
 * Shows a modal form holding the CNBlogs control, built from the shared settings and the incoming
 * content. The control's Closed callback ends the dialog, and on OK content is replaced with
 * Settings.Default.PostBlogContent.
 */
using System.Windows.Forms;
using Memento.OLW.Properties;
using OpenLiveWriter.Api;

namespace Memento.OLW
{
    /// <summary>
    /// Open Live Writer 调用的插件：弹出 CNBlogs 对话框，确定后插入生成的代码 HTML
    /// </summary>
    [WriterPlugin("3b5a5f8e-5c1d-4c4e-9f0e-6d2b7c1a9e41", "Memento.OLW")]
    [InsertableContentSource("插入代码")]
    public class CNBlogsPlugin : ContentSource
    {
        public override DialogResult CreateContent(IWin32Window dialogOwner, ref string content)
        {
            using (Form dialog = new Form())
            {
                CNBlogs cnblogs = new CNBlogs(Settings.Default, content) { Dock = DockStyle.Fill };
                // Setting DialogResult on a form shown by ShowDialog closes it, so this callback
                // is how the control finishes the dialog.
                cnblogs.Closed = result => dialog.DialogResult = result;

                dialog.Text = "插入代码";
                dialog.ClientSize = cnblogs.Size;
                dialog.StartPosition = FormStartPosition.CenterParent;
                dialog.Controls.Add(cnblogs);

                DialogResult dialogResult = dialog.ShowDialog(dialogOwner);
                if (dialogResult == DialogResult.OK)
                {
                    // Any other result leaves content as it was passed in.
                    content = Settings.Default.PostBlogContent;
                }
                return dialogResult;
            }
        }
    }
}

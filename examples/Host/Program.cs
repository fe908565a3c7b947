/*
 * Plays Open Live Writer's part, and no more: creates the plug-in's content source, calls
 * CreateContent as the writer does when its menu item is chosen, and prints what it got back.
 */
using System;
using System.Windows.Forms;
using Memento.OLW;

namespace Host
{
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            string content = "";
            DialogResult result = new CNBlogsPlugin().CreateContent(null, ref content);
            Console.WriteLine(result);
            if (result == DialogResult.OK)
            {
                Console.WriteLine(content);
            }
        }
    }
}

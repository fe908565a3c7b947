/*
 * Shows grey placeholder text as a child label over the box's top-left corner, so Text never
 * includes it. Every text change or focus change decides again whether to show it: only when the
 * box is empty and unfocused.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Memento.OLW.Common
{
    /// <summary>
    /// 空且无焦点时以灰色显示水印文字的文本框；Text 仍是用户输入的内容
    /// </summary>
    public class WaterTextBox : TextBox
    {
        private readonly Label m_WaterLabel = new Label
        {
            AutoSize = true,
            ForeColor = SystemColors.GrayText,
            BackColor = SystemColors.Window,
            Location = new Point(1, 1)
        };

        public WaterTextBox()
        {
            this.Controls.Add(this.m_WaterLabel);
            // The label lies over the box and takes the clicks there, so this hands focus to the
            // box, which in turn hides the label.
            this.m_WaterLabel.Click += (sender, e) => this.Focus();
        }

        /// <summary>
        /// 水印文字
        /// </summary>
        public string WaterText
        {
            get { return this.m_WaterLabel.Text; }
            set { this.m_WaterLabel.Text = value; }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            this.UpdateWater();
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            this.UpdateWater();
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            this.UpdateWater();
        }

        private void UpdateWater()
        {
            // For example, an empty unfocused box shows the placeholder; one typed character, or
            // gaining focus, hides it.
            this.m_WaterLabel.Visible = this.Text.Length == 0 && !this.Focused;
        }
    }
}

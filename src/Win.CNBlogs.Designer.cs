namespace Memento.OLW
{
    partial class CNBlogs
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.txtTAB = new System.Windows.Forms.TextBox();
            this.chbTAB = new System.Windows.Forms.CheckBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.btnInsert = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.chbCollapse = new System.Windows.Forms.CheckBox();
            this.chbWordWrap = new System.Windows.Forms.CheckBox();
            this.chbShowLineNum = new System.Windows.Forms.CheckBox();
            this.cmbLanguage = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.txtCode = new System.Windows.Forms.RichTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.txtTitle = new Memento.OLW.Common.WaterTextBox();
            this.chbKeywordsLink = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtTAB
            // 
            this.txtTAB.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtTAB.Location = new System.Drawing.Point(462, 9);
            this.txtTAB.Name = "txtTAB";
            this.txtTAB.Size = new System.Drawing.Size(60, 21);
            this.txtTAB.TabIndex = 27;
            this.txtTAB.Tag = "制表符以指定空格数量替代";
            this.txtTAB.Text = "4";
            this.txtTAB.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtTAB.Visible = false;
            this.txtTAB.WordWrap = false;
            // 
            // chbTAB
            // 
            this.chbTAB.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.chbTAB.AutoSize = true;
            this.chbTAB.Checked = true;
            this.chbTAB.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbTAB.FlatAppearance.CheckedBackColor = System.Drawing.Color.Aqua;
            this.chbTAB.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.chbTAB.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chbTAB.Location = new System.Drawing.Point(378, 11);
            this.chbTAB.Name = "chbTAB";
            this.chbTAB.Size = new System.Drawing.Size(72, 16);
            this.chbTAB.TabIndex = 26;
            this.chbTAB.Tag = "HTML制表符默认占位为8个字符";
            this.chbTAB.Text = "TAB 缩进";
            this.chbTAB.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnCancel.AutoSize = true;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Location = new System.Drawing.Point(182, 411);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(20, 3, 3, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(55, 24);
            this.btnCancel.TabIndex = 25;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(6, 16);
            this.label1.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 12);
            this.label1.TabIndex = 15;
            this.label1.Text = "编程语言：";
            // 
            // btnInsert
            // 
            this.btnInsert.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnInsert.AutoSize = true;
            this.btnInsert.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnInsert.Location = new System.Drawing.Point(88, 411);
            this.btnInsert.Name = "btnInsert";
            this.btnInsert.Size = new System.Drawing.Size(65, 24);
            this.btnInsert.TabIndex = 23;
            this.btnInsert.Text = "插入代码";
            this.btnInsert.UseVisualStyleBackColor = true;
            this.btnInsert.Click += new System.EventHandler(this.btnInsert_Click);
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(32, 51);
            this.label2.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(44, 12);
            this.label2.TabIndex = 16;
            this.label2.Text = "选项：";
            // 
            // chbCollapse
            // 
            this.chbCollapse.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chbCollapse.AutoSize = true;
            this.chbCollapse.FlatAppearance.CheckedBackColor = System.Drawing.Color.Aqua;
            this.chbCollapse.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.chbCollapse.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chbCollapse.Location = new System.Drawing.Point(82, 46);
            this.chbCollapse.Name = "chbCollapse";
            this.chbCollapse.Size = new System.Drawing.Size(72, 16);
            this.chbCollapse.TabIndex = 17;
            this.chbCollapse.Text = "全部折叠";
            this.chbCollapse.UseVisualStyleBackColor = true;
            // 
            // chbWordWrap
            // 
            this.chbWordWrap.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chbWordWrap.AutoSize = true;
            this.chbWordWrap.FlatAppearance.CheckedBackColor = System.Drawing.Color.Aqua;
            this.chbWordWrap.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.chbWordWrap.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chbWordWrap.Location = new System.Drawing.Point(462, 46);
            this.chbWordWrap.Name = "chbWordWrap";
            this.chbWordWrap.Size = new System.Drawing.Size(72, 16);
            this.chbWordWrap.TabIndex = 22;
            this.chbWordWrap.Tag = "";
            this.chbWordWrap.Text = "行内代码";
            this.chbWordWrap.UseVisualStyleBackColor = true;
            this.chbWordWrap.CheckedChanged += new System.EventHandler(this.chbWordWrap_CheckedChanged);
            // 
            // chbShowLineNum
            // 
            this.chbShowLineNum.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.chbShowLineNum.AutoSize = true;
            this.chbShowLineNum.FlatAppearance.CheckedBackColor = System.Drawing.Color.Aqua;
            this.chbShowLineNum.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.chbShowLineNum.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chbShowLineNum.Location = new System.Drawing.Point(378, 46);
            this.chbShowLineNum.Name = "chbShowLineNum";
            this.chbShowLineNum.Size = new System.Drawing.Size(72, 16);
            this.chbShowLineNum.TabIndex = 21;
            this.chbShowLineNum.Text = "显示行号";
            this.chbShowLineNum.UseVisualStyleBackColor = true;
            // 
            // cmbLanguage
            // 
            this.cmbLanguage.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tableLayoutPanel.SetColumnSpan(this.cmbLanguage, 2);
            this.cmbLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLanguage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbLanguage.FormattingEnabled = true;
            this.cmbLanguage.Items.AddRange(new object[] {
            "ASPX",
            "C",
            "C#",
            "C++",
            "COBOL",
            "Cold Fusion",
            "CSS",
            "Eiffel",
            "Fortran",
            "Haskell",
            "Java",
            "JavaScript",
            "JScript",
            "Lua",
            "Matlab",
            "Mercury",
            "MSIL",
            "Pascal",
            "Perl",
            "PHP",
            "Python",
            "Ruby",
            "SQL",
            "Visual Basic",
            "Visual Basic Script",
            "XML"});
            this.cmbLanguage.Location = new System.Drawing.Point(82, 9);
            this.cmbLanguage.Name = "cmbLanguage";
            this.cmbLanguage.Size = new System.Drawing.Size(155, 20);
            this.cmbLanguage.TabIndex = 20;
            this.cmbLanguage.SelectedIndexChanged += new System.EventHandler(this.cmbLanguage_SelectedIndexChanged);
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 7;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 77F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 83F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 78F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 129F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.cmbLanguage, 1, 0);
            this.tableLayoutPanel.Controls.Add(this.label2, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.txtCode, 1, 2);
            this.tableLayoutPanel.Controls.Add(this.chbCollapse, 1, 1);
            this.tableLayoutPanel.Controls.Add(this.txtTAB, 5, 0);
            this.tableLayoutPanel.Controls.Add(this.chbTAB, 4, 0);
            this.tableLayoutPanel.Controls.Add(this.txtTitle, 3, 1);
            this.tableLayoutPanel.Controls.Add(this.chbShowLineNum, 4, 1);
            this.tableLayoutPanel.Controls.Add(this.chbWordWrap, 5, 1);
            this.tableLayoutPanel.Controls.Add(this.label3, 0, 2);
            this.tableLayoutPanel.Controls.Add(this.lblTitle, 2, 1);
            this.tableLayoutPanel.Controls.Add(this.btnCancel, 2, 3);
            this.tableLayoutPanel.Controls.Add(this.btnInsert, 1, 3);
            this.tableLayoutPanel.Controls.Add(this.chbKeywordsLink, 6, 1);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(5, 5);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.Padding = new System.Windows.Forms.Padding(2);
            this.tableLayoutPanel.RowCount = 4;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(662, 443);
            this.tableLayoutPanel.TabIndex = 28;
            // 
            // txtCode
            // 
            this.txtCode.AcceptsTab = true;
            this.tableLayoutPanel.SetColumnSpan(this.txtCode, 6);
            this.txtCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtCode.Location = new System.Drawing.Point(82, 75);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(575, 328);
            this.txtCode.TabIndex = 29;
            this.txtCode.Text = "";
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(32, 77);
            this.label3.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(44, 12);
            this.label3.TabIndex = 32;
            this.label3.Text = "代码：";
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(172, 48);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(65, 12);
            this.lblTitle.TabIndex = 33;
            this.lblTitle.Text = "折叠标题：";
            this.lblTitle.Visible = false;
            // 
            // txtTitle
            // 
            this.txtTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTitle.Location = new System.Drawing.Point(243, 44);
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new System.Drawing.Size(123, 21);
            this.txtTitle.TabIndex = 31;
            this.txtTitle.Text = "View Code";
            this.txtTitle.WaterText = "折叠标题";
            // 
            // chbKeywordsLink
            // 
            this.chbKeywordsLink.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chbKeywordsLink.AutoSize = true;
            this.chbKeywordsLink.Checked = true;
            this.chbKeywordsLink.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbKeywordsLink.Location = new System.Drawing.Point(552, 46);
            this.chbKeywordsLink.Name = "chbKeywordsLink";
            this.chbKeywordsLink.Size = new System.Drawing.Size(84, 16);
            this.chbKeywordsLink.TabIndex = 34;
            this.chbKeywordsLink.Text = "关键词链接";
            this.chbKeywordsLink.UseVisualStyleBackColor = true;
            this.chbKeywordsLink.Visible = false;
            // 
            // CNBlogs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "CNBlogs";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(672, 453);
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TextBox txtTAB;
        private System.Windows.Forms.CheckBox chbTAB;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnInsert;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox chbCollapse;
        private System.Windows.Forms.CheckBox chbWordWrap;
        private System.Windows.Forms.CheckBox chbShowLineNum;
        private System.Windows.Forms.ComboBox cmbLanguage;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.RichTextBox txtCode;
        private Memento.OLW.Common.WaterTextBox txtTitle;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.CheckBox chbKeywordsLink;
    }
}

namespace fest_result_output_settings
{
    partial class Form1
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.title = new System.Windows.Forms.TabPage();
            this.textBox_title = new System.Windows.Forms.TextBox();
            this.label_title = new System.Windows.Forms.Label();
            this.category = new System.Windows.Forms.TabPage();
            this.button_delete = new System.Windows.Forms.Button();
            this.button_add = new System.Windows.Forms.Button();
            this.dataGridView_category = new System.Windows.Forms.DataGridView();
            this.output = new System.Windows.Forms.TabPage();
            this.button_save = new System.Windows.Forms.Button();
            this.button_json = new System.Windows.Forms.Button();
            this.label_xml_path = new System.Windows.Forms.Label();
            this.textBox_xml_path = new System.Windows.Forms.TextBox();
            this.checkBox_only_overwrite = new System.Windows.Forms.CheckBox();
            this.button_xml = new System.Windows.Forms.Button();
            this.button_xml_default = new System.Windows.Forms.Button();
            this.button_back = new System.Windows.Forms.Button();
            this.button_next = new System.Windows.Forms.Button();
            this.label_page = new System.Windows.Forms.Label();
            this.label_status = new System.Windows.Forms.Label();
            this.tabControl1.SuspendLayout();
            this.title.SuspendLayout();
            this.category.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_category)).BeginInit();
            this.output.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.title);
            this.tabControl1.Controls.Add(this.category);
            this.tabControl1.Controls.Add(this.output);
            this.tabControl1.Location = new System.Drawing.Point(12, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(760, 370);
            this.tabControl1.TabIndex = 0;
            // 
            // title
            // 
            this.title.Controls.Add(this.textBox_title);
            this.title.Controls.Add(this.label_title);
            this.title.Location = new System.Drawing.Point(4, 22);
            this.title.Name = "title";
            this.title.Padding = new System.Windows.Forms.Padding(3);
            this.title.Size = new System.Drawing.Size(752, 344);
            this.title.TabIndex = 0;
            this.title.Text = "タイトル";
            this.title.UseVisualStyleBackColor = true;
            // 
            // textBox_title
            // 
            this.textBox_title.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_title.Location = new System.Drawing.Point(8, 32);
            this.textBox_title.Name = "textBox_title";
            this.textBox_title.Size = new System.Drawing.Size(736, 19);
            this.textBox_title.TabIndex = 1;
            // 
            // label_title
            // 
            this.label_title.AutoSize = true;
            this.label_title.Location = new System.Drawing.Point(8, 12);
            this.label_title.Name = "label_title";
            this.label_title.Size = new System.Drawing.Size(89, 12);
            this.label_title.TabIndex = 0;
            this.label_title.Text = "コンテンツタイトル";
            // 
            // category
            // 
            this.category.Controls.Add(this.button_delete);
            this.category.Controls.Add(this.button_add);
            this.category.Controls.Add(this.dataGridView_category);
            this.category.Location = new System.Drawing.Point(4, 22);
            this.category.Name = "category";
            this.category.Padding = new System.Windows.Forms.Padding(3);
            this.category.Size = new System.Drawing.Size(752, 344);
            this.category.TabIndex = 1;
            this.category.Text = "カテゴリ";
            this.category.UseVisualStyleBackColor = true;
            // 
            // button_delete
            // 
            this.button_delete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_delete.Location = new System.Drawing.Point(89, 313);
            this.button_delete.Name = "button_delete";
            this.button_delete.Size = new System.Drawing.Size(75, 23);
            this.button_delete.TabIndex = 2;
            this.button_delete.Text = "行削除";
            this.button_delete.UseVisualStyleBackColor = true;
            this.button_delete.Click += new System.EventHandler(this.button_delete_Click);
            // 
            // button_add
            // 
            this.button_add.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_add.Location = new System.Drawing.Point(8, 313);
            this.button_add.Name = "button_add";
            this.button_add.Size = new System.Drawing.Size(75, 23);
            this.button_add.TabIndex = 1;
            this.button_add.Text = "行追加";
            this.button_add.UseVisualStyleBackColor = true;
            this.button_add.Click += new System.EventHandler(this.button_add_Click);
            // 
            // dataGridView_category
            // 
            this.dataGridView_category.AllowUserToAddRows = false;
            this.dataGridView_category.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView_category.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_category.Location = new System.Drawing.Point(8, 8);
            this.dataGridView_category.Name = "dataGridView_category";
            this.dataGridView_category.RowTemplate.Height = 21;
            this.dataGridView_category.Size = new System.Drawing.Size(736, 299);
            this.dataGridView_category.TabIndex = 0;
            this.dataGridView_category.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridView_category_DataError);
            // 
            // output
            // 
            this.output.Controls.Add(this.button_xml_default);
            this.output.Controls.Add(this.button_xml);
            this.output.Controls.Add(this.checkBox_only_overwrite);
            this.output.Controls.Add(this.textBox_xml_path);
            this.output.Controls.Add(this.label_xml_path);
            this.output.Controls.Add(this.button_json);
            this.output.Controls.Add(this.button_save);
            this.output.Location = new System.Drawing.Point(4, 22);
            this.output.Name = "output";
            this.output.Padding = new System.Windows.Forms.Padding(3);
            this.output.Size = new System.Drawing.Size(752, 344);
            this.output.TabIndex = 2;
            this.output.Text = "出力";
            this.output.UseVisualStyleBackColor = true;
            // 
            // button_save
            // 
            this.button_save.Location = new System.Drawing.Point(8, 12);
            this.button_save.Name = "button_save";
            this.button_save.Size = new System.Drawing.Size(150, 23);
            this.button_save.TabIndex = 0;
            this.button_save.Text = "保存";
            this.button_save.UseVisualStyleBackColor = true;
            this.button_save.Click += new System.EventHandler(this.button_save_Click);
            // 
            // button_json
            // 
            this.button_json.Location = new System.Drawing.Point(8, 41);
            this.button_json.Name = "button_json";
            this.button_json.Size = new System.Drawing.Size(150, 23);
            this.button_json.TabIndex = 1;
            this.button_json.Text = "settings.json出力";
            this.button_json.UseVisualStyleBackColor = true;
            this.button_json.Click += new System.EventHandler(this.button_json_Click);
            // 
            // label_xml_path
            // 
            this.label_xml_path.AutoSize = true;
            this.label_xml_path.Location = new System.Drawing.Point(8, 80);
            this.label_xml_path.Name = "label_xml_path";
            this.label_xml_path.Size = new System.Drawing.Size(101, 12);
            this.label_xml_path.TabIndex = 2;
            this.label_xml_path.Text = "settings.xml出力先";
            // 
            // textBox_xml_path
            // 
            this.textBox_xml_path.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_xml_path.Location = new System.Drawing.Point(8, 96);
            this.textBox_xml_path.Name = "textBox_xml_path";
            this.textBox_xml_path.Size = new System.Drawing.Size(736, 19);
            this.textBox_xml_path.TabIndex = 3;
            // 
            // checkBox_only_overwrite
            // 
            this.checkBox_only_overwrite.AutoSize = true;
            this.checkBox_only_overwrite.Location = new System.Drawing.Point(8, 121);
            this.checkBox_only_overwrite.Name = "checkBox_only_overwrite";
            this.checkBox_only_overwrite.Size = new System.Drawing.Size(80, 16);
            this.checkBox_only_overwrite.TabIndex = 4;
            this.checkBox_only_overwrite.Text = "上書きのみ";
            this.checkBox_only_overwrite.UseVisualStyleBackColor = true;
            // 
            // button_xml
            // 
            this.button_xml.Location = new System.Drawing.Point(8, 143);
            this.button_xml.Name = "button_xml";
            this.button_xml.Size = new System.Drawing.Size(150, 23);
            this.button_xml.TabIndex = 5;
            this.button_xml.Text = "settings.xml出力";
            this.button_xml.UseVisualStyleBackColor = true;
            this.button_xml.Click += new System.EventHandler(this.button_xml_Click);
            // 
            // button_xml_default
            // 
            this.button_xml_default.Location = new System.Drawing.Point(164, 143);
            this.button_xml_default.Name = "button_xml_default";
            this.button_xml_default.Size = new System.Drawing.Size(150, 23);
            this.button_xml_default.TabIndex = 6;
            this.button_xml_default.Text = "初期settings.xml出力";
            this.button_xml_default.UseVisualStyleBackColor = true;
            this.button_xml_default.Click += new System.EventHandler(this.button_xml_default_Click);
            // 
            // button_back
            // 
            this.button_back.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_back.Location = new System.Drawing.Point(12, 388);
            this.button_back.Name = "button_back";
            this.button_back.Size = new System.Drawing.Size(75, 23);
            this.button_back.TabIndex = 1;
            this.button_back.Text = "戻る";
            this.button_back.UseVisualStyleBackColor = true;
            this.button_back.Click += new System.EventHandler(this.button_back_Click);
            // 
            // button_next
            // 
            this.button_next.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_next.Location = new System.Drawing.Point(697, 388);
            this.button_next.Name = "button_next";
            this.button_next.Size = new System.Drawing.Size(75, 23);
            this.button_next.TabIndex = 3;
            this.button_next.Text = "次へ";
            this.button_next.UseVisualStyleBackColor = true;
            this.button_next.Click += new System.EventHandler(this.button_next_Click);
            // 
            // label_page
            // 
            this.label_page.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label_page.Location = new System.Drawing.Point(93, 388);
            this.label_page.Name = "label_page";
            this.label_page.Size = new System.Drawing.Size(598, 23);
            this.label_page.TabIndex = 2;
            this.label_page.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_status
            // 
            this.label_status.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label_status.Location = new System.Drawing.Point(12, 420);
            this.label_status.Name = "label_status";
            this.label_status.Size = new System.Drawing.Size(760, 20);
            this.label_status.TabIndex = 4;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 449);
            this.Controls.Add(this.label_status);
            this.Controls.Add(this.label_page);
            this.Controls.Add(this.button_next);
            this.Controls.Add(this.button_back);
            this.Controls.Add(this.tabControl1);
            this.Name = "Form1";
            this.Text = "fest_result_output_settings";
            this.tabControl1.ResumeLayout(false);
            this.title.ResumeLayout(false);
            this.title.PerformLayout();
            this.category.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_category)).EndInit();
            this.output.ResumeLayout(false);
            this.output.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage title;
        private System.Windows.Forms.TextBox textBox_title;
        private System.Windows.Forms.Label label_title;
        private System.Windows.Forms.TabPage category;
        private System.Windows.Forms.DataGridView dataGridView_category;
        private System.Windows.Forms.Button button_add;
        private System.Windows.Forms.Button button_delete;
        private System.Windows.Forms.TabPage output;
        private System.Windows.Forms.Button button_save;
        private System.Windows.Forms.Button button_json;
        private System.Windows.Forms.Label label_xml_path;
        private System.Windows.Forms.TextBox textBox_xml_path;
        private System.Windows.Forms.CheckBox checkBox_only_overwrite;
        private System.Windows.Forms.Button button_xml;
        private System.Windows.Forms.Button button_xml_default;
        private System.Windows.Forms.Button button_back;
        private System.Windows.Forms.Button button_next;
        private System.Windows.Forms.Label label_page;
        private System.Windows.Forms.Label label_status;
    }
}

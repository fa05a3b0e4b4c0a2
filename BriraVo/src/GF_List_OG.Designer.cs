namespace BriraVo
{
    partial class GF_List_OG
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.bt_cancel = new System.Windows.Forms.Button();
            this.bt_next = new System.Windows.Forms.Button();
            this.bt_back = new System.Windows.Forms.Button();
            this.lb_title = new System.Windows.Forms.Label();
            this.lb_group = new System.Windows.Forms.Label();
            this.cb_group = new System.Windows.Forms.ComboBox();
            this.lb_options = new System.Windows.Forms.Label();
            this.nud_options = new System.Windows.Forms.NumericUpDown();
            this.bt_add_closed = new System.Windows.Forms.Button();
            this.bt_add_open = new System.Windows.Forms.Button();
            this.bt_remove = new System.Windows.Forms.Button();
            this.lv_list_preg = new System.Windows.Forms.ListView();
            ((System.ComponentModel.ISupportInitialize)(this.nud_options)).BeginInit();
            this.SuspendLayout();
            // 
            // bt_cancel
            // 
            this.bt_cancel.Location = new System.Drawing.Point(224, 486);
            this.bt_cancel.Name = "bt_cancel";
            this.bt_cancel.Size = new System.Drawing.Size(45, 45);
            this.bt_cancel.TabIndex = 8;
            this.bt_cancel.UseVisualStyleBackColor = true;
            this.bt_cancel.Click += new System.EventHandler(this.bt_cancel_Click);
            // 
            // bt_next
            // 
            this.bt_next.Location = new System.Drawing.Point(701, 486);
            this.bt_next.Name = "bt_next";
            this.bt_next.Size = new System.Drawing.Size(45, 45);
            this.bt_next.TabIndex = 1;
            this.bt_next.UseVisualStyleBackColor = true;
            this.bt_next.Click += new System.EventHandler(this.bt_next_Click);
            // 
            // bt_back
            // 
            this.bt_back.Location = new System.Drawing.Point(620, 486);
            this.bt_back.Name = "bt_back";
            this.bt_back.Size = new System.Drawing.Size(45, 45);
            this.bt_back.TabIndex = 9;
            this.bt_back.UseVisualStyleBackColor = true;
            this.bt_back.Click += new System.EventHandler(this.bt_back_Click);
            // 
            // lb_title
            // 
            this.lb_title.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F);
            this.lb_title.Location = new System.Drawing.Point(245, 50);
            this.lb_title.Name = "lb_title";
            this.lb_title.Size = new System.Drawing.Size(492, 23);
            this.lb_title.TabIndex = 0;
            this.lb_title.Text = "label1";
            // 
            // lb_group
            // 
            this.lb_group.Location = new System.Drawing.Point(245, 88);
            this.lb_group.Name = "lb_group";
            this.lb_group.Size = new System.Drawing.Size(80, 21);
            this.lb_group.TabIndex = 10;
            this.lb_group.Text = "label1";
            // 
            // cb_group
            // 
            this.cb_group.Location = new System.Drawing.Point(330, 85);
            this.cb_group.Name = "cb_group";
            this.cb_group.Size = new System.Drawing.Size(200, 21);
            this.cb_group.TabIndex = 2;
            // 
            // lb_options
            // 
            this.lb_options.Location = new System.Drawing.Point(545, 88);
            this.lb_options.Name = "lb_options";
            this.lb_options.Size = new System.Drawing.Size(80, 21);
            this.lb_options.TabIndex = 11;
            this.lb_options.Text = "label1";
            // 
            // nud_options
            // 
            this.nud_options.Location = new System.Drawing.Point(630, 85);
            this.nud_options.Maximum = new decimal(new int[] { 5, 0, 0, 0 });
            this.nud_options.Minimum = new decimal(new int[] { 2, 0, 0, 0 });
            this.nud_options.Name = "nud_options";
            this.nud_options.Size = new System.Drawing.Size(50, 20);
            this.nud_options.TabIndex = 3;
            this.nud_options.Value = new decimal(new int[] { 5, 0, 0, 0 });
            // 
            // bt_add_closed
            // 
            this.bt_add_closed.Location = new System.Drawing.Point(245, 118);
            this.bt_add_closed.Name = "bt_add_closed";
            this.bt_add_closed.Size = new System.Drawing.Size(180, 28);
            this.bt_add_closed.TabIndex = 4;
            this.bt_add_closed.UseVisualStyleBackColor = true;
            this.bt_add_closed.Click += new System.EventHandler(this.bt_add_closed_Click);
            // 
            // bt_add_open
            // 
            this.bt_add_open.Location = new System.Drawing.Point(431, 118);
            this.bt_add_open.Name = "bt_add_open";
            this.bt_add_open.Size = new System.Drawing.Size(180, 28);
            this.bt_add_open.TabIndex = 5;
            this.bt_add_open.UseVisualStyleBackColor = true;
            this.bt_add_open.Click += new System.EventHandler(this.bt_add_open_Click);
            // 
            // bt_remove
            // 
            this.bt_remove.Location = new System.Drawing.Point(617, 118);
            this.bt_remove.Name = "bt_remove";
            this.bt_remove.Size = new System.Drawing.Size(120, 28);
            this.bt_remove.TabIndex = 6;
            this.bt_remove.UseVisualStyleBackColor = true;
            this.bt_remove.Click += new System.EventHandler(this.bt_remove_Click);
            // 
            // lv_list_preg
            // 
            this.lv_list_preg.FullRowSelect = true;
            this.lv_list_preg.Location = new System.Drawing.Point(245, 156);
            this.lv_list_preg.Name = "lv_list_preg";
            this.lv_list_preg.Size = new System.Drawing.Size(492, 310);
            this.lv_list_preg.TabIndex = 7;
            this.lv_list_preg.View = System.Windows.Forms.View.Details;
            // 
            // GF_List_OG
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(779, 544);
            this.Controls.Add(this.lv_list_preg);
            this.Controls.Add(this.bt_remove);
            this.Controls.Add(this.bt_add_open);
            this.Controls.Add(this.bt_add_closed);
            this.Controls.Add(this.nud_options);
            this.Controls.Add(this.lb_options);
            this.Controls.Add(this.cb_group);
            this.Controls.Add(this.lb_group);
            this.Controls.Add(this.lb_title);
            this.Controls.Add(this.bt_back);
            this.Controls.Add(this.bt_next);
            this.Controls.Add(this.bt_cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GF_List_OG";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Form1";
            this.Load += new System.EventHandler(this.GF_List_OG_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.GF_List_OG_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.nud_options)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button bt_cancel;
        private System.Windows.Forms.Button bt_next;
        private System.Windows.Forms.Button bt_back;
        private System.Windows.Forms.Label lb_title;
        private System.Windows.Forms.Label lb_group;
        public System.Windows.Forms.ComboBox cb_group;
        private System.Windows.Forms.Label lb_options;
        public System.Windows.Forms.NumericUpDown nud_options;
        private System.Windows.Forms.Button bt_add_closed;
        private System.Windows.Forms.Button bt_add_open;
        private System.Windows.Forms.Button bt_remove;
        public System.Windows.Forms.ListView lv_list_preg;
    }
}

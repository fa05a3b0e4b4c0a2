namespace setup
{
    partial class Instalar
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Instalar));
            this.bt_next = new System.Windows.Forms.Button();
            this.bt_back = new System.Windows.Forms.Button();
            this.bt_cancel = new System.Windows.Forms.Button();
            this.lb_title = new System.Windows.Forms.Label();
            this.lb_sub = new System.Windows.Forms.Label();
            this.lb_max = new System.Windows.Forms.Label();
            this.lb_min = new System.Windows.Forms.Label();
            this.pb_bar = new System.Windows.Forms.ProgressBar();
            this.lb_step = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // bt_next
            // 
            this.bt_next.Enabled = false;
            this.bt_next.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_next.Location = new System.Drawing.Point(383, 444);
            this.bt_next.Name = "bt_next";
            this.bt_next.Size = new System.Drawing.Size(123, 50);
            this.bt_next.TabIndex = 0;
            this.bt_next.Text = "button1";
            this.bt_next.UseVisualStyleBackColor = true;
            this.bt_next.Click += new System.EventHandler(this.bt_next_Click);
            // 
            // bt_back
            // 
            this.bt_back.Enabled = false;
            this.bt_back.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_back.Location = new System.Drawing.Point(254, 444);
            this.bt_back.Name = "bt_back";
            this.bt_back.Size = new System.Drawing.Size(123, 50);
            this.bt_back.TabIndex = 1;
            this.bt_back.Text = "button1";
            this.bt_back.UseVisualStyleBackColor = true;
            this.bt_back.Click += new System.EventHandler(this.bt_back_Click);
            // 
            // bt_cancel
            // 
            this.bt_cancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_cancel.Location = new System.Drawing.Point(533, 444);
            this.bt_cancel.Name = "bt_cancel";
            this.bt_cancel.Size = new System.Drawing.Size(123, 50);
            this.bt_cancel.TabIndex = 2;
            this.bt_cancel.Text = "button1";
            this.bt_cancel.UseVisualStyleBackColor = true;
            this.bt_cancel.Click += new System.EventHandler(this.bt_cancel_Click);
            // 
            // lb_title
            // 
            this.lb_title.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(255)))));
            this.lb_title.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_title.Location = new System.Drawing.Point(29, 21);
            this.lb_title.Name = "lb_title";
            this.lb_title.Size = new System.Drawing.Size(609, 23);
            this.lb_title.TabIndex = 3;
            this.lb_title.Text = "label1";
            // 
            // lb_sub
            // 
            this.lb_sub.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(255)))));
            this.lb_sub.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_sub.Location = new System.Drawing.Point(47, 53);
            this.lb_sub.Name = "lb_sub";
            this.lb_sub.Size = new System.Drawing.Size(591, 23);
            this.lb_sub.TabIndex = 4;
            this.lb_sub.Text = "label1";
            // 
            // lb_max
            // 
            this.lb_max.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(229)))), ((int)(((byte)(228)))));
            this.lb_max.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_max.Location = new System.Drawing.Point(566, 242);
            this.lb_max.Name = "lb_max";
            this.lb_max.Size = new System.Drawing.Size(62, 31);
            this.lb_max.TabIndex = 7;
            this.lb_max.Text = "100%";
            // 
            // lb_min
            // 
            this.lb_min.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(229)))), ((int)(((byte)(228)))));
            this.lb_min.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_min.Location = new System.Drawing.Point(50, 242);
            this.lb_min.Name = "lb_min";
            this.lb_min.Size = new System.Drawing.Size(43, 23);
            this.lb_min.TabIndex = 6;
            this.lb_min.Text = "0%";
            // 
            // pb_bar
            // 
            this.pb_bar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(229)))), ((int)(((byte)(228)))));
            this.pb_bar.Location = new System.Drawing.Point(99, 242);
            this.pb_bar.Name = "pb_bar";
            this.pb_bar.Size = new System.Drawing.Size(461, 23);
            this.pb_bar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.pb_bar.TabIndex = 5;
            // 
            // lb_step
            // 
            this.lb_step.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(229)))), ((int)(((byte)(228)))));
            this.lb_step.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_step.Location = new System.Drawing.Point(96, 201);
            this.lb_step.Name = "lb_step";
            this.lb_step.Size = new System.Drawing.Size(464, 23);
            this.lb_step.TabIndex = 8;
            // 
            // Instalar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::setup.Properties.Resources.fondo_inst;
            this.ClientSize = new System.Drawing.Size(668, 506);
            this.Controls.Add(this.lb_step);
            this.Controls.Add(this.lb_max);
            this.Controls.Add(this.lb_min);
            this.Controls.Add(this.pb_bar);
            this.Controls.Add(this.lb_sub);
            this.Controls.Add(this.lb_title);
            this.Controls.Add(this.bt_cancel);
            this.Controls.Add(this.bt_back);
            this.Controls.Add(this.bt_next);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Instalar";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Intro";
            this.Load += new System.EventHandler(this.Instalar_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Instalar_FormClosing);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button bt_next;
        private System.Windows.Forms.Button bt_back;
        private System.Windows.Forms.Button bt_cancel;
        private System.Windows.Forms.Label lb_title;
        private System.Windows.Forms.Label lb_sub;
        private System.Windows.Forms.Label lb_max;
        private System.Windows.Forms.Label lb_min;
        public System.Windows.Forms.ProgressBar pb_bar;
        private System.Windows.Forms.Label lb_step;
    }
}

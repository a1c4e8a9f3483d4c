namespace melreVel
{
    partial class IPText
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

        private void InitializeComponent()
        {
            this.tlpFill = new System.Windows.Forms.TableLayoutPanel();
            this.dec1 = new System.Windows.Forms.TextBox();
            this.dot1 = new System.Windows.Forms.TextBox();
            this.dec2 = new System.Windows.Forms.TextBox();
            this.dot2 = new System.Windows.Forms.TextBox();
            this.dec3 = new System.Windows.Forms.TextBox();
            this.dot3 = new System.Windows.Forms.TextBox();
            this.dec4 = new System.Windows.Forms.TextBox();
            this.tlpFill.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpFill
            // 
            this.tlpFill.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tlpFill.ColumnCount = 7;
            this.tlpFill.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpFill.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tlpFill.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpFill.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tlpFill.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpFill.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tlpFill.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpFill.Controls.Add(this.dec1, 0, 0);
            this.tlpFill.Controls.Add(this.dot1, 1, 0);
            this.tlpFill.Controls.Add(this.dec2, 2, 0);
            this.tlpFill.Controls.Add(this.dot2, 3, 0);
            this.tlpFill.Controls.Add(this.dec3, 4, 0);
            this.tlpFill.Controls.Add(this.dot3, 5, 0);
            this.tlpFill.Controls.Add(this.dec4, 6, 0);
            this.tlpFill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpFill.Location = new System.Drawing.Point(0, 0);
            this.tlpFill.Margin = new System.Windows.Forms.Padding(0);
            this.tlpFill.Name = "tlpFill";
            this.tlpFill.RowCount = 1;
            this.tlpFill.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpFill.Size = new System.Drawing.Size(157, 15);
            this.tlpFill.TabIndex = 0;
            // 
            // dec1
            // 
            this.dec1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dec1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dec1.Location = new System.Drawing.Point(3, 3);
            this.dec1.MaxLength = 3;
            this.dec1.Name = "dec1";
            this.dec1.Size = new System.Drawing.Size(27, 12);
            this.dec1.TabIndex = 0;
            this.dec1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.dec1.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.dec_PreviewKeyDown);
            this.dec1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dec_KeyPress);
            // 
            // dot1
            // 
            this.dot1.BackColor = System.Drawing.SystemColors.Window;
            this.dot1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dot1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dot1.Location = new System.Drawing.Point(36, 3);
            this.dot1.Name = "dot1";
            this.dot1.ReadOnly = true;
            this.dot1.Size = new System.Drawing.Size(2, 12);
            this.dot1.TabIndex = 1;
            this.dot1.TabStop = false;
            this.dot1.Text = ".";
            this.dot1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.dot1.Enter += new System.EventHandler(this.dot_Enter);
            // 
            // dec2
            // 
            this.dec2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dec2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dec2.Location = new System.Drawing.Point(44, 3);
            this.dec2.MaxLength = 3;
            this.dec2.Name = "dec2";
            this.dec2.Size = new System.Drawing.Size(27, 12);
            this.dec2.TabIndex = 2;
            this.dec2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.dec2.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.dec_PreviewKeyDown);
            this.dec2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dec_KeyPress);
            // 
            // dot2
            // 
            this.dot2.BackColor = System.Drawing.SystemColors.Window;
            this.dot2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dot2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dot2.Location = new System.Drawing.Point(77, 3);
            this.dot2.Name = "dot2";
            this.dot2.ReadOnly = true;
            this.dot2.Size = new System.Drawing.Size(2, 12);
            this.dot2.TabIndex = 3;
            this.dot2.TabStop = false;
            this.dot2.Text = ".";
            this.dot2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.dot2.Enter += new System.EventHandler(this.dot_Enter);
            // 
            // dec3
            // 
            this.dec3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dec3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dec3.Location = new System.Drawing.Point(85, 3);
            this.dec3.MaxLength = 3;
            this.dec3.Name = "dec3";
            this.dec3.Size = new System.Drawing.Size(27, 12);
            this.dec3.TabIndex = 4;
            this.dec3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.dec3.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.dec_PreviewKeyDown);
            this.dec3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dec_KeyPress);
            // 
            // dot3
            // 
            this.dot3.BackColor = System.Drawing.SystemColors.Window;
            this.dot3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dot3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dot3.Location = new System.Drawing.Point(118, 3);
            this.dot3.Name = "dot3";
            this.dot3.ReadOnly = true;
            this.dot3.Size = new System.Drawing.Size(2, 12);
            this.dot3.TabIndex = 5;
            this.dot3.TabStop = false;
            this.dot3.Text = ".";
            this.dot3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.dot3.Enter += new System.EventHandler(this.dot_Enter);
            // 
            // dec4
            // 
            this.dec4.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dec4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dec4.Location = new System.Drawing.Point(126, 3);
            this.dec4.MaxLength = 3;
            this.dec4.Name = "dec4";
            this.dec4.Size = new System.Drawing.Size(28, 12);
            this.dec4.TabIndex = 6;
            this.dec4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.dec4.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.dec_PreviewKeyDown);
            this.dec4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dec_KeyPress);
            // 
            // IPText
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Controls.Add(this.tlpFill);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "IPText";
            this.Size = new System.Drawing.Size(157, 15);
            this.FontChanged += new System.EventHandler(this.IPText_FontChanged);
            this.SizeChanged += new System.EventHandler(this.IPText_SizeChanged);
            this.tlpFill.ResumeLayout(false);
            this.tlpFill.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TableLayoutPanel tlpFill;
        private System.Windows.Forms.TextBox dec1;
        private System.Windows.Forms.TextBox dec2;
        private System.Windows.Forms.TextBox dec3;
        private System.Windows.Forms.TextBox dec4;
        private System.Windows.Forms.TextBox dot2;
        private System.Windows.Forms.TextBox dot3;
        private System.Windows.Forms.TextBox dot1;
    }
}

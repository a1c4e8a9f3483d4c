namespace melreVel
{
    partial class MACText
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.tlp = new System.Windows.Forms.TableLayoutPanel();
            this.hex1 = new System.Windows.Forms.TextBox();
            this.hex2 = new System.Windows.Forms.TextBox();
            this.hex3 = new System.Windows.Forms.TextBox();
            this.hex4 = new System.Windows.Forms.TextBox();
            this.hex5 = new System.Windows.Forms.TextBox();
            this.hex6 = new System.Windows.Forms.TextBox();
            this.tlp.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlp
            // 
            this.tlp.ColumnCount = 7;
            this.tlp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tlp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tlp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tlp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tlp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tlp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tlp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlp.Controls.Add(this.hex1, 1, 0);
            this.tlp.Controls.Add(this.hex2, 2, 0);
            this.tlp.Controls.Add(this.hex3, 3, 0);
            this.tlp.Controls.Add(this.hex4, 4, 0);
            this.tlp.Controls.Add(this.hex5, 5, 0);
            this.tlp.Controls.Add(this.hex6, 6, 0);
            this.tlp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp.Location = new System.Drawing.Point(0, 0);
            this.tlp.Margin = new System.Windows.Forms.Padding(0);
            this.tlp.Name = "tlp";
            this.tlp.RowCount = 1;
            this.tlp.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp.Size = new System.Drawing.Size(148, 18);
            this.tlp.TabIndex = 0;
            // 
            // hex1
            // 
            this.hex1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.hex1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hex1.Location = new System.Drawing.Point(1, 1);
            this.hex1.Margin = new System.Windows.Forms.Padding(1);
            this.hex1.MaxLength = 2;
            this.hex1.Name = "hex1";
            this.hex1.Size = new System.Drawing.Size(22, 12);
            this.hex1.TabIndex = 0;
            this.hex1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.hex1.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.hex_PreviewKeyDown);
            this.hex1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.hex_KeyPress);
            // 
            // hex2
            // 
            this.hex2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.hex2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hex2.Location = new System.Drawing.Point(25, 1);
            this.hex2.Margin = new System.Windows.Forms.Padding(1);
            this.hex2.MaxLength = 2;
            this.hex2.Name = "hex2";
            this.hex2.Size = new System.Drawing.Size(22, 12);
            this.hex2.TabIndex = 1;
            this.hex2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.hex2.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.hex_PreviewKeyDown);
            this.hex2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.hex_KeyPress);
            // 
            // hex3
            // 
            this.hex3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.hex3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hex3.Location = new System.Drawing.Point(49, 1);
            this.hex3.Margin = new System.Windows.Forms.Padding(1);
            this.hex3.MaxLength = 2;
            this.hex3.Name = "hex3";
            this.hex3.Size = new System.Drawing.Size(22, 12);
            this.hex3.TabIndex = 2;
            this.hex3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.hex3.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.hex_PreviewKeyDown);
            this.hex3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.hex_KeyPress);
            // 
            // hex4
            // 
            this.hex4.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.hex4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hex4.Location = new System.Drawing.Point(73, 1);
            this.hex4.Margin = new System.Windows.Forms.Padding(1);
            this.hex4.MaxLength = 2;
            this.hex4.Name = "hex4";
            this.hex4.Size = new System.Drawing.Size(22, 12);
            this.hex4.TabIndex = 3;
            this.hex4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.hex4.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.hex_PreviewKeyDown);
            this.hex4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.hex_KeyPress);
            // 
            // hex5
            // 
            this.hex5.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.hex5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hex5.Location = new System.Drawing.Point(97, 1);
            this.hex5.Margin = new System.Windows.Forms.Padding(1);
            this.hex5.MaxLength = 2;
            this.hex5.Name = "hex5";
            this.hex5.Size = new System.Drawing.Size(22, 12);
            this.hex5.TabIndex = 4;
            this.hex5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.hex5.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.hex_PreviewKeyDown);
            this.hex5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.hex_KeyPress);
            // 
            // hex6
            // 
            this.hex6.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.hex6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hex6.Location = new System.Drawing.Point(121, 1);
            this.hex6.Margin = new System.Windows.Forms.Padding(1);
            this.hex6.MaxLength = 2;
            this.hex6.Name = "hex6";
            this.hex6.Size = new System.Drawing.Size(26, 12);
            this.hex6.TabIndex = 5;
            this.hex6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.hex6.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.hex_PreviewKeyDown);
            this.hex6.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.hex_KeyPress);
            // 
            // MACText
            // 
            this.BackColor = System.Drawing.SystemColors.Window;
            this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Controls.Add(this.tlp);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "MACText";
            this.Size = new System.Drawing.Size(148, 18);
            this.FontChanged += new System.EventHandler(this.MACText_FontChanged);
            this.SizeChanged += new System.EventHandler(this.MACText_SizeChanged);
            this.tlp.ResumeLayout(false);
            this.tlp.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlp;
        private System.Windows.Forms.TextBox hex1;
        private System.Windows.Forms.TextBox hex2;
        private System.Windows.Forms.TextBox hex3;
        private System.Windows.Forms.TextBox hex4;
        private System.Windows.Forms.TextBox hex5;
        private System.Windows.Forms.TextBox hex6;
    }
}

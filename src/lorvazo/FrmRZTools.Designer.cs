namespace lorvazo
{
    partial class FrmRZTools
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmRZTools));
            this.label1 = new System.Windows.Forms.Label();
            this.txt_qtid = new System.Windows.Forms.TextBox();
            this.btn_addqtid = new System.Windows.Forms.Button();
            this.dgv_qtid = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_qtid)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "认证QTID";
            // 
            // txt_qtid
            // 
            this.txt_qtid.Location = new System.Drawing.Point(75, 12);
            this.txt_qtid.Name = "txt_qtid";
            this.txt_qtid.Size = new System.Drawing.Size(108, 21);
            this.txt_qtid.TabIndex = 1;
            // 
            // btn_addqtid
            // 
            this.btn_addqtid.Location = new System.Drawing.Point(194, 9);
            this.btn_addqtid.Name = "btn_addqtid";
            this.btn_addqtid.Size = new System.Drawing.Size(50, 25);
            this.btn_addqtid.TabIndex = 2;
            this.btn_addqtid.Text = "添加";
            this.btn_addqtid.UseVisualStyleBackColor = true;
            this.btn_addqtid.Click += new System.EventHandler(this.btn_addqtid_Click);
            // 
            // dgv_qtid
            // 
            this.dgv_qtid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_qtid.Location = new System.Drawing.Point(12, 40);
            this.dgv_qtid.Name = "dgv_qtid";
            this.dgv_qtid.RowTemplate.Height = 23;
            this.dgv_qtid.Size = new System.Drawing.Size(696, 306);
            this.dgv_qtid.TabIndex = 3;
            // 
            // FrmRZTools
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(720, 358);
            this.Controls.Add(this.dgv_qtid);
            this.Controls.Add(this.btn_addqtid);
            this.Controls.Add(this.txt_qtid);
            this.Controls.Add(this.label1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmRZTools";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "会员-认证工具";
            this.Load += new System.EventHandler(this.FrmRZTools_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_qtid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txt_qtid;
        private System.Windows.Forms.Button btn_addqtid;
        private System.Windows.Forms.DataGridView dgv_qtid;
    }
}

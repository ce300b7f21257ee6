namespace lorvazo
{
    partial class FrmRZUser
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tp_list = new System.Windows.Forms.TabPage();
            this.dgv_rz = new System.Windows.Forms.DataGridView();
            this.btn_syy = new System.Windows.Forms.Button();
            this.lbl_page = new System.Windows.Forms.Label();
            this.btn_xyy = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_rz)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tp_list);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(780, 470);
            this.tabControl1.TabIndex = 0;
            // 
            // tp_list
            // 
            this.tp_list.Controls.Add(this.dgv_rz);
            this.tp_list.Controls.Add(this.btn_syy);
            this.tp_list.Controls.Add(this.lbl_page);
            this.tp_list.Controls.Add(this.btn_xyy);
            this.tp_list.Location = new System.Drawing.Point(4, 22);
            this.tp_list.Name = "tp_list";
            this.tp_list.Padding = new System.Windows.Forms.Padding(3);
            this.tp_list.Size = new System.Drawing.Size(772, 444);
            this.tp_list.TabIndex = 0;
            this.tp_list.Text = "认证列表";
            this.tp_list.UseVisualStyleBackColor = true;
            // 
            // dgv_rz
            // 
            this.dgv_rz.AllowUserToAddRows = false;
            this.dgv_rz.AllowUserToDeleteRows = false;
            this.dgv_rz.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_rz.Location = new System.Drawing.Point(3, 3);
            this.dgv_rz.Name = "dgv_rz";
            this.dgv_rz.ReadOnly = true;
            this.dgv_rz.RowTemplate.Height = 23;
            this.dgv_rz.Size = new System.Drawing.Size(766, 404);
            this.dgv_rz.TabIndex = 0;
            this.dgv_rz.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_rz_CellDoubleClick);
            // 
            // btn_syy
            // 
            this.btn_syy.Location = new System.Drawing.Point(500, 412);
            this.btn_syy.Name = "btn_syy";
            this.btn_syy.Size = new System.Drawing.Size(75, 25);
            this.btn_syy.TabIndex = 1;
            this.btn_syy.Text = "上一页";
            this.btn_syy.UseVisualStyleBackColor = true;
            this.btn_syy.Click += new System.EventHandler(this.btn_syy_Click);
            // 
            // lbl_page
            // 
            this.lbl_page.AutoSize = true;
            this.lbl_page.Location = new System.Drawing.Point(585, 418);
            this.lbl_page.Name = "lbl_page";
            this.lbl_page.Size = new System.Drawing.Size(40, 12);
            this.lbl_page.TabIndex = 2;
            this.lbl_page.Text = "1";
            // 
            // btn_xyy
            // 
            this.btn_xyy.Location = new System.Drawing.Point(640, 412);
            this.btn_xyy.Name = "btn_xyy";
            this.btn_xyy.Size = new System.Drawing.Size(75, 25);
            this.btn_xyy.TabIndex = 3;
            this.btn_xyy.Text = "下一页";
            this.btn_xyy.UseVisualStyleBackColor = true;
            this.btn_xyy.Click += new System.EventHandler(this.btn_xyy_Click);
            // 
            // FrmRZUser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(780, 470);
            this.Controls.Add(this.tabControl1);
            this.Load += new System.EventHandler(this.FrmRZUser_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_rz)).EndInit();
            this.Name = "FrmRZUser";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "认证";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tp_list;
        private System.Windows.Forms.DataGridView dgv_rz;
        private System.Windows.Forms.Button btn_syy;
        private System.Windows.Forms.Label lbl_page;
        private System.Windows.Forms.Button btn_xyy;
    }
}

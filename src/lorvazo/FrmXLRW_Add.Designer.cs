namespace lorvazo
{
    partial class FrmXLRW_Add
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
            this.label1 = new System.Windows.Forms.Label();
            this.txt_dian = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_money = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txt_dq = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txt_sx = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txt_xj_time = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txt_msg = new System.Windows.Forms.TextBox();
            this.btn_save = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "点数";
            // 
            // txt_dian
            // 
            this.txt_dian.Location = new System.Drawing.Point(85, 13);
            this.txt_dian.Name = "txt_dian";
            this.txt_dian.Size = new System.Drawing.Size(200, 21);
            this.txt_dian.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 47);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "价格";
            // 
            // txt_money
            // 
            this.txt_money.Location = new System.Drawing.Point(85, 43);
            this.txt_money.Name = "txt_money";
            this.txt_money.Size = new System.Drawing.Size(200, 21);
            this.txt_money.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(16, 77);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "地区";
            // 
            // txt_dq
            // 
            this.txt_dq.Location = new System.Drawing.Point(85, 73);
            this.txt_dq.Name = "txt_dq";
            this.txt_dq.Size = new System.Drawing.Size(200, 21);
            this.txt_dq.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(16, 107);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 6;
            this.label4.Text = "任务时限";
            // 
            // txt_sx
            // 
            this.txt_sx.Location = new System.Drawing.Point(85, 103);
            this.txt_sx.Name = "txt_sx";
            this.txt_sx.Size = new System.Drawing.Size(200, 21);
            this.txt_sx.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(16, 137);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 8;
            this.label5.Text = "下架时间";
            // 
            // txt_xj_time
            // 
            this.txt_xj_time.Location = new System.Drawing.Point(85, 133);
            this.txt_xj_time.Name = "txt_xj_time";
            this.txt_xj_time.Size = new System.Drawing.Size(200, 21);
            this.txt_xj_time.TabIndex = 9;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(16, 167);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 10;
            this.label6.Text = "备注要求";
            // 
            // txt_msg
            // 
            this.txt_msg.Location = new System.Drawing.Point(85, 163);
            this.txt_msg.Name = "txt_msg";
            this.txt_msg.Size = new System.Drawing.Size(400, 21);
            this.txt_msg.TabIndex = 11;
            // 
            // btn_save
            // 
            this.btn_save.Location = new System.Drawing.Point(410, 197);
            this.btn_save.Name = "btn_save";
            this.btn_save.Size = new System.Drawing.Size(75, 25);
            this.btn_save.TabIndex = 12;
            this.btn_save.Text = "发布";
            this.btn_save.UseVisualStyleBackColor = true;
            this.btn_save.Click += new System.EventHandler(this.btn_save_Click);
            // 
            // FrmXLRW_Add
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(510, 237);
            this.Controls.Add(this.btn_save);
            this.Controls.Add(this.txt_msg);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txt_xj_time);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txt_sx);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txt_dq);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txt_money);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txt_dian);
            this.Controls.Add(this.label1);
            this.Load += new System.EventHandler(this.FrmXLRW_Add_Load);
            this.Name = "FrmXLRW_Add";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "添加任务";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txt_dian;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txt_money;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txt_dq;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txt_sx;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txt_xj_time;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txt_msg;
        private System.Windows.Forms.Button btn_save;
    }
}

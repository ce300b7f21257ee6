using System;
namespace lorvazo
{
    partial class FrmUser
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        FrmUserPWD ob_FrmUserPWD = null;
        FrmMoney ob_FrmMoney = null;
        FrmReg ob_FrmReg = null;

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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmUser));
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btn_dr = new System.Windows.Forms.Button();
            this.btn_add = new System.Windows.Forms.Button();
            this.btn_money = new System.Windows.Forms.Button();
            this.btn_editpwd = new System.Windows.Forms.Button();
            this.btn_search = new System.Windows.Forms.Button();
            this.txt_key = new System.Windows.Forms.TextBox();
            this.tj_list = new System.Windows.Forms.ComboBox();
            this.re_users = new System.Windows.Forms.Button();
            this.jz_users = new System.Windows.Forms.Button();
            this.update_users = new System.Windows.Forms.Button();
            this.del_users = new System.Windows.Forms.Button();
            this.tscbPage = new System.Windows.Forms.ComboBox();
            this.dgv = new System.Windows.Forms.DataGridView();
            this.选择 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.tslPage = new System.Windows.Forms.Label();
            this.btn_syy = new System.Windows.Forms.Button();
            this.tslPageAll = new System.Windows.Forms.Label();
            this.btn_sy = new System.Windows.Forms.Button();
            this.tslRowsall = new System.Windows.Forms.Label();
            this.btn_xyy = new System.Windows.Forms.Button();
            this.btn_wy = new System.Windows.Forms.Button();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btn_dr);
            this.groupBox2.Controls.Add(this.btn_add);
            this.groupBox2.Controls.Add(this.btn_money);
            this.groupBox2.Controls.Add(this.btn_editpwd);
            this.groupBox2.Controls.Add(this.btn_search);
            this.groupBox2.Controls.Add(this.txt_key);
            this.groupBox2.Controls.Add(this.tj_list);
            this.groupBox2.Controls.Add(this.re_users);
            this.groupBox2.Controls.Add(this.jz_users);
            this.groupBox2.Controls.Add(this.update_users);
            this.groupBox2.Controls.Add(this.del_users);
            this.groupBox2.Controls.Add(this.tscbPage);
            this.groupBox2.Controls.Add(this.dgv);
            this.groupBox2.Controls.Add(this.tslPage);
            this.groupBox2.Controls.Add(this.btn_syy);
            this.groupBox2.Controls.Add(this.tslPageAll);
            this.groupBox2.Controls.Add(this.btn_sy);
            this.groupBox2.Controls.Add(this.tslRowsall);
            this.groupBox2.Controls.Add(this.btn_xyy);
            this.groupBox2.Controls.Add(this.btn_wy);
            this.groupBox2.Location = new System.Drawing.Point(14, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(736, 458);
            this.groupBox2.TabIndex = 8;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "用户列表";
            // 
            // btn_dr
            // 
            this.btn_dr.Enabled = false;
            this.btn_dr.Location = new System.Drawing.Point(11, 429);
            this.btn_dr.Name = "btn_dr";
            this.btn_dr.Size = new System.Drawing.Size(81, 23);
            this.btn_dr.TabIndex = 27;
            this.btn_dr.Text = "导入数据";
            this.btn_dr.UseVisualStyleBackColor = true;
            this.btn_dr.Visible = false;
            this.btn_dr.Click += new System.EventHandler(this.btn_dr_Click);
            // 
            // btn_add
            // 
            this.btn_add.Location = new System.Drawing.Point(384, 18);
            this.btn_add.Name = "btn_add";
            this.btn_add.Size = new System.Drawing.Size(45, 25);
            this.btn_add.TabIndex = 26;
            this.btn_add.Text = "添加";
            this.btn_add.UseVisualStyleBackColor = true;
            this.btn_add.Click += new System.EventHandler(this.btn_add_Click);
            // 
            // btn_money
            // 
            this.btn_money.Location = new System.Drawing.Point(669, 16);
            this.btn_money.Name = "btn_money";
            this.btn_money.Size = new System.Drawing.Size(60, 25);
            this.btn_money.TabIndex = 25;
            this.btn_money.Text = "社区币";
            this.btn_money.UseVisualStyleBackColor = true;
            this.btn_money.Click += new System.EventHandler(this.btn_money_Click);
            // 
            // btn_editpwd
            // 
            this.btn_editpwd.Location = new System.Drawing.Point(588, 16);
            this.btn_editpwd.Name = "btn_editpwd";
            this.btn_editpwd.Size = new System.Drawing.Size(75, 25);
            this.btn_editpwd.TabIndex = 24;
            this.btn_editpwd.Text = "修改密码";
            this.btn_editpwd.UseVisualStyleBackColor = true;
            this.btn_editpwd.Click += new System.EventHandler(this.btn_editpwd_Click);
            // 
            // btn_search
            // 
            this.btn_search.Location = new System.Drawing.Point(258, 17);
            this.btn_search.Name = "btn_search";
            this.btn_search.Size = new System.Drawing.Size(45, 25);
            this.btn_search.TabIndex = 23;
            this.btn_search.Text = "搜索";
            this.btn_search.UseVisualStyleBackColor = true;
            this.btn_search.Click += new System.EventHandler(this.btn_search_Click);
            // 
            // txt_key
            // 
            this.txt_key.Location = new System.Drawing.Point(166, 19);
            this.txt_key.Name = "txt_key";
            this.txt_key.Size = new System.Drawing.Size(80, 21);
            this.txt_key.TabIndex = 22;
            // 
            // tj_list
            // 
            this.tj_list.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tj_list.FormattingEnabled = true;
            this.tj_list.Items.AddRange(new object[] {
            "QT名字或QTID",
            "用户名",
            "电话",
            "状态0禁止1请假2正常"});
            this.tj_list.Location = new System.Drawing.Point(11, 21);
            this.tj_list.Name = "tj_list";
            this.tj_list.Size = new System.Drawing.Size(139, 20);
            this.tj_list.TabIndex = 21;
            // 
            // re_users
            // 
            this.re_users.Location = new System.Drawing.Point(333, 18);
            this.re_users.Name = "re_users";
            this.re_users.Size = new System.Drawing.Size(45, 25);
            this.re_users.TabIndex = 20;
            this.re_users.Text = "刷新";
            this.re_users.UseVisualStyleBackColor = true;
            this.re_users.Click += new System.EventHandler(this.re_users_Click);
            // 
            // jz_users
            // 
            this.jz_users.Location = new System.Drawing.Point(435, 17);
            this.jz_users.Name = "jz_users";
            this.jz_users.Size = new System.Drawing.Size(45, 25);
            this.jz_users.TabIndex = 19;
            this.jz_users.Text = "禁止";
            this.jz_users.UseVisualStyleBackColor = true;
            this.jz_users.Click += new System.EventHandler(this.jz_users_Click);
            // 
            // update_users
            // 
            this.update_users.Location = new System.Drawing.Point(486, 17);
            this.update_users.Name = "update_users";
            this.update_users.Size = new System.Drawing.Size(45, 25);
            this.update_users.TabIndex = 18;
            this.update_users.Text = "保存";
            this.update_users.UseVisualStyleBackColor = true;
            this.update_users.Click += new System.EventHandler(this.update_users_Click);
            // 
            // del_users
            // 
            this.del_users.Location = new System.Drawing.Point(537, 17);
            this.del_users.Name = "del_users";
            this.del_users.Size = new System.Drawing.Size(45, 25);
            this.del_users.TabIndex = 17;
            this.del_users.Text = "删除";
            this.del_users.UseVisualStyleBackColor = true;
            this.del_users.Click += new System.EventHandler(this.del_users_Click);
            // 
            // tscbPage
            // 
            this.tscbPage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tscbPage.FormattingEnabled = true;
            this.tscbPage.Location = new System.Drawing.Point(680, 431);
            this.tscbPage.Name = "tscbPage";
            this.tscbPage.Size = new System.Drawing.Size(51, 20);
            this.tscbPage.TabIndex = 16;
            this.tscbPage.SelectedIndexChanged += new System.EventHandler(this.tscbPage_SelectedIndexChanged);
            // 
            // dgv
            // 
            this.dgv.AllowUserToAddRows = false;
            this.dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.选择});
            this.dgv.Location = new System.Drawing.Point(8, 47);
            this.dgv.Name = "dgv";
            this.dgv.RowTemplate.Height = 23;
            this.dgv.Size = new System.Drawing.Size(722, 378);
            this.dgv.TabIndex = 0;
            this.dgv.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_CellMouseEnter);
            this.dgv.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_CellMouseLeave);
            // 
            // 选择
            // 
            this.选择.HeaderText = "选择";
            this.选择.Name = "选择";
            this.选择.Width = 40;
            // 
            // tslPage
            // 
            this.tslPage.AutoSize = true;
            this.tslPage.Location = new System.Drawing.Point(493, 435);
            this.tslPage.Name = "tslPage";
            this.tslPage.Size = new System.Drawing.Size(17, 12);
            this.tslPage.TabIndex = 15;
            this.tslPage.Text = "页";
            // 
            // btn_syy
            // 
            this.btn_syy.Location = new System.Drawing.Point(412, 429);
            this.btn_syy.Name = "btn_syy";
            this.btn_syy.Size = new System.Drawing.Size(75, 23);
            this.btn_syy.TabIndex = 10;
            this.btn_syy.Text = "上一页";
            this.btn_syy.UseVisualStyleBackColor = true;
            this.btn_syy.Click += new System.EventHandler(this.btn_syy_Click);
            // 
            // tslPageAll
            // 
            this.tslPageAll.AutoSize = true;
            this.tslPageAll.Location = new System.Drawing.Point(133, 435);
            this.tslPageAll.Name = "tslPageAll";
            this.tslPageAll.Size = new System.Drawing.Size(17, 12);
            this.tslPageAll.TabIndex = 14;
            this.tslPageAll.Text = "页";
            // 
            // btn_sy
            // 
            this.btn_sy.Location = new System.Drawing.Point(330, 430);
            this.btn_sy.Name = "btn_sy";
            this.btn_sy.Size = new System.Drawing.Size(75, 23);
            this.btn_sy.TabIndex = 9;
            this.btn_sy.Text = "首页";
            this.btn_sy.UseVisualStyleBackColor = true;
            this.btn_sy.Click += new System.EventHandler(this.btn_sy_Click);
            // 
            // tslRowsall
            // 
            this.tslRowsall.AutoSize = true;
            this.tslRowsall.Location = new System.Drawing.Point(99, 435);
            this.tslRowsall.Name = "tslRowsall";
            this.tslRowsall.Size = new System.Drawing.Size(17, 12);
            this.tslRowsall.TabIndex = 13;
            this.tslRowsall.Text = "人";
            // 
            // btn_xyy
            // 
            this.btn_xyy.Location = new System.Drawing.Point(516, 429);
            this.btn_xyy.Name = "btn_xyy";
            this.btn_xyy.Size = new System.Drawing.Size(75, 23);
            this.btn_xyy.TabIndex = 11;
            this.btn_xyy.Text = "下一页";
            this.btn_xyy.UseVisualStyleBackColor = true;
            this.btn_xyy.Click += new System.EventHandler(this.btn_xyy_Click);
            // 
            // btn_wy
            // 
            this.btn_wy.Location = new System.Drawing.Point(598, 429);
            this.btn_wy.Name = "btn_wy";
            this.btn_wy.Size = new System.Drawing.Size(75, 23);
            this.btn_wy.TabIndex = 12;
            this.btn_wy.Text = "尾页";
            this.btn_wy.UseVisualStyleBackColor = true;
            this.btn_wy.Click += new System.EventHandler(this.btn_wy_Click);
            // 
            // FrmUser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(764, 482);
            this.Controls.Add(this.groupBox2);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmUser";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "会员管理";
            this.Load += new System.EventHandler(this.FrmUser_Load);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btn_sy;
        private System.Windows.Forms.Button btn_syy;
        private System.Windows.Forms.Button btn_xyy;
        private System.Windows.Forms.Button btn_wy;
        private System.Windows.Forms.Label tslRowsall;
        private System.Windows.Forms.Label tslPageAll;
        private System.Windows.Forms.Label tslPage;
        private System.Windows.Forms.ComboBox tscbPage;
        private System.Windows.Forms.DataGridView dgv;
        private System.Windows.Forms.Button jz_users;
        private System.Windows.Forms.Button update_users;
        private System.Windows.Forms.Button del_users;
        private System.Windows.Forms.Button re_users;
        private System.Windows.Forms.ComboBox tj_list;
        private System.Windows.Forms.Button btn_search;
        private System.Windows.Forms.TextBox txt_key;
        private System.Windows.Forms.Button btn_editpwd;
        private System.Windows.Forms.Button btn_money;
        private System.Windows.Forms.Button btn_add;
        private System.Windows.Forms.Button btn_dr;
        private System.Windows.Forms.DataGridViewCheckBoxColumn 选择;


    }
}

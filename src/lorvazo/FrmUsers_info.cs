/*
 * Shows and edits one member's certification record inside a tab opened by FrmRZUser. On load,
 * data_load reads the record for CPublic.rzusers_qtid into M_users_info and fills the controls.
 * The approve, data-passed and not-passed buttons copy the controls back into that model through
 * copy_form_to_model, each with its own step, and save it with B_users_info.Update. The recycle
 * button deletes the record and resets the login for that QTID. It then closes the tab and reloads
 * FrmRZUser's first page, using the list and tab control given to the constructor.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Drawing;
using System.Text.RegularExpressions;//正则
using System.Security.Cryptography;//加密
using Microsoft.Win32;

namespace lorvazo
{
    public class FrmUsers_info : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private TextBox zz_zfb;
        private Label label2;
        private TextBox jsr;
        private TextBox qtid;
        private Label label3;
        private TextBox realname;
        private Label label4;
        private TextBox qq;
        private Label label5;
        private TextBox phone;
        private Label label6;
        private TextBox wangwang;
        private Label label7;
        private TextBox zfb;
        private Label label8;
        private TextBox dpwz;
        private Label label9;
        private TextBox realdz;
        private Label label10;
        private Button hk_img;
        private Button sfz_z_img;
        private Button sfz_f_img;
        private Button mjzx_img;
        private Button cft_img;
        private TextBox qt_mp;
        private Button tgrz;
        private RichTextBox jg_msg;
        private Label label11;
        private Button nopass;
        private Label label12;
        private TextBox lm;
        private TextBox sheng;
        private Label label13;
        private TextBox nc;
        private Label label14;
        private ComboBox dongzuo;
        private TextBox dongzuo_time;
        private Button btn_zltg;
        private Label label15;
        private Label label16;
        private Label label17;
        private TextBox dq;
        private Label label18;
        private TextBox zz_money;
        private Label label19;
        private TextBox zz_bzsm;
        private Button btn_scfksm;
        private Button btn_hs;
        private FrmPic ob_FrmPic;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The step list items must match, character for character, the step text that data_load
        /// compares against and that the handlers save.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmUsers_info));
            this.label1 = new Label();
            this.zz_zfb = new TextBox();
            this.label2 = new Label();
            this.jsr = new TextBox();
            this.qtid = new TextBox();
            this.label3 = new Label();
            this.realname = new TextBox();
            this.label4 = new Label();
            this.qq = new TextBox();
            this.label5 = new Label();
            this.phone = new TextBox();
            this.label6 = new Label();
            this.wangwang = new TextBox();
            this.label7 = new Label();
            this.zfb = new TextBox();
            this.label8 = new Label();
            this.dpwz = new TextBox();
            this.label9 = new Label();
            this.realdz = new TextBox();
            this.label10 = new Label();
            this.hk_img = new Button();
            this.sfz_z_img = new Button();
            this.sfz_f_img = new Button();
            this.mjzx_img = new Button();
            this.cft_img = new Button();
            this.qt_mp = new TextBox();
            this.tgrz = new Button();
            this.jg_msg = new RichTextBox();
            this.label11 = new Label();
            this.nopass = new Button();
            this.label12 = new Label();
            this.lm = new TextBox();
            this.sheng = new TextBox();
            this.label13 = new Label();
            this.nc = new TextBox();
            this.label14 = new Label();
            this.dongzuo = new ComboBox();
            this.dongzuo_time = new TextBox();
            this.btn_zltg = new Button();
            this.label15 = new Label();
            this.label16 = new Label();
            this.label17 = new Label();
            this.dq = new TextBox();
            this.label18 = new Label();
            this.zz_money = new TextBox();
            this.label19 = new Label();
            this.zz_bzsm = new TextBox();
            this.btn_scfksm = new Button();
            this.btn_hs = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 37);
            this.label1.Name = "label1";
            this.label1.Size = new Size(101, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "转账的支付宝姓名";
            // 
            // zz_zfb
            // 
            this.zz_zfb.Location = new Point(118, 34);
            this.zz_zfb.Name = "zz_zfb";
            this.zz_zfb.Size = new Size(53, 21);
            this.zz_zfb.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(177, 37);
            this.label2.Name = "label2";
            this.label2.Size = new Size(41, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "介绍人";
            // 
            // jsr
            // 
            this.jsr.Location = new Point(224, 32);
            this.jsr.Name = "jsr";
            this.jsr.Size = new Size(49, 21);
            this.jsr.TabIndex = 3;
            // 
            // qtid
            // 
            this.qtid.Location = new Point(118, 62);
            this.qtid.Name = "qtid";
            this.qtid.Size = new Size(53, 21);
            this.qtid.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(58, 65);
            this.label3.Name = "label3";
            this.label3.Size = new Size(53, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "认证编号";
            // 
            // realname
            // 
            this.realname.Location = new Point(118, 89);
            this.realname.Name = "realname";
            this.realname.Size = new Size(53, 21);
            this.realname.TabIndex = 7;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(58, 92);
            this.label4.Name = "label4";
            this.label4.Size = new Size(53, 12);
            this.label4.TabIndex = 6;
            this.label4.Text = "真实姓名";
            // 
            // qq
            // 
            this.qq.Location = new Point(118, 116);
            this.qq.Name = "qq";
            this.qq.Size = new Size(155, 21);
            this.qq.TabIndex = 9;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(70, 119);
            this.label5.Name = "label5";
            this.label5.Size = new Size(41, 12);
            this.label5.TabIndex = 8;
            this.label5.Text = "QQ号码";
            // 
            // phone
            // 
            this.phone.Location = new Point(316, 116);
            this.phone.Name = "phone";
            this.phone.Size = new Size(155, 21);
            this.phone.TabIndex = 11;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(281, 120);
            this.label6.Name = "label6";
            this.label6.Size = new Size(29, 12);
            this.label6.TabIndex = 10;
            this.label6.Text = "手机";
            // 
            // wangwang
            // 
            this.wangwang.Location = new Point(316, 147);
            this.wangwang.Name = "wangwang";
            this.wangwang.Size = new Size(155, 21);
            this.wangwang.TabIndex = 13;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(279, 152);
            this.label7.Name = "label7";
            this.label7.Size = new Size(29, 12);
            this.label7.TabIndex = 12;
            this.label7.Text = "旺旺";
            // 
            // zfb
            // 
            this.zfb.Location = new Point(118, 147);
            this.zfb.Name = "zfb";
            this.zfb.Size = new Size(155, 21);
            this.zfb.TabIndex = 15;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new Point(72, 152);
            this.label8.Name = "label8";
            this.label8.Size = new Size(41, 12);
            this.label8.TabIndex = 14;
            this.label8.Text = "支付宝";
            // 
            // dpwz
            // 
            this.dpwz.Location = new Point(118, 176);
            this.dpwz.Name = "dpwz";
            this.dpwz.Size = new Size(299, 21);
            this.dpwz.TabIndex = 17;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new Point(58, 179);
            this.label9.Name = "label9";
            this.label9.Size = new Size(53, 12);
            this.label9.TabIndex = 16;
            this.label9.Text = "店铺网址";
            // 
            // realdz
            // 
            this.realdz.Location = new Point(118, 203);
            this.realdz.Name = "realdz";
            this.realdz.Size = new Size(299, 21);
            this.realdz.TabIndex = 19;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new Point(58, 206);
            this.label10.Name = "label10";
            this.label10.Size = new Size(53, 12);
            this.label10.TabIndex = 18;
            this.label10.Text = "真实地址";
            // 
            // hk_img
            // 
            this.hk_img.Location = new Point(535, 28);
            this.hk_img.Name = "hk_img";
            this.hk_img.Size = new Size(75, 23);
            this.hk_img.TabIndex = 20;
            this.hk_img.Text = "汇款截图";
            this.hk_img.UseVisualStyleBackColor = true;
            this.hk_img.Click += new EventHandler(this.hk_img_Click);
            // 
            // sfz_z_img
            // 
            this.sfz_z_img.Location = new Point(178, 87);
            this.sfz_z_img.Name = "sfz_z_img";
            this.sfz_z_img.Size = new Size(75, 23);
            this.sfz_z_img.TabIndex = 21;
            this.sfz_z_img.Text = "身份证正";
            this.sfz_z_img.UseVisualStyleBackColor = true;
            this.sfz_z_img.Click += new EventHandler(this.sfz_z_img_Click);
            // 
            // sfz_f_img
            // 
            this.sfz_f_img.Location = new Point(259, 87);
            this.sfz_f_img.Name = "sfz_f_img";
            this.sfz_f_img.Size = new Size(75, 23);
            this.sfz_f_img.TabIndex = 22;
            this.sfz_f_img.Text = "身份证反";
            this.sfz_f_img.UseVisualStyleBackColor = true;
            this.sfz_f_img.Click += new EventHandler(this.sfz_f_img_Click);
            // 
            // mjzx_img
            // 
            this.mjzx_img.Location = new Point(477, 145);
            this.mjzx_img.Name = "mjzx_img";
            this.mjzx_img.Size = new Size(93, 23);
            this.mjzx_img.TabIndex = 23;
            this.mjzx_img.Text = "卖家中心截图";
            this.mjzx_img.UseVisualStyleBackColor = true;
            this.mjzx_img.Click += new EventHandler(this.mjzx_img_Click);
            // 
            // cft_img
            // 
            this.cft_img.Location = new Point(340, 87);
            this.cft_img.Name = "cft_img";
            this.cft_img.Size = new Size(75, 23);
            this.cft_img.TabIndex = 24;
            this.cft_img.Text = "财付通截图";
            this.cft_img.UseVisualStyleBackColor = true;
            this.cft_img.Click += new EventHandler(this.cft_img_Click);
            // 
            // qt_mp
            // 
            this.qt_mp.Location = new Point(314, 59);
            this.qt_mp.Name = "qt_mp";
            this.qt_mp.Size = new Size(203, 21);
            this.qt_mp.TabIndex = 25;
            // 
            // tgrz
            // 
            this.tgrz.Location = new Point(572, 300);
            this.tgrz.Name = "tgrz";
            this.tgrz.Size = new Size(91, 23);
            this.tgrz.TabIndex = 26;
            this.tgrz.Text = "QT设置通过";
            this.tgrz.UseVisualStyleBackColor = true;
            this.tgrz.Click += new EventHandler(this.tgrz_Click);
            // 
            // jg_msg
            // 
            this.jg_msg.Location = new Point(118, 230);
            this.jg_msg.Name = "jg_msg";
            this.jg_msg.Size = new Size(448, 93);
            this.jg_msg.TabIndex = 27;
            this.jg_msg.Text = "";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new Point(47, 233);
            this.label11.Name = "label11";
            this.label11.Size = new Size(65, 12);
            this.label11.TabIndex = 28;
            this.label11.Text = "未通过原因";
            // 
            // nopass
            // 
            this.nopass.Location = new Point(572, 227);
            this.nopass.Name = "nopass";
            this.nopass.Size = new Size(75, 23);
            this.nopass.TabIndex = 29;
            this.nopass.Text = "未通过";
            this.nopass.UseVisualStyleBackColor = true;
            this.nopass.Click += new EventHandler(this.nopass_Click);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new Point(424, 180);
            this.label12.Name = "label12";
            this.label12.Size = new Size(29, 12);
            this.label12.TabIndex = 30;
            this.label12.Text = "类目";
            // 
            // lm
            // 
            this.lm.Location = new Point(457, 176);
            this.lm.Name = "lm";
            this.lm.Size = new Size(35, 21);
            this.lm.TabIndex = 31;
            // 
            // sheng
            // 
            this.sheng.Location = new Point(533, 176);
            this.sheng.Name = "sheng";
            this.sheng.Size = new Size(37, 21);
            this.sheng.TabIndex = 33;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new Point(500, 179);
            this.label13.Name = "label13";
            this.label13.Size = new Size(29, 12);
            this.label13.TabIndex = 32;
            this.label13.Text = "省份";
            // 
            // nc
            // 
            this.nc.Location = new Point(224, 59);
            this.nc.Name = "nc";
            this.nc.Size = new Size(49, 21);
            this.nc.TabIndex = 35;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new Point(58, 9);
            this.label14.Name = "label14";
            this.label14.Size = new Size(53, 12);
            this.label14.TabIndex = 36;
            this.label14.Text = "认证步骤";
            // 
            // dongzuo
            // 
            this.dongzuo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.dongzuo.FormattingEnabled = true;
            this.dongzuo.Items.AddRange(new object[] {
            "2、用户注册成功",
            "3、会费汇款",
            "4、填写认证资料",
            "5、等待审核和修改QT名片",
            "6、QT名片和隐私设置",
            "7、新手须知"});
            this.dongzuo.Location = new Point(118, 5);
            this.dongzuo.Name = "dongzuo";
            this.dongzuo.Size = new Size(216, 20);
            this.dongzuo.TabIndex = 37;
            // 
            // dongzuo_time
            // 
            this.dongzuo_time.Location = new Point(341, 3);
            this.dongzuo_time.Name = "dongzuo_time";
            this.dongzuo_time.Size = new Size(154, 21);
            this.dongzuo_time.TabIndex = 38;
            // 
            // btn_zltg
            // 
            this.btn_zltg.Location = new Point(572, 265);
            this.btn_zltg.Name = "btn_zltg";
            this.btn_zltg.Size = new Size(91, 23);
            this.btn_zltg.TabIndex = 39;
            this.btn_zltg.Text = "资料审核通过";
            this.btn_zltg.UseVisualStyleBackColor = true;
            this.btn_zltg.Click += new EventHandler(this.btn_zltg_Click);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new Point(177, 65);
            this.label15.Name = "label15";
            this.label15.Size = new Size(41, 12);
            this.label15.TabIndex = 40;
            this.label15.Text = "QT昵称";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new Point(279, 65);
            this.label16.Name = "label16";
            this.label16.Size = new Size(29, 12);
            this.label16.TabIndex = 41;
            this.label16.Text = "名片";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new Point(576, 179);
            this.label17.Name = "label17";
            this.label17.Size = new Size(29, 12);
            this.label17.TabIndex = 42;
            this.label17.Text = "城市";
            // 
            // dq
            // 
            this.dq.Location = new Point(610, 176);
            this.dq.Name = "dq";
            this.dq.Size = new Size(37, 21);
            this.dq.TabIndex = 43;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new Point(466, 35);
            this.label18.Name = "label18";
            this.label18.Size = new Size(29, 12);
            this.label18.TabIndex = 44;
            this.label18.Text = "金额";
            // 
            // zz_money
            // 
            this.zz_money.Location = new Point(495, 29);
            this.zz_money.Name = "zz_money";
            this.zz_money.Size = new Size(34, 21);
            this.zz_money.TabIndex = 45;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new Point(279, 36);
            this.label19.Name = "label19";
            this.label19.Size = new Size(29, 12);
            this.label19.TabIndex = 46;
            this.label19.Text = "说明";
            // 
            // zz_bzsm
            // 
            this.zz_bzsm.Location = new Point(314, 30);
            this.zz_bzsm.Name = "zz_bzsm";
            this.zz_bzsm.Size = new Size(103, 21);
            this.zz_bzsm.TabIndex = 47;
            // 
            // btn_scfksm
            // 
            this.btn_scfksm.Location = new Point(423, 30);
            this.btn_scfksm.Name = "btn_scfksm";
            this.btn_scfksm.Size = new Size(39, 22);
            this.btn_scfksm.TabIndex = 48;
            this.btn_scfksm.Text = "生成";
            this.btn_scfksm.UseVisualStyleBackColor = true;
            this.btn_scfksm.Click += new EventHandler(this.btn_scfksm_Click);
            // 
            // btn_hs
            // 
            this.btn_hs.Location = new Point(502, 2);
            this.btn_hs.Name = "btn_hs";
            this.btn_hs.Size = new Size(75, 23);
            this.btn_hs.TabIndex = 49;
            this.btn_hs.Text = "回收QTID";
            this.btn_hs.UseVisualStyleBackColor = true;
            this.btn_hs.Click += new EventHandler(this.btn_hs_Click);
            // 
            // FrmUsers_info
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(762, 415);
            this.Controls.Add(this.btn_hs);
            this.Controls.Add(this.btn_scfksm);
            this.Controls.Add(this.zz_bzsm);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.zz_money);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.dq);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.btn_zltg);
            this.Controls.Add(this.dongzuo_time);
            this.Controls.Add(this.dongzuo);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.nc);
            this.Controls.Add(this.sheng);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.lm);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.nopass);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.jg_msg);
            this.Controls.Add(this.tgrz);
            this.Controls.Add(this.qt_mp);
            this.Controls.Add(this.cft_img);
            this.Controls.Add(this.mjzx_img);
            this.Controls.Add(this.sfz_f_img);
            this.Controls.Add(this.sfz_z_img);
            this.Controls.Add(this.hk_img);
            this.Controls.Add(this.realdz);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.dpwz);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.zfb);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.wangwang);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.phone);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.qq);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.realname);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.qtid);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.jsr);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.zz_zfb);
            this.Controls.Add(this.label1);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmUsers_info";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "会员信息";
            this.Load += new EventHandler(this.FrmUsers_info_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Both are kept for btn_hs. It removes the tab control's selected page and reloads the
        /// list's first page.
        /// </summary>
        private TabControl tab;
        FrmRZUser fmrzusers;

        /// <summary>
        /// data_load replaces this with the stored record. Every save writes the controls into it,
        /// so its id and any field the form does not show come from that load.
        /// </summary>
        Membership.Model.users_info M_users_info = new Membership.Model.users_info();
        JTS.BLL.users_info B_users_info = new JTS.BLL.users_info();

        public FrmUsers_info(FrmRZUser f ,TabControl t)
        {
            InitializeComponent();

            tab = t;
            fmrzusers = f;
        }
        private void FrmUsers_info_Load(object sender, EventArgs e)
        {
            data_load();
        }

        #region 数据绑定
     
         /// <summary>
         /// 数据绑定
         /// </summary>
        private void data_load()
        {
            try
            {
                // The record is chosen by CPublic.rzusers_qtid as it stands at call time, which is
                // the QTID last double-clicked in FrmRZUser.
                M_users_info = B_users_info.GetModel(CPublic.rzusers_qtid, "qtid");
                // Each item is tried in turn. For example, a stored step "4、填写认证资料" stops the loop
                // at index 2, while a step text that matches no item ends with nothing selected.
                for (int i = 0; i < dongzuo.Items.Count; i++) //认证步骤
                {
                    dongzuo.SelectedIndex = i;
                    if (dongzuo.Text == M_users_info.dongzuo)
                    {
                        break;
                    }
                    dongzuo.SelectedIndex = -1;
                }

                // This shows the time in the current culture's format. copy_form_to_model parses
                // it back, so any edit must stay a readable date.
                dongzuo_time.Text = M_users_info.dongzuo_time.ToString();
                zz_zfb.Text = M_users_info.zz_zfb;

                // An amount other than 0 is shown and disables recycling. With 0 the box is empty,
                // which copy_form_to_model saves back as 0.
                if (M_users_info.zz_money != 0 || M_users_info.zz_money == null)
                {
                    zz_money.Text = M_users_info.zz_money.ToString();
                    btn_hs.Enabled = false;
                }
                else
                {
                        zz_money.Text = "";
                }
                zz_bzsm.Text = M_users_info.zz_bzsm;  
                jsr.Text = M_users_info.jsr;  
                // The QTID box is filled from the shared QTID and saved back from the box.
                qtid.Text = CPublic.rzusers_qtid;
                realname.Text = M_users_info.realname;
                qq.Text = M_users_info.qq;
                phone.Text = M_users_info.phone;
                wangwang.Text = M_users_info.wangwang;
                zfb.Text = M_users_info.zfb;
                dpwz.Text = M_users_info.dpwz;
                realdz.Text = M_users_info.dz;

                lm.Text = M_users_info.lm;
                sheng.Text = M_users_info.sheng;
                nc.Text = M_users_info.qtname;

                dq.Text = M_users_info.dq;
                // For QTID 1001, QT name abc, category x, province p and city c, this shows "1001
                // → 【abc】x【pc】".
                qt_mp.Text = CPublic.rzusers_qtid + " → 【" + M_users_info.qtname + "】" + M_users_info.lm + "【" + M_users_info.sheng + M_users_info.dq + "】";
               
                //汇款截图
                if (M_users_info.hk_img == "")
                {
                    // Each picture button is enabled only when its stored file name is not empty,
                    // because its click appends that name to a folder address.
                    hk_img.Enabled = false;
                }
                else
                {
                    hk_img.Enabled = true;
                }
                //身份证正面照片
                if (M_users_info.sfz_z_img == "")
                {
                    sfz_z_img.Enabled = false;
                }
                else
                {
                    sfz_z_img.Enabled = true;
                }
               //身份证反面照片
                if (M_users_info.sfz_f_img == "")
                {
                    sfz_f_img.Enabled = false;
                }
                else
                {
                    sfz_f_img.Enabled = true;
                }
                //卖家中心截图
                if (M_users_info.mjzx_img == "")
                {
                    mjzx_img.Enabled = false;
                }
                else
                {
                    mjzx_img.Enabled = true;
                }
                //财付通截图
                if (M_users_info.cft_img == "")
                {
                    cft_img.Enabled = false;
                }
                else
                {
                    cft_img.Enabled = true;
                }

            }
            catch (Exception ex)
            {
                // Controls filled before the failure keep their new values.
                MessageBox.Show("网络超时！请重试" + ex.Message);
            }

        }

        /// <summary>
        /// 把界面上的资料写回M_users_info，认证步骤为step
        /// </summary>
        private void copy_form_to_model(string step)
        {
            // Fields are assigned in order. If the amount or time conversion throws, the fields
            // set before it are already changed in the model, and the callers' catch then skips
            // Update.
            M_users_info.zz_zfb = zz_zfb.Text;
            if (zz_money.Text == "")
            {
                M_users_info.zz_money = 0;
            }
            else
            {
                // The text must be a whole number: "50" becomes 50, while "50.5" or letters throw.
                M_users_info.zz_money = Convert.ToInt32(zz_money.Text);
            }
            M_users_info.zz_bzsm = zz_bzsm.Text;
            M_users_info.jsr = jsr.Text;
            M_users_info.qtid = qtid.Text;
            M_users_info.realname = realname.Text;
            M_users_info.qq = qq.Text;
            M_users_info.phone = phone.Text;
            M_users_info.wangwang = wangwang.Text;
            M_users_info.zfb = zfb.Text;
            M_users_info.dpwz = dpwz.Text;
            M_users_info.dz = realdz.Text;

            M_users_info.lm = lm.Text;
            M_users_info.sheng = sheng.Text;
            M_users_info.dq = dq.Text;
            M_users_info.qtname = nc.Text;

            // The step comes from the caller, not from the step box.
            M_users_info.dongzuo = step;

            // An empty or unreadable time throws, so a save needs a valid date in the box.
            M_users_info.dongzuo_time = Convert.ToDateTime(dongzuo_time.Text);
        }
        #endregion

        #region 显示图片
        // One viewer is open at a time: an open one is closed, so that the clicked picture shows.
        private void show_pic(string url)
        {
            if (ob_FrmPic != null && !this.ob_FrmPic.IsDisposed)
            {
                ob_FrmPic.Close();
            }
            ob_FrmPic = new FrmPic(url);
            ob_FrmPic.Show();
        }
        //身份证正面照片
        private void sfz_z_img_Click(object sender, EventArgs e)
        {
            show_pic("http://www.pichost.example/up_img/sfz_img/" + M_users_info.sfz_z_img);
        }
        //身份证反面照片
        private void sfz_f_img_Click(object sender, EventArgs e)
        {
            show_pic("http://www.pichost.example/up_img/sfz_img/" + M_users_info.sfz_f_img);
        }
        //卖家中心截图
        private void mjzx_img_Click(object sender, EventArgs e)
        {
            show_pic("http://www.pichost.example/up_img/mjzx_img/" + M_users_info.mjzx_img);
        }
        //汇款截图
        private void hk_img_Click(object sender, EventArgs e)
        {
            show_pic("http://www.pichost.example/up_img/hk_img/" + M_users_info.hk_img);
        }

        //财付通截图
        private void cft_img_Click(object sender, EventArgs e)
        {
            show_pic("http://www.pichost.example/up_img/cft_img/" + M_users_info.cft_img);
        }
        #endregion

        #region 收款审核通过

     

        /// <summary>
        /// 认证通过
        /// </summary>
        private void tgrz_Click(object sender, EventArgs e)
        {
            try
            {
                // Sets the final step. The form is not reloaded afterwards, so the step box still
                // shows the old step.
                copy_form_to_model("7、新手须知");
                // The result of Update is not checked. Any call that does not throw is reported as
                // success.
                B_users_info.Update(M_users_info);
                MessageBox.Show("通过认证成功!");
            }
            catch (System.Exception)
            {
                MessageBox.Show("通过时更新数据失败！");
            }
        }
    

        #endregion

        #region 未通过备注
         
        /// <summary>
        /// 未通过
        /// </summary>
        private void nopass_Click(object sender, EventArgs e)
        {
            if (jg_msg.Text == "")
            {
                MessageBox.Show("未通过原因必须填写！");
                return;
            }
            try
            {
                // Keeps the step shown in the box. If none is selected, its text is empty and that
                // is what gets saved.
                copy_form_to_model(dongzuo.Text);
                // The reason is written into the model only on this path, after the other fields.
                M_users_info.jg_msg = jg_msg.Text;
                B_users_info.Update(M_users_info);
                MessageBox.Show("设置成功!");
                // Reloading reads the record again from the database, so the controls show what
                // was stored.
                data_load();
            }
            catch (System.Exception)
            {
                MessageBox.Show("通过时更新数据失败！");
            }
        }
        #endregion

        #region QT资料
       
        private void btn_zltg_Click(object sender, EventArgs e)
        {
            try
            {
                // Moves the member to step 6 without reloading the form.
                copy_form_to_model("6、QT名片和隐私设置");
                B_users_info.Update(M_users_info);
                MessageBox.Show("资料审核成功!");
            }
            catch (System.Exception)
            {
                MessageBox.Show("通过时更新数据失败！");
            }
        }
        #endregion

        #region 收款凭证说明
      
        /// <summary>
        /// 生成收款说明
        /// </summary>
         private void btn_scfksm_Click(object sender, EventArgs e)
        {
            // Built from the values loaded into the model, not from the boxes. QTID 1001 and
            // introducer abc give "1001优优abc".
            zz_bzsm.Text = M_users_info.qtid+"优优"+M_users_info.jsr;
         }

        private void btn_hs_Click(object sender, EventArgs e)
        {
            // Only Yes goes on; No leaves everything as it was.
            DialogResult dr = MessageBox.Show(this, "確定要回收QTID吗？", "操作通知", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dr == DialogResult.Yes)
            {
                // Deletes by the id read in data_load, before the login row is rewritten.
                this.B_users_info.Delete(this.M_users_info.id);
                // The password is random, as the QTID is public.
                string zh = "update users set useremail=@qtid,username=@qtid,userpassword=@userpassword where qtid=@qtid";
                // User name and e-mail both become the QTID. A GUID in "N" format gives a 32-digit
                // hexadecimal password.
                SqlParameter[] parameters = { new SqlParameter("@qtid", M_users_info.qtid), new SqlParameter("@userpassword", Guid.NewGuid().ToString("N")) };
                LTP.SQLServerDAL.DbHelperSQL.ExecuteSql(zh, parameters);
                // Under Mono the focus must leave the tab before it is removed.
                this.tab.Focus();
                // The selected page is this form's own tab, since its button was just clicked.
                this.tab.TabPages.Remove(tab.SelectedTab);
                // Reloads the list from page 1 so that the deleted record is gone from it.
                fmrzusers.rz_users_data(1);
                MessageBox.Show("回收成功");
            }
        }

        #endregion

    }

}

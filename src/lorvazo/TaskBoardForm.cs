/*
 * Shows two grids of sales tasks on fixed tabs, one with open tasks from everyone and one with the
 * current user's own tasks, and adds closable tabs that each hold an embedded task form. The
 * constructor gives Do to a waiting.ProcessOperator, which fills both grids and reports any
 * exception through the completion handler. The Load handler switches the tab strip to owner
 * drawing, so every tab gets a small drawn close box, and a left click inside the selected tab's
 * box removes that tab. Manual refresh reloads the open-task grid at once, while the timer counts
 * 60 ticks and then reloads it.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace lorvazo
{
    /// <summary>
    /// 销量任务
    /// </summary>
    public class TaskBoardForm : Form
    {                      
        /// <summary>
        /// Side length in pixels of the square close box drawn on each tab, also used as the tab's
        /// extra horizontal padding.
        /// </summary>
        const int CLOSE_SIZE = 10;
        //---------------定义窗体默认值-----------------
        public TaskBoardForm()
        {
            InitializeComponent();
            // Mono rebinds a grid when its handle is created, which drops the hidden 账号 column:
            // create both handles before the grids are loaded.
            _ = dgv_xlrw.Handle;
            _ = dgv_myxlrw.Handle;
            // The operator is set up completely, with message, work delegate and completion
            // handler, before Start is called.
            waiting.ProcessOperator po = new waiting.ProcessOperator();

            po.MessageInfo = "正在执行中。。。。。。";
            po.BackgroundWork = Do;//执行的事情
            po.BackgroundWorkerCompleted += new EventHandler<waiting.BackgroundWorkerEventArgs>(process_BackgroundWorkerCompleted);
            po.Start();
        }
        #region 方法
        /// <summary>
        /// DrawItem is raised only in an owner-draw mode, so DrawMode must be set before the
        /// handlers matter; the padding of CLOSE_SIZE widens each tab to leave room for the box.
        /// </summary>
        private void TaskBoardForm_Load(object sender, EventArgs e)
        {
         
            //美化tabControl的关闭
            tabControl1.DrawMode = TabDrawMode.OwnerDrawFixed;
            tabControl1.Padding = new Point(CLOSE_SIZE,0);
            tabControl1.DrawItem += new DrawItemEventHandler(this.MainTabControl_DrawItem);
            tabControl1.MouseDown += new MouseEventHandler(this.MainTabControl_MouseDown);
       

          
        }
        //后台任务完成
        void process_BackgroundWorkerCompleted(object sender, waiting.BackgroundWorkerEventArgs e)
        {
            // Only a failure is acted on: the message is shown and nothing else happens, and on
            // success the grids are already bound by Do.
            if (e.BackGroundException != null)
            {
                MessageBox.Show("异常:" + e.BackGroundException.Message);
                return;
            }
        }
       
        //初始化执行程序
        private void Do()
        {
            // The open-task grid is loaded before the user's own grid, and each load catches and
            // reports its own errors, so a failure in the first does not stop the second. Both
            // set the grids, so they run on the thread that made them.
            dgv_xlrw.Invoke(new Action(dgv_xlrw_load));
            dgv_myxlrw.Invoke(new Action(dgv_myxlrw_load));
        }

        //加载销量任务
        private void dgv_xlrw_load()
        {
            string where = "";

            //要查询的列表
            string field = "";
            field = " id as 单号,";
            field += "dan_qtinfo as 发布者,";
            field += "dan_dian as 点数,";
            field += "dan_money as 价格,";
            field += "dan_dq as 地区,";
            field += "dan_sj_time as 发布时间,";
            field += "dan_sx as 任务时限,";
            field += "dan_msg as 备注要求,";
            field += "dan_username as 账号";
            where = @" dan_status=1 and dan_xj_time>'" + System.DateTime.Now + "' and dan_sj_time<'" + System.DateTime.Now + "'" + cx_str;
            //很据状态排序
            string orderby = "";
            // Higher dan_jb comes first, then the newest dan_sj_time; the T. prefix must match the
            // alias in the query that GetListByPage builds.
            orderby = " T.dan_jb desc,T.dan_sj_time desc";

            // The filter keeps rows with dan_status 1 whose dan_sj_time is already past and whose
            // dan_xj_time is still ahead of now, followed by cx_str.
            try
            {
                //查询界面加载数据
             
                JTS.DataAccess.TransactionAccess data = new JTS.DataAccess.TransactionAccess();
                // Only the first table of the returned DataSet is bound, and rebinding replaces
                // the whole previous contents of the grid.
                dgv_xlrw.DataSource = data.GetListByPage(field, where, orderby, 1, 120).Tables[0];
               
              
                this.dgv_xlrw.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;//自动调整列宽度
                this.dgv_xlrw.RowHeadersVisible = false;//隐藏首排空列header
                // The designer-added info button column sits at index 0 and bound columns follow
                // it, so index 9 is the last field, 账号.
                dgv_xlrw.Columns[9].Visible = false;//隐藏
                for (int i = 0; i < dgv_xlrw.Rows.Count; i++)
                {
                    
                    // Each row's hidden 账号 value is compared with the logged-in user's name to
                    // pick out the user's own tasks.
                    if (dgv_xlrw.Rows[i].Cells[9].Value.ToString() ==CPublic.M_users.userName)
                    {
                        dgv_xlrw.Rows[i].Cells[0].Value = "";
                    }
                }      
            }
            catch (Exception sqlerr)
            {
                MessageBox.Show("访问超时，请稍后再试！" + sqlerr.Message);
            }
        }
        //加载我的销量任务
        private void dgv_myxlrw_load()
        {
            string where = "";

            //要查询的列表
            string field = "";
            field = " id as 单号,";
            field += "dan_qtinfo as 发布者,";
            field += "dan_dian as 点数,";
            field += "dan_money as 价格,";
            field += "dan_dq as 地区,";
            field += "dan_sj_time as 发布时间,";
            field += "dan_sx as 任务时限,";
            field += "dan_msg as 备注要求,";
            field += "dan_username as 账号";
            where = @" dan_username='" + (CPublic.M_users.userName ?? "").Replace("'", "''") + "'" + cx_str;
            //很据状态排序
            string orderby = "";
            // The user name has null replaced by empty and each single quote doubled before being
            // placed in the filter; for example, O'Neil becomes O''Neil. Rows sort by dan_status
            // descending, then newest first.
            orderby = " T.dan_status desc,T.dan_sj_time desc";

            try
            {
                //查询界面加载数据
                JTS.DataAccess.TransactionAccess data = new JTS.DataAccess.TransactionAccess();
                dgv_myxlrw.DataSource = data.GetListByPage(field, where, orderby, 1, 120).Tables[0];

                this.dgv_myxlrw.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;//自动调整列宽度
                this.dgv_myxlrw.RowHeadersVisible = false;//隐藏首排空列header
                dgv_myxlrw.Columns[8].Visible = false;//隐藏
            }
            catch (Exception sqlerr)
            {
                MessageBox.Show("访问超时，请稍后再试！" + sqlerr.Message);
            }
        }
      
     


        //以下为tabcontrol的关闭程序
        private void MainTabControl_DrawItem(Object sender, System.Windows.Forms.DrawItemEventArgs e)
        {
            // Any exception while drawing is swallowed, so a tab that fails simply appears partly
            // drawn.
            try
            {
                Rectangle _TabRect = tabControl1.GetTabRect(e.Index);

                e.Graphics.DrawString(tabControl1.TabPages[e.Index].Text, this.Font, SystemBrushes.ControlText, _TabRect.X + 2, _TabRect.Y + 2);

                using (Pen _LinePen = new Pen(Color.White))
                {
                    // The box's left edge is 13 px from the tab's right edge and 2 px down. For a
                    // tab at X=100 with width 80, the 10×10 box spans X 167 to 177, leaving 3 px
                    // of margin on the right.
                    _TabRect.Offset(_TabRect.Width - 13, 2);
                    _TabRect.Width = CLOSE_SIZE;
                    _TabRect.Height = CLOSE_SIZE;
                    e.Graphics.DrawRectangle(_LinePen, _TabRect);
                }
                using (Brush _XBrush = new SolidBrush(Color.White))
                {
                    e.Graphics.FillRectangle(_XBrush, _TabRect);
                }

                //Draw an X
                using (Pen _BlackPen = new Pen(Color.Black))
                {
                    // Both diagonals are inset 3 px from the box corners, so in a 10 px box each
                    // line runs from +3 to +7.
                    Point _Point1 = new Point(_TabRect.X + 3, _TabRect.Y + 3);
                    Point _Point2 = new Point(_TabRect.X + _TabRect.Width - 3, _TabRect.Y + _TabRect.Height - 3);
                    e.Graphics.DrawLine(_BlackPen, _Point1, _Point2);

                    Point _Point3 = new Point(_TabRect.X + 3, _TabRect.Y + _TabRect.Height - 3);
                    Point _Point4 = new Point(_TabRect.X + _TabRect.Width - 3, _TabRect.Y + 3);
                    e.Graphics.DrawLine(_BlackPen, _Point3, _Point4);
                }
            }
            catch (Exception)
            { }
        }
        private void MainTabControl_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Only the selected tab's box is tested, using the same offset and size as the
                // drawing code so the clickable area matches the drawn box.
                Rectangle _TabRect = tabControl1.GetTabRect(tabControl1.SelectedIndex);

                _TabRect.Offset(_TabRect.Width - 13, 2);
                _TabRect.Width = CLOSE_SIZE;
                _TabRect.Height = CLOSE_SIZE;

                //See if the button is clicked
                bool _TabClick = (e.X > _TabRect.X && e.X < _TabRect.Right && e.Y > _TabRect.Y && e.Y < _TabRect.Bottom);
                // Strict comparisons leave the box border outside the hit area; the two fixed tabs
                // are protected by their text, so they can never be closed this way.
                if (_TabClick && tabControl1.SelectedTab.Text != "任务大厅" && tabControl1.SelectedTab.Text != "我的任务")
                {
                    TabPage closedPage = tabControl1.SelectedTab;
                    this.tabControl1.TabPages.Remove(closedPage);
                    closedPage.Dispose();
                }
            }
        }
        #endregion

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns the timer, so disposing it here also stops and releases tm_xkrw.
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
        /// 
        private System.ComponentModel.IContainer components;
        private TabControl tabControl1;
        private TabPage tp_xlrwdt;
        private TabPage tp_myxlrw;
        private DataGridView dgv_xlrw;
        
        private Button btn_add;
        private Button btn_sx;
        /// <summary>
        /// Each tick counts one second of the 60-tick auto-refresh countdown.
        /// </summary>
        private Timer tm_xkrw;
        private Button btn_zdsx;
        private DataGridViewButtonColumn info;
        private DataGridView dgv_myxlrw;
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TaskBoardForm));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tp_xlrwdt = new System.Windows.Forms.TabPage();
            this.btn_zdsx = new System.Windows.Forms.Button();
            this.btn_sx = new System.Windows.Forms.Button();
            this.btn_add = new System.Windows.Forms.Button();
            this.dgv_xlrw = new System.Windows.Forms.DataGridView();
            this.info = new System.Windows.Forms.DataGridViewButtonColumn();
            this.tp_myxlrw = new System.Windows.Forms.TabPage();
            this.dgv_myxlrw = new System.Windows.Forms.DataGridView();
            this.tm_xkrw = new System.Windows.Forms.Timer(this.components);
            this.tabControl1.SuspendLayout();
            this.tp_xlrwdt.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_xlrw)).BeginInit();
            this.tp_myxlrw.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_myxlrw)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tp_xlrwdt);
            this.tabControl1.Controls.Add(this.tp_myxlrw);
            this.tabControl1.Location = new System.Drawing.Point(-2, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(826, 487);
            this.tabControl1.TabIndex = 2;
            // 
            // tp_xlrwdt
            // 
            this.tp_xlrwdt.Controls.Add(this.btn_zdsx);
            this.tp_xlrwdt.Controls.Add(this.btn_sx);
            this.tp_xlrwdt.Controls.Add(this.btn_add);
            this.tp_xlrwdt.Controls.Add(this.dgv_xlrw);
            this.tp_xlrwdt.Location = new System.Drawing.Point(4, 22);
            this.tp_xlrwdt.Name = "tp_xlrwdt";
            this.tp_xlrwdt.Padding = new System.Windows.Forms.Padding(3);
            this.tp_xlrwdt.Size = new System.Drawing.Size(818, 461);
            this.tp_xlrwdt.TabIndex = 0;
            this.tp_xlrwdt.Text = "任务大厅";
            this.tp_xlrwdt.UseVisualStyleBackColor = true;
            // 
            // btn_zdsx
            // 
            this.btn_zdsx.Location = new System.Drawing.Point(573, 7);
            this.btn_zdsx.Name = "btn_zdsx";
            this.btn_zdsx.Size = new System.Drawing.Size(89, 24);
            this.btn_zdsx.TabIndex = 3;
            this.btn_zdsx.Text = "自动刷新";
            this.btn_zdsx.UseVisualStyleBackColor = true;
            this.btn_zdsx.Click += new System.EventHandler(this.btn_zdsx_Click);
            // 
            // btn_sx
            // 
            this.btn_sx.Location = new System.Drawing.Point(667, 7);
            this.btn_sx.Name = "btn_sx";
            this.btn_sx.Size = new System.Drawing.Size(71, 24);
            this.btn_sx.TabIndex = 2;
            this.btn_sx.Text = "手动刷新";
            this.btn_sx.UseVisualStyleBackColor = true;
            this.btn_sx.Click += new System.EventHandler(this.btn_sx_Click);
            // 
            // btn_add
            // 
            this.btn_add.Location = new System.Drawing.Point(743, 7);
            this.btn_add.Name = "btn_add";
            this.btn_add.Size = new System.Drawing.Size(71, 24);
            this.btn_add.TabIndex = 1;
            this.btn_add.Text = "发布任务";
            this.btn_add.UseVisualStyleBackColor = true;
            this.btn_add.Click += new System.EventHandler(this.btn_add_Click);
            // 
            // dgv_xlrw
            // 
            this.dgv_xlrw.AllowUserToAddRows = false;
            this.dgv_xlrw.AllowUserToDeleteRows = false;
            this.dgv_xlrw.AllowUserToOrderColumns = true;
            this.dgv_xlrw.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_xlrw.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.info});
            this.dgv_xlrw.Location = new System.Drawing.Point(0, 37);
            this.dgv_xlrw.MinimumSize = new System.Drawing.Size(60, 0);
            this.dgv_xlrw.Name = "dgv_xlrw";
            this.dgv_xlrw.ReadOnly = true;
            this.dgv_xlrw.RowTemplate.Height = 23;
            this.dgv_xlrw.Size = new System.Drawing.Size(818, 428);
            this.dgv_xlrw.TabIndex = 0;
            this.dgv_xlrw.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_xlrw_CellClick);
            // 
            // info
            // 
            this.info.FillWeight = 70F;
            this.info.HeaderText = "接任务";
            this.info.Name = "info";
            this.info.ReadOnly = true;
            this.info.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.info.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.info.Text = "接任务";
            this.info.UseColumnTextForButtonValue = true;
            this.info.Width = 70;
            // 
            // tp_myxlrw
            // 
            this.tp_myxlrw.Controls.Add(this.dgv_myxlrw);
            this.tp_myxlrw.Location = new System.Drawing.Point(4, 22);
            this.tp_myxlrw.Name = "tp_myxlrw";
            this.tp_myxlrw.Padding = new System.Windows.Forms.Padding(3);
            this.tp_myxlrw.Size = new System.Drawing.Size(818, 461);
            this.tp_myxlrw.TabIndex = 1;
            this.tp_myxlrw.Text = "我的任务";
            this.tp_myxlrw.UseVisualStyleBackColor = true;
            // 
            // dgv_myxlrw
            // 
            this.dgv_myxlrw.AllowUserToAddRows = false;
            this.dgv_myxlrw.AllowUserToDeleteRows = false;
            this.dgv_myxlrw.AllowUserToOrderColumns = true;
            this.dgv_myxlrw.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_myxlrw.Location = new System.Drawing.Point(3, 38);
            this.dgv_myxlrw.Name = "dgv_myxlrw";
            this.dgv_myxlrw.ReadOnly = true;
            this.dgv_myxlrw.RowTemplate.Height = 23;
            this.dgv_myxlrw.Size = new System.Drawing.Size(814, 423);
            this.dgv_myxlrw.TabIndex = 0;
            // 
            // tm_xkrw
            // 
            this.tm_xkrw.Interval = 1000;
            this.tm_xkrw.Tick += new System.EventHandler(tm_xkrw_Tick);
            // 
            // TaskBoardForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(824, 487);
            this.Controls.Add(this.tabControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TaskBoardForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "销量任务";
            this.Load += new System.EventHandler(this.TaskBoardForm_Load);
            this.tabControl1.ResumeLayout(false);
            this.tp_xlrwdt.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_xlrw)).EndInit();
            this.tp_myxlrw.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_myxlrw)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Extra condition text added unchanged to the end of both WHERE clauses; while it stays
        /// empty, both filters are used as written.
        /// </summary>
        private string cx_str = "";
        private void dgv_xlrw_CellClick(object sender, DataGridViewCellEventArgs e)
        {

            // The action is chosen by the clicked column's Name, and the row comes from
            // CurrentCell rather than from e.RowIndex.
            string columnName = dgv_xlrw.Columns[e.ColumnIndex].Name;
            switch (columnName)
            {
                case "info":
                    open_info("任务",Convert.ToInt32(dgv_xlrw.Rows[dgv_xlrw.CurrentCell.RowIndex].Cells["单号"].Value.ToString()));
                    break;
               
                
            }
        }
        //打开任务标签页
        public void open_info(string t_name,int id)
        {

            // A child form can join a TabPage only as a non-top-level control, so TopLevel is
            // cleared and the form is docked to fill the page.
            FrmXLRW_Add frm = new FrmXLRW_Add(tabControl1,id);//2,3窗体
            frm.TopLevel = false;
            frm.FormBorderStyle = FormBorderStyle.None;
            frm.Dock = DockStyle.Fill;
            frm.Show();
            bool hasOpen = false;
            
            // Tabs are matched by Name: with id 0 the name is t_name alone, and otherwise the id
            // is appended, so "任务" with id 5 becomes "任务5". An existing match is selected and no
            // new page is made.
            foreach (TabPage tempPage in this.tabControl1.TabPages)
            {
                if (id == 0)
                {
                    if (tempPage.Name == t_name)
                    {
                        hasOpen = true;
                        this.tabControl1.SelectedTab = tempPage;
                        break;
                    }
                
                }
                else
                {
                    if (tempPage.Name == t_name + id)
                    {
                        hasOpen = true;
                        this.tabControl1.SelectedTab = tempPage;
                        break;
                    }
                }
            }

            if (!hasOpen)
            {
                if (id == 0)
                {
                    TabPage tabPage= new TabPage(t_name);
                    tabPage.Name= t_name;
                    tabPage.AutoScroll = true;
                    tabPage.Text = t_name;
                    this.tabControl1.Controls.Add(tabPage);
                    tabPage.Controls.Add(frm);
                    this.tabControl1.SelectedTab = tabPage;
                }
                else
                {
                    // Name and Text are the same string, which lets the close handler's text check
                    // protect the two fixed tabs.
                    TabPage tabPage= new TabPage(t_name+id);
                    tabPage.Name= t_name + id;
                    tabPage.AutoScroll = true;
                    tabPage.Text = t_name + id;
                    this.tabControl1.Controls.Add(tabPage);
                    tabPage.Controls.Add(frm);
                    this.tabControl1.SelectedTab = tabPage;
                }

            }
            else
            {
                frm.Dispose();
            }
        }

        private void btn_add_Click(object sender, EventArgs e)
        {
            // With id 0 the tab name is fixed, so repeated clicks reselect the one 添加任务 tab
            // instead of opening more; the form made for a repeated click is disposed.
            open_info("添加任务",0);
        }

        private void btn_sx_Click(object sender, EventArgs e)
        {
            // A manual refresh stops the countdown, resets it to zero and re-enables the auto
            // button, and it reloads only the open-task grid.
            btn_zdsx.Enabled = true;
            btn_zdsx.Text = "点击自动刷新";
            s = 0;
            tm_xkrw.Enabled = false;
            dgv_xlrw_load();
        }
        int s;//计时器
        private void tm_xkrw_Tick(object sender, EventArgs e)
        {
            s++;
            // The label shows the seconds left; for example, s=1 gives "59秒后刷新", and on the 60th
            // tick the grid reloads and s returns to 0.
            btn_zdsx.Text = (60 - s).ToString() + "秒后刷新";
            if (s == 60)
            {
                dgv_xlrw_load();
                s = 0;
            }
          
        }

        private void btn_zdsx_Click(object sender, EventArgs e)
        {
            tm_xkrw.Enabled = true;
            // The button is disabled while the timer runs, so auto refresh cannot be started twice
            // until a manual refresh re-enables it.
            btn_zdsx.Enabled = false;
        }
      
    }
}

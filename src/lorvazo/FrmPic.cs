/*
 * Shows the picture at a web address; a picture that cannot be loaded is reported.
 */
using System;
using System.Windows.Forms;

namespace lorvazo
{
    public partial class FrmPic : Form
    {
        private string url;

        public FrmPic(string url)
        {
            InitializeComponent();
            this.url = url;
        }

        private void FrmPic_Load(object sender, EventArgs e)
        {
            try
            {
                pic.Load(url);
            }
            catch (Exception ex)
            {
                MessageBox.Show("图片加载失败！" + ex.Message);
            }
        }
    }
}

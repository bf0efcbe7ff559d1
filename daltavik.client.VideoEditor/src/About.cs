/*
 * The About dialog: the company and product name from ParamLists and the program's version.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PublicUntility;

namespace daltavik.client.VideoEditor
{
    /// <summary>
    /// 关于窗体
    /// </summary>
    public class About : Form
    {
        private Label lbl_Product;
        private Label lbl_Version;
        private Button btn_OK;

        public About()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lbl_Product = new Label();
            this.lbl_Version = new Label();
            this.btn_OK = new Button();
            this.SuspendLayout();
            // lbl_Product
            this.lbl_Product.Name = "lbl_Product";
            this.lbl_Product.Text = ParamLists.CompanyName + " " + ParamLists.ProdectName;
            this.lbl_Product.Font = new Font(this.Font.FontFamily, 11F, FontStyle.Bold);
            this.lbl_Product.Location = new Point(20, 20);
            this.lbl_Product.Size = new Size(320, 24);
            // lbl_Version
            this.lbl_Version.Name = "lbl_Version";
            this.lbl_Version.Text = "Version " + Application.ProductVersion.Split('+')[0];
            this.lbl_Version.Location = new Point(20, 52);
            this.lbl_Version.Size = new Size(320, 20);
            // btn_OK
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Text = "OK";
            this.btn_OK.DialogResult = DialogResult.OK;
            this.btn_OK.Location = new Point(255, 85);
            this.btn_OK.Size = new Size(85, 27);
            // About
            this.AcceptButton = this.btn_OK;
            this.CancelButton = this.btn_OK;
            this.ClientSize = new Size(360, 125);
            this.Controls.Add(this.lbl_Product);
            this.Controls.Add(this.lbl_Version);
            this.Controls.Add(this.btn_OK);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "About";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "About " + ParamLists.ProdectName;
            this.ResumeLayout(false);
        }
    }
}

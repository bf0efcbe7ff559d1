/*
 * The registration dialog. It asks for the registration name and code and checks them through
 * the licence service's client (PermissionSvc). Only the service can register the copy, so a
 * refused code leaves ParamLists.IsRegist as it was and the program stays usable unregistered.
 * On closing, the main window's title and register/purchase controls are brought in step.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PermissionSvc;
using PublicUntility;

namespace daltavik.client.VideoEditor
{
    /// <summary>
    /// 注册窗体
    /// </summary>
    public class Regist : Form
    {
        /// <summary>
        /// The main window that opened the dialog; UpdateTitleMiddle is called on it when the
        /// dialog closes. May be null.
        /// </summary>
        public MainForm objMainForm;

        private Label lbl_Name;
        private Label lbl_Code;
        private Label lbl_Message;
        private TextBox txt_Name;
        private TextBox txt_Code;
        private Button btn_Register;
        private Button btn_Close;

        public Regist()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lbl_Name = new Label();
            this.lbl_Code = new Label();
            this.lbl_Message = new Label();
            this.txt_Name = new TextBox();
            this.txt_Code = new TextBox();
            this.btn_Register = new Button();
            this.btn_Close = new Button();
            this.SuspendLayout();
            // lbl_Name
            this.lbl_Name.Name = "lbl_Name";
            this.lbl_Name.Text = "Registration name:";
            this.lbl_Name.Location = new Point(15, 20);
            this.lbl_Name.Size = new Size(120, 20);
            // txt_Name
            this.txt_Name.Name = "txt_Name";
            this.txt_Name.Location = new Point(140, 17);
            this.txt_Name.Size = new Size(250, 22);
            // lbl_Code
            this.lbl_Code.Name = "lbl_Code";
            this.lbl_Code.Text = "Registration code:";
            this.lbl_Code.Location = new Point(15, 55);
            this.lbl_Code.Size = new Size(120, 20);
            // txt_Code
            this.txt_Code.Name = "txt_Code";
            this.txt_Code.Location = new Point(140, 52);
            this.txt_Code.Size = new Size(250, 22);
            // lbl_Message
            this.lbl_Message.Name = "lbl_Message";
            this.lbl_Message.ForeColor = Color.Red;
            this.lbl_Message.Location = new Point(15, 88);
            this.lbl_Message.Size = new Size(375, 20);
            // btn_Register
            this.btn_Register.Name = "btn_Register";
            this.btn_Register.Text = "Register";
            this.btn_Register.Location = new Point(214, 115);
            this.btn_Register.Size = new Size(85, 27);
            this.btn_Register.Click += new EventHandler(this.btn_Register_Click);
            // btn_Close
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Text = "Close";
            this.btn_Close.DialogResult = DialogResult.Cancel;
            this.btn_Close.Location = new Point(305, 115);
            this.btn_Close.Size = new Size(85, 27);
            // Regist
            this.AcceptButton = this.btn_Register;
            this.CancelButton = this.btn_Close;
            this.ClientSize = new Size(405, 155);
            this.Controls.Add(this.lbl_Name);
            this.Controls.Add(this.txt_Name);
            this.Controls.Add(this.lbl_Code);
            this.Controls.Add(this.txt_Code);
            this.Controls.Add(this.lbl_Message);
            this.Controls.Add(this.btn_Register);
            this.Controls.Add(this.btn_Close);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Regist";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Register " + ParamLists.ProdectName;
            this.FormClosed += new FormClosedEventHandler(this.Regist_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Asks the licence service about the name and code. Only the service's answer could
        /// register the copy; a refusal is shown in the dialog and nothing else changes.
        /// </summary>
        private void btn_Register_Click(object sender, EventArgs e)
        {
            string name = txt_Name.Text.Trim();
            string code = txt_Code.Text.Trim();
            if (name == "" || code == "")
            {
                lbl_Message.Text = "Please enter the registration name and code.";
                return;
            }
            if (!new PermissionServiceClient().CheckRegistration(ParamLists.ProdectName, name, code))
            {
                lbl_Message.Text = "The registration code is not valid.";
                txt_Code.Focus();
                txt_Code.SelectAll();
            }
        }

        private void Regist_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (objMainForm != null)
            {
                objMainForm.UpdateTitleMiddle();
            }
        }
    }
}

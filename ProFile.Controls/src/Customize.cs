/*
 * A modal checklist of menus and the profiles under them, using tree-view check boxes plus a
 * three-state image on each menu. User clicks reach treeView1_AfterCheck. For a menu, it passes
 * the menu's check on to its profiles. For a profile, it keeps the SubTag profile checked, then
 * recomputes the parent through CheckNodes. OK and Cancel close the form with the matching
 * DialogResult.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ProFile.Controls
{
    /// <summary>
    /// 自定义显示哪些菜单和Profile。ProFiles.CustBtn_Click 填充 treeView1(第一层菜单, 第二层
    /// Profile)并读回勾选。StateImageIndex 记录菜单状态: 0 全不选, 1 全选, 2 部分选;
    /// SubTag 是当前使用的Profile, 始终保持勾选。
    /// </summary>
    public class Customize : Form
    {
        private System.ComponentModel.IContainer components = null;
        public TreeView treeView1;
        public ImageList imageList1;
        private Button OkBtn;
        private Button CancelBtn;

        /// <summary>
        /// -1 until the constructor stores the value; IsSubTag compares profile ids against it.
        /// </summary>
        private int _SubTag = -1;

        public Customize(int SubTag)
        {
            InitializeComponent();
            _SubTag = SubTag;
        }

        /// <summary>
        /// 当前使用的Profile的Id
        /// </summary>
        public int SubTag
        {
            get { return _SubTag; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.OkBtn = new System.Windows.Forms.Button();
            this.CancelBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // treeView1
            // 
            this.treeView1.CheckBoxes = true;
            this.treeView1.ImageList = this.imageList1;
            this.treeView1.Location = new System.Drawing.Point(8, 8);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new System.Drawing.Size(268, 312);
            this.treeView1.TabIndex = 0;
            this.treeView1.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterCheck);
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            // 
            // OkBtn
            // 
            this.OkBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OkBtn.Location = new System.Drawing.Point(120, 328);
            this.OkBtn.Name = "OkBtn";
            this.OkBtn.Size = new System.Drawing.Size(75, 23);
            this.OkBtn.TabIndex = 1;
            this.OkBtn.Text = "OK";
            // 
            // CancelBtn
            // 
            this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelBtn.Location = new System.Drawing.Point(201, 328);
            this.CancelBtn.Name = "CancelBtn";
            this.CancelBtn.Size = new System.Drawing.Size(75, 23);
            this.CancelBtn.TabIndex = 2;
            this.CancelBtn.Text = "Cancel";
            // 
            // Customize
            // 
            this.AcceptButton = this.OkBtn;
            this.CancelButton = this.CancelBtn;
            this.ClientSize = new System.Drawing.Size(284, 359);
            this.Controls.Add(this.treeView1);
            this.Controls.Add(this.OkBtn);
            this.Controls.Add(this.CancelBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Customize";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Customize";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Profile节点改变后, 按它所有同级节点重算菜单节点: 全选为勾选(1), 部分为2, 全不选为0。
        /// </summary>
        public void CheckNodes(TreeNode node)
        {
            // The node's own image mirrors its check: 1 or 0.
            node.StateImageIndex = node.Checked ? 1 : 0;
            TreeNode parent = node.Parent;
            if (parent == null)
                return;
            int count = 0;
            foreach (TreeNode sub in parent.Nodes)
            {
                if (sub.Checked)
                    count++;
            }
            // A menu counts as checked only when all of its profiles are: 2 of 3 checked leaves it
            // unchecked with image 2.
            parent.Checked = count == parent.Nodes.Count;
            parent.StateImageIndex = count == 0 ? 0 : (count == parent.Nodes.Count ? 1 : 2);
        }

        /// <summary>
        /// 只处理用户的勾选(代码设置的 Action 为 Unknown)。勾选菜单时其下Profile跟随,
        /// 当前使用的Profile不能取消。
        /// </summary>
        private void treeView1_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Checks set by code, such as those below and in CheckNodes, would otherwise re-enter
            // this handler.
            if (e.Action == TreeViewAction.Unknown)
                return;
            TreeNode node = e.Node;
            if (node.Parent == null)
            {
                foreach (TreeNode sub in node.Nodes)
                {
                    // The current profile stays checked even when its menu is unchecked, so
                    // CheckNodes then marks that menu as partly checked.
                    sub.Checked = node.Checked || IsSubTag(sub);
                    sub.StateImageIndex = sub.Checked ? 1 : 0;
                }
                // CheckNodes on any one child recomputes the parent from all its children; a menu
                // with no profiles just mirrors its own check.
                if (node.Nodes.Count > 0)
                    CheckNodes(node.Nodes[0]);
                else
                    node.StateImageIndex = node.Checked ? 1 : 0;
            }
            else
            {
                // Reverses a user's uncheck of the current profile; because code sets it, this
                // handler is not re-entered.
                if (!node.Checked && IsSubTag(node))
                    node.Checked = true;
                CheckNodes(node);
            }
        }

        private bool IsSubTag(TreeNode node)
        {
            // False when Tag is not a ProfileIcon.
            return node.Tag is ProfilesForm.ProfileIcon && ((ProfilesForm.ProfileIcon)node.Tag).Id == _SubTag;
        }
    }
}

using System;
using System.IO;
using System.Windows.Forms;
using PublicUntility;

namespace daltavik.client.VideoEditor
{
    static class Program
    {
        /// <summary>
        /// 程序入口: splash, main window, the Regist dialog while unregistered (MainForm_Shown
        /// shows it), and a .dvep project given as the first argument (opened by MainForm_Load).
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            MediaInfoManager.ThumbnailPath = ParamLists.ThumbnailPath;
            Forms.loading = new Loading();
            Forms.loading.Show();
            Forms.loading.Refresh();
            if (args.Length > 0 && Path.GetExtension(args[0]).ToLower() == ".dvep")
                MainForm.DvepFilePath = args[0];
            Forms.mainForm = new MainForm();
            if (ParamLists.IsRegist != 0)
            {
                Forms.regist = new Regist();
                Forms.regist.objMainForm = Forms.mainForm;
            }
            Application.Run(Forms.mainForm);
        }
    }
}

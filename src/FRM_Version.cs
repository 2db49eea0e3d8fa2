/*
 * Defines the version dialog. It shows the tool name and the version number of the assembly that
 * contains this form. OK closes it, and because the form has a fixed border and no minimize or
 * maximize buttons, it always keeps the same size.
 */
using System.Reflection;
using System.Windows.Forms;

namespace ITF_7400Tool
{
    //------------------------------------------------------------------
    // 概要 :バージョン情報画面 (ツール名とアセンブリのバージョン)
    //------------------------------------------------------------------
    public class FRM_Version : Form
    {
        private Label LBL_Name;
        private Label LBL_Version;
        private Button BTN_OK;

        public FRM_Version()
        {
            LBL_Name = new Label();
            LBL_Name.Name = "LBL_Name";
            LBL_Name.Text = "ITF-7400コミュニケーションツール";
            LBL_Name.Bounds = new System.Drawing.Rectangle(16, 16, 280, 20);

            LBL_Version = new Label();
            LBL_Version.Name = "LBL_Version";
            LBL_Version.Text = "Version " + Assembly.GetExecutingAssembly().GetName().Version.ToString();
            LBL_Version.Bounds = new System.Drawing.Rectangle(16, 44, 280, 20);

            BTN_OK = new Button();
            BTN_OK.Name = "BTN_OK";
            BTN_OK.Text = "OK";
            // Because the button has a DialogResult, a click ends ShowDialog with OK without any
            // click handler, and AcceptButton below lets Enter do the same.
            BTN_OK.DialogResult = DialogResult.OK;
            BTN_OK.Bounds = new System.Drawing.Rectangle(212, 76, 84, 28);

            Controls.AddRange(new Control[] { LBL_Name, LBL_Version, BTN_OK });
            AcceptButton = BTN_OK;
            ClientSize = new System.Drawing.Size(312, 116);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            // CenterParent places the dialog over the form that opens it.
            StartPosition = FormStartPosition.CenterParent;
            Name = "FRM_Version";
            Text = "バージョン情報";
        }
    }
}

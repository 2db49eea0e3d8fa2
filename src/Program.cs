/*
 * Runs the tool by entering the message loop of FRM_Main on an STA thread. The rendering default
 * has to be set before any window is created.
 */
using System;
using System.Windows.Forms;

namespace ITF_7400Tool
{
    static class Program
    {
        //------------------------------------------------------------------
        // 概要 :アプリケーションのメイン エントリ ポイント
        // 引数 :なし
        // 戻値 :なし
        //------------------------------------------------------------------
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FRM_Main());
        }
    }
}

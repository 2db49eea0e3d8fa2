/*
 * Builds a fixed-size modal dialog for choosing the link: three radio buttons for the transport,
 * which are exclusive because they share the form as their container, a COM1–COM16 list, address
 * and port boxes, and a client/server list. OK and Cancel close it through DialogResult.
 */
using System.Windows.Forms;

namespace ITF_7400Tool
{
    //------------------------------------------------------------------
    // 概要 :通信設定画面 (値の読み書きは FRM_Main の ConnectinInfoSetState/GetState)
    //------------------------------------------------------------------
    public class FRM_Connect : Form
    {
        public RadioButton RDB_232C;
        public RadioButton RDB_UDP;
        public RadioButton RDB_TCPIP;
        /// <summary>
        /// Filled with COM1 to COM16 in order, so item index i is "COM" + (i + 1).
        /// </summary>
        public ComboBox CMB_Port;
        public TextBox TXT_IPAdress;
        public TextBox TXT_SendPort;
        public TextBox TXT_RecivePort;
        public ComboBox CMB_TcpType;
        private Button BTN_OK;
        private Button BTN_Cancel;

        public FRM_Connect()
        {
            InitializeComponent();
        }

        //------------------------------------------------------------------
        // 概要 :画面部品の生成と配置
        // 引数 :なし
        // 戻値 :なし
        //------------------------------------------------------------------
        private void InitializeComponent()
        {
            RDB_232C = new RadioButton();
            RDB_UDP = new RadioButton();
            RDB_TCPIP = new RadioButton();
            CMB_Port = new ComboBox();
            TXT_IPAdress = new TextBox();
            TXT_SendPort = new TextBox();
            TXT_RecivePort = new TextBox();
            CMB_TcpType = new ComboBox();
            BTN_OK = new Button();
            BTN_Cancel = new Button();

            RDB_232C.Name = "RDB_232C";
            RDB_232C.Text = "RS-232C";
            RDB_232C.Bounds = new System.Drawing.Rectangle(16, 12, 90, 24);
            RDB_UDP.Name = "RDB_UDP";
            RDB_UDP.Text = "UDP";
            RDB_UDP.Bounds = new System.Drawing.Rectangle(112, 12, 70, 24);
            RDB_TCPIP.Name = "RDB_TCPIP";
            RDB_TCPIP.Text = "TCP/IP";
            RDB_TCPIP.Bounds = new System.Drawing.Rectangle(188, 12, 80, 24);

            CMB_Port.Name = "CMB_Port";
            CMB_Port.DropDownStyle = ComboBoxStyle.DropDownList;
            for (int i = 1; i <= 16; i++)
            {
                CMB_Port.Items.Add("COM" + i.ToString());
            }
            CMB_TcpType.Name = "CMB_TcpType";
            CMB_TcpType.DropDownStyle = ComboBoxStyle.DropDownList;
            CMB_TcpType.Items.AddRange(new object[] { "クライアント", "サーバー" });
            TXT_IPAdress.Name = "TXT_IPAdress";
            TXT_SendPort.Name = "TXT_SendPort";
            TXT_RecivePort.Name = "TXT_RecivePort";

            Control[] Inputs = { CMB_Port, TXT_IPAdress, TXT_SendPort, TXT_RecivePort, CMB_TcpType };
            string[] Captions = { "COMポート", "IPアドレス", "送信ポート", "受信ポート", "TCP種別" };
            for (int i = 0; i < Inputs.Length; i++)
            {
                Label lbl = new Label();
                lbl.Text = Captions[i];
                lbl.Bounds = new System.Drawing.Rectangle(16, 50 + 32 * i, 90, 20);
                Inputs[i].Bounds = new System.Drawing.Rectangle(112, 46 + 32 * i, 160, 24);
                Controls.Add(lbl);
                Controls.Add(Inputs[i]);
            }

            BTN_OK.Name = "BTN_OK";
            BTN_OK.Text = "OK";
            BTN_OK.DialogResult = DialogResult.OK;
            BTN_OK.Bounds = new System.Drawing.Rectangle(96, 212, 84, 28);
            BTN_Cancel.Name = "BTN_Cancel";
            BTN_Cancel.Text = "キャンセル";
            BTN_Cancel.DialogResult = DialogResult.Cancel;
            BTN_Cancel.Bounds = new System.Drawing.Rectangle(188, 212, 84, 28);

            Controls.AddRange(new Control[] { RDB_232C, RDB_UDP, RDB_TCPIP, BTN_OK, BTN_Cancel });
            AcceptButton = BTN_OK;
            CancelButton = BTN_Cancel;
            ClientSize = new System.Drawing.Size(290, 254);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "FRM_Connect";
            Text = "通信設定";
        }
    }
}

namespace ITF_7400Tool
{
    partial class FRM_Main
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        //------------------------------------------------------------------
        // 概要 :画面部品の生成と配置
        // 引数 :なし
        // 戻値 :なし
        //------------------------------------------------------------------
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.MNS_Main = new System.Windows.Forms.MenuStrip();
            this.MSP_Com = new System.Windows.Forms.ToolStripMenuItem();
            this.MSP_Version = new System.Windows.Forms.ToolStripMenuItem();
            this.MSP_Close = new System.Windows.Forms.ToolStripMenuItem();
            this.GRP_Status = new System.Windows.Forms.GroupBox();
            this.GRP_Setting = new System.Windows.Forms.GroupBox();
            this.LBL_Cap_Ver = new System.Windows.Forms.Label();
            this.LBL_Ver = new System.Windows.Forms.Label();
            this.LBL_Cap_FPGAVer = new System.Windows.Forms.Label();
            this.LBL_FPGAVer = new System.Windows.Forms.Label();
            this.LBL_Cap_DigEDIDVer = new System.Windows.Forms.Label();
            this.LBL_DigEDIDVer = new System.Windows.Forms.Label();
            this.LBL_Cap_SDI_H = new System.Windows.Forms.Label();
            this.LBL_SDI_H = new System.Windows.Forms.Label();
            this.LBL_Cap_SDI_V = new System.Windows.Forms.Label();
            this.LBL_SDI_V = new System.Windows.Forms.Label();
            this.LBL_Cap_FrameRate = new System.Windows.Forms.Label();
            this.LBL_FrameRate = new System.Windows.Forms.Label();
            this.LBL_Cap_InputFormat = new System.Windows.Forms.Label();
            this.LBL_InputFormat = new System.Windows.Forms.Label();
            this.LBL_Cap_SDIError = new System.Windows.Forms.Label();
            this.LBL_SDIError = new System.Windows.Forms.Label();
            this.LBL_Cap_Set_File_Name = new System.Windows.Forms.Label();
            this.LBL_Set_File_Name = new System.Windows.Forms.Label();
            this.LBL_Cap_scaler_on = new System.Windows.Forms.Label();
            this.BTN_scaler_on = new System.Windows.Forms.Button();
            this.LBL_Cap_scaler_asp = new System.Windows.Forms.Label();
            this.BTN_scaler_asp = new System.Windows.Forms.Button();
            this.LBL_Cap_scaler = new System.Windows.Forms.Label();
            this.CMB_scaler = new System.Windows.Forms.ComboBox();
            this.LBL_Cap_ImageSelect = new System.Windows.Forms.Label();
            this.BTN_ImageSelect = new System.Windows.Forms.Button();
            this.LBL_Cap_HDCPSelect = new System.Windows.Forms.Label();
            this.BTN_HDCPSelect = new System.Windows.Forms.Button();
            this.LBL_Cap_HDCP_ReSet = new System.Windows.Forms.Label();
            this.BTN_HDCP_ReSet = new System.Windows.Forms.Button();
            this.LBL_Cap_HDCP_MaskColor = new System.Windows.Forms.Label();
            this.BTN_HDCP_MaskColor = new System.Windows.Forms.Button();
            this.LBL_Cap_HDCP_CuttingDetectionTime = new System.Windows.Forms.Label();
            this.BTN_HDCP_CuttingDetectionTime = new System.Windows.Forms.Button();
            this.LBL_Cap_Cutting_Conditions = new System.Windows.Forms.Label();
            this.BTN_Cutting_Conditions = new System.Windows.Forms.Button();
            this.LBL_Cap_Waiting_Times = new System.Windows.Forms.Label();
            this.CMB_Waiting_Times = new System.Windows.Forms.ComboBox();
            this.LBL_Cap_AcquisitionStartTime = new System.Windows.Forms.Label();
            this.CMB_AcquisitionStartTime = new System.Windows.Forms.ComboBox();
            this.LBL_Cap_SDISelect = new System.Windows.Forms.Label();
            this.CMB_SDISelect = new System.Windows.Forms.ComboBox();
            this.LBL_Cap_AnalogAttenuator = new System.Windows.Forms.Label();
            this.CMB_AnalogAttenuator = new System.Windows.Forms.ComboBox();
            this.BTN_Set_Rcv = new System.Windows.Forms.Button();
            this.BTN_Set_Send = new System.Windows.Forms.Button();
            this.BTN_Set_File_Slt = new System.Windows.Forms.Button();
            this.BTN_Set_File_Save = new System.Windows.Forms.Button();
            this.BTN_Set_Default = new System.Windows.Forms.Button();
            this.OFD_File_Slt = new System.Windows.Forms.OpenFileDialog();
            this.SFD_File_Save = new System.Windows.Forms.SaveFileDialog();
            this.TMR_ConnectError = new System.Windows.Forms.Timer(this.components);
            this.SLP_232C = new System.IO.Ports.SerialPort(this.components);
            this.SuspendLayout();
            // MNS_Main
            this.MNS_Main.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {this.MSP_Com, this.MSP_Version, this.MSP_Close});
            this.MNS_Main.Name = "MNS_Main";
            // MSP_Com
            this.MSP_Com.Name = "MSP_Com";
            this.MSP_Com.Text = "通信設定(&C)";
            this.MSP_Com.Click += new System.EventHandler(this.MSP_Com_Click);
            // MSP_Version
            this.MSP_Version.Name = "MSP_Version";
            this.MSP_Version.Text = "バージョン情報(&V)";
            this.MSP_Version.Click += new System.EventHandler(this.MSP_Version_Click);
            // MSP_Close
            this.MSP_Close.Name = "MSP_Close";
            this.MSP_Close.Text = "閉じる(&X)";
            this.MSP_Close.Click += new System.EventHandler(this.MSP_Close_Click);
            // GRP_Status
            this.GRP_Status.Location = new System.Drawing.Point(12, 36);
            this.GRP_Status.Name = "GRP_Status";
            this.GRP_Status.Size = new System.Drawing.Size(350, 300);
            this.GRP_Status.Text = "本体情報";
            // LBL_Cap_Ver
            this.LBL_Cap_Ver.Location = new System.Drawing.Point(12, 30);
            this.LBL_Cap_Ver.Name = "LBL_Cap_Ver";
            this.LBL_Cap_Ver.Size = new System.Drawing.Size(120, 20);
            this.LBL_Cap_Ver.Text = "プログラムバージョン";
            // LBL_Ver
            this.LBL_Ver.Location = new System.Drawing.Point(136, 26);
            this.LBL_Ver.Name = "LBL_Ver";
            this.LBL_Ver.Size = new System.Drawing.Size(200, 24);
            this.LBL_Ver.Text = "";
            this.LBL_Ver.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.LBL_Ver.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // LBL_Cap_FPGAVer
            this.LBL_Cap_FPGAVer.Location = new System.Drawing.Point(12, 59);
            this.LBL_Cap_FPGAVer.Name = "LBL_Cap_FPGAVer";
            this.LBL_Cap_FPGAVer.Size = new System.Drawing.Size(120, 20);
            this.LBL_Cap_FPGAVer.Text = "FPGAバージョン";
            // LBL_FPGAVer
            this.LBL_FPGAVer.Location = new System.Drawing.Point(136, 55);
            this.LBL_FPGAVer.Name = "LBL_FPGAVer";
            this.LBL_FPGAVer.Size = new System.Drawing.Size(200, 24);
            this.LBL_FPGAVer.Text = "";
            this.LBL_FPGAVer.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.LBL_FPGAVer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // LBL_Cap_DigEDIDVer
            this.LBL_Cap_DigEDIDVer.Location = new System.Drawing.Point(12, 88);
            this.LBL_Cap_DigEDIDVer.Name = "LBL_Cap_DigEDIDVer";
            this.LBL_Cap_DigEDIDVer.Size = new System.Drawing.Size(120, 20);
            this.LBL_Cap_DigEDIDVer.Text = "EDIDバージョン";
            // LBL_DigEDIDVer
            this.LBL_DigEDIDVer.Location = new System.Drawing.Point(136, 84);
            this.LBL_DigEDIDVer.Name = "LBL_DigEDIDVer";
            this.LBL_DigEDIDVer.Size = new System.Drawing.Size(200, 24);
            this.LBL_DigEDIDVer.Text = "";
            this.LBL_DigEDIDVer.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.LBL_DigEDIDVer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // LBL_Cap_SDI_H
            this.LBL_Cap_SDI_H.Location = new System.Drawing.Point(12, 117);
            this.LBL_Cap_SDI_H.Name = "LBL_Cap_SDI_H";
            this.LBL_Cap_SDI_H.Size = new System.Drawing.Size(120, 20);
            this.LBL_Cap_SDI_H.Text = "SDI 水平";
            // LBL_SDI_H
            this.LBL_SDI_H.Location = new System.Drawing.Point(136, 113);
            this.LBL_SDI_H.Name = "LBL_SDI_H";
            this.LBL_SDI_H.Size = new System.Drawing.Size(200, 24);
            this.LBL_SDI_H.Text = "";
            this.LBL_SDI_H.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.LBL_SDI_H.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // LBL_Cap_SDI_V
            this.LBL_Cap_SDI_V.Location = new System.Drawing.Point(12, 146);
            this.LBL_Cap_SDI_V.Name = "LBL_Cap_SDI_V";
            this.LBL_Cap_SDI_V.Size = new System.Drawing.Size(120, 20);
            this.LBL_Cap_SDI_V.Text = "SDI 垂直";
            // LBL_SDI_V
            this.LBL_SDI_V.Location = new System.Drawing.Point(136, 142);
            this.LBL_SDI_V.Name = "LBL_SDI_V";
            this.LBL_SDI_V.Size = new System.Drawing.Size(200, 24);
            this.LBL_SDI_V.Text = "";
            this.LBL_SDI_V.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.LBL_SDI_V.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // LBL_Cap_FrameRate
            this.LBL_Cap_FrameRate.Location = new System.Drawing.Point(12, 175);
            this.LBL_Cap_FrameRate.Name = "LBL_Cap_FrameRate";
            this.LBL_Cap_FrameRate.Size = new System.Drawing.Size(120, 20);
            this.LBL_Cap_FrameRate.Text = "フレームレート";
            // LBL_FrameRate
            this.LBL_FrameRate.Location = new System.Drawing.Point(136, 171);
            this.LBL_FrameRate.Name = "LBL_FrameRate";
            this.LBL_FrameRate.Size = new System.Drawing.Size(200, 24);
            this.LBL_FrameRate.Text = "";
            this.LBL_FrameRate.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.LBL_FrameRate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // LBL_Cap_InputFormat
            this.LBL_Cap_InputFormat.Location = new System.Drawing.Point(12, 204);
            this.LBL_Cap_InputFormat.Name = "LBL_Cap_InputFormat";
            this.LBL_Cap_InputFormat.Size = new System.Drawing.Size(120, 20);
            this.LBL_Cap_InputFormat.Text = "入力フォーマット";
            // LBL_InputFormat
            this.LBL_InputFormat.Location = new System.Drawing.Point(136, 200);
            this.LBL_InputFormat.Name = "LBL_InputFormat";
            this.LBL_InputFormat.Size = new System.Drawing.Size(200, 24);
            this.LBL_InputFormat.Text = "";
            this.LBL_InputFormat.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.LBL_InputFormat.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // LBL_Cap_SDIError
            this.LBL_Cap_SDIError.Location = new System.Drawing.Point(12, 233);
            this.LBL_Cap_SDIError.Name = "LBL_Cap_SDIError";
            this.LBL_Cap_SDIError.Size = new System.Drawing.Size(120, 20);
            this.LBL_Cap_SDIError.Text = "SDIエラー";
            // LBL_SDIError
            this.LBL_SDIError.Location = new System.Drawing.Point(136, 229);
            this.LBL_SDIError.Name = "LBL_SDIError";
            this.LBL_SDIError.Size = new System.Drawing.Size(200, 24);
            this.LBL_SDIError.Text = "";
            this.LBL_SDIError.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.LBL_SDIError.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // LBL_Cap_Set_File_Name
            this.LBL_Cap_Set_File_Name.Location = new System.Drawing.Point(12, 266);
            this.LBL_Cap_Set_File_Name.Name = "LBL_Cap_Set_File_Name";
            this.LBL_Cap_Set_File_Name.Size = new System.Drawing.Size(120, 20);
            this.LBL_Cap_Set_File_Name.Text = "設定ファイル";
            // LBL_Set_File_Name
            this.LBL_Set_File_Name.Location = new System.Drawing.Point(136, 262);
            this.LBL_Set_File_Name.Name = "LBL_Set_File_Name";
            this.LBL_Set_File_Name.Size = new System.Drawing.Size(200, 24);
            this.LBL_Set_File_Name.Text = "";
            this.LBL_Set_File_Name.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.LBL_Set_File_Name.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // GRP_Setting
            this.GRP_Setting.Location = new System.Drawing.Point(374, 36);
            this.GRP_Setting.Name = "GRP_Setting";
            this.GRP_Setting.Size = new System.Drawing.Size(400, 440);
            this.GRP_Setting.Text = "設定";
            // LBL_Cap_scaler_on
            this.LBL_Cap_scaler_on.Location = new System.Drawing.Point(12, 30);
            this.LBL_Cap_scaler_on.Name = "LBL_Cap_scaler_on";
            this.LBL_Cap_scaler_on.Size = new System.Drawing.Size(130, 20);
            this.LBL_Cap_scaler_on.Text = "スケーラ";
            // BTN_scaler_on
            this.BTN_scaler_on.Location = new System.Drawing.Point(146, 24);
            this.BTN_scaler_on.Name = "BTN_scaler_on";
            this.BTN_scaler_on.Size = new System.Drawing.Size(240, 28);
            this.BTN_scaler_on.Text = "No Data";
            this.BTN_scaler_on.Click += new System.EventHandler(this.BTN_SetDefault_Click);
            // LBL_Cap_scaler_asp
            this.LBL_Cap_scaler_asp.Location = new System.Drawing.Point(12, 61);
            this.LBL_Cap_scaler_asp.Name = "LBL_Cap_scaler_asp";
            this.LBL_Cap_scaler_asp.Size = new System.Drawing.Size(130, 20);
            this.LBL_Cap_scaler_asp.Text = "アスペクト";
            // BTN_scaler_asp
            this.BTN_scaler_asp.Location = new System.Drawing.Point(146, 55);
            this.BTN_scaler_asp.Name = "BTN_scaler_asp";
            this.BTN_scaler_asp.Size = new System.Drawing.Size(240, 28);
            this.BTN_scaler_asp.Text = "No Data";
            this.BTN_scaler_asp.Click += new System.EventHandler(this.BTN_SetDefault_Click);
            // LBL_Cap_scaler
            this.LBL_Cap_scaler.Location = new System.Drawing.Point(12, 92);
            this.LBL_Cap_scaler.Name = "LBL_Cap_scaler";
            this.LBL_Cap_scaler.Size = new System.Drawing.Size(130, 20);
            this.LBL_Cap_scaler.Text = "出力サイズ";
            // CMB_scaler
            this.CMB_scaler.Location = new System.Drawing.Point(146, 88);
            this.CMB_scaler.Name = "CMB_scaler";
            this.CMB_scaler.Size = new System.Drawing.Size(240, 24);
            this.CMB_scaler.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CMB_scaler.Items.AddRange(new object[] {"1280x720", "1920x1080", "640x480", "800x600", "1024x768", "1152x864", "1280x768", "1280x800", "1280x960", "1280x1024", "1360x768", "1366x768", "1400x1050", "1440x900", "1600x900", "1600x1200", "1680x1050", "1920x1200", "720x480", "720x576", "848x480", "1024x600", "1152x768", "1280x600", "2048x1080", "2560x1440", "2560x1600", "3840x2160", "No Data"});
            this.CMB_scaler.SelectionChangeCommitted += new System.EventHandler(this.CMB_SetDefault_SelectionChangeCommitted);
            // LBL_Cap_ImageSelect
            this.LBL_Cap_ImageSelect.Location = new System.Drawing.Point(12, 123);
            this.LBL_Cap_ImageSelect.Name = "LBL_Cap_ImageSelect";
            this.LBL_Cap_ImageSelect.Size = new System.Drawing.Size(130, 20);
            this.LBL_Cap_ImageSelect.Text = "映像出力";
            // BTN_ImageSelect
            this.BTN_ImageSelect.Location = new System.Drawing.Point(146, 117);
            this.BTN_ImageSelect.Name = "BTN_ImageSelect";
            this.BTN_ImageSelect.Size = new System.Drawing.Size(240, 28);
            this.BTN_ImageSelect.Text = "No Data";
            this.BTN_ImageSelect.Click += new System.EventHandler(this.BTN_SetDefault_Click);
            // LBL_Cap_HDCPSelect
            this.LBL_Cap_HDCPSelect.Location = new System.Drawing.Point(12, 154);
            this.LBL_Cap_HDCPSelect.Name = "LBL_Cap_HDCPSelect";
            this.LBL_Cap_HDCPSelect.Size = new System.Drawing.Size(130, 20);
            this.LBL_Cap_HDCPSelect.Text = "HDCP";
            // BTN_HDCPSelect
            this.BTN_HDCPSelect.Location = new System.Drawing.Point(146, 148);
            this.BTN_HDCPSelect.Name = "BTN_HDCPSelect";
            this.BTN_HDCPSelect.Size = new System.Drawing.Size(240, 28);
            this.BTN_HDCPSelect.Text = "No Data";
            this.BTN_HDCPSelect.Click += new System.EventHandler(this.BTN_SetDefault_Click);
            // LBL_Cap_HDCP_ReSet
            this.LBL_Cap_HDCP_ReSet.Location = new System.Drawing.Point(12, 185);
            this.LBL_Cap_HDCP_ReSet.Name = "LBL_Cap_HDCP_ReSet";
            this.LBL_Cap_HDCP_ReSet.Size = new System.Drawing.Size(130, 20);
            this.LBL_Cap_HDCP_ReSet.Text = "HDCP認証失敗時";
            // BTN_HDCP_ReSet
            this.BTN_HDCP_ReSet.Location = new System.Drawing.Point(146, 179);
            this.BTN_HDCP_ReSet.Name = "BTN_HDCP_ReSet";
            this.BTN_HDCP_ReSet.Size = new System.Drawing.Size(240, 28);
            this.BTN_HDCP_ReSet.Text = "No Data";
            this.BTN_HDCP_ReSet.Click += new System.EventHandler(this.BTN_SetDefault_Click);
            // LBL_Cap_HDCP_MaskColor
            this.LBL_Cap_HDCP_MaskColor.Location = new System.Drawing.Point(12, 216);
            this.LBL_Cap_HDCP_MaskColor.Name = "LBL_Cap_HDCP_MaskColor";
            this.LBL_Cap_HDCP_MaskColor.Size = new System.Drawing.Size(130, 20);
            this.LBL_Cap_HDCP_MaskColor.Text = "マスク色";
            // BTN_HDCP_MaskColor
            this.BTN_HDCP_MaskColor.Location = new System.Drawing.Point(146, 210);
            this.BTN_HDCP_MaskColor.Name = "BTN_HDCP_MaskColor";
            this.BTN_HDCP_MaskColor.Size = new System.Drawing.Size(240, 28);
            this.BTN_HDCP_MaskColor.Text = "No Data";
            this.BTN_HDCP_MaskColor.Click += new System.EventHandler(this.BTN_SetDefault_Click);
            // LBL_Cap_HDCP_CuttingDetectionTime
            this.LBL_Cap_HDCP_CuttingDetectionTime.Location = new System.Drawing.Point(12, 247);
            this.LBL_Cap_HDCP_CuttingDetectionTime.Name = "LBL_Cap_HDCP_CuttingDetectionTime";
            this.LBL_Cap_HDCP_CuttingDetectionTime.Size = new System.Drawing.Size(130, 20);
            this.LBL_Cap_HDCP_CuttingDetectionTime.Text = "切断検出時間";
            // BTN_HDCP_CuttingDetectionTime
            this.BTN_HDCP_CuttingDetectionTime.Location = new System.Drawing.Point(146, 241);
            this.BTN_HDCP_CuttingDetectionTime.Name = "BTN_HDCP_CuttingDetectionTime";
            this.BTN_HDCP_CuttingDetectionTime.Size = new System.Drawing.Size(240, 28);
            this.BTN_HDCP_CuttingDetectionTime.Text = "No Data";
            this.BTN_HDCP_CuttingDetectionTime.Click += new System.EventHandler(this.BTN_SetDefault_Click);
            // LBL_Cap_Cutting_Conditions
            this.LBL_Cap_Cutting_Conditions.Location = new System.Drawing.Point(12, 278);
            this.LBL_Cap_Cutting_Conditions.Name = "LBL_Cap_Cutting_Conditions";
            this.LBL_Cap_Cutting_Conditions.Size = new System.Drawing.Size(130, 20);
            this.LBL_Cap_Cutting_Conditions.Text = "切断検出条件";
            // BTN_Cutting_Conditions
            this.BTN_Cutting_Conditions.Location = new System.Drawing.Point(146, 272);
            this.BTN_Cutting_Conditions.Name = "BTN_Cutting_Conditions";
            this.BTN_Cutting_Conditions.Size = new System.Drawing.Size(240, 28);
            this.BTN_Cutting_Conditions.Text = "No Data";
            this.BTN_Cutting_Conditions.Click += new System.EventHandler(this.BTN_SetDefault_Click);
            // LBL_Cap_Waiting_Times
            this.LBL_Cap_Waiting_Times.Location = new System.Drawing.Point(12, 309);
            this.LBL_Cap_Waiting_Times.Name = "LBL_Cap_Waiting_Times";
            this.LBL_Cap_Waiting_Times.Size = new System.Drawing.Size(130, 20);
            this.LBL_Cap_Waiting_Times.Text = "切断待ち時間";
            // CMB_Waiting_Times
            this.CMB_Waiting_Times.Location = new System.Drawing.Point(146, 305);
            this.CMB_Waiting_Times.Name = "CMB_Waiting_Times";
            this.CMB_Waiting_Times.Size = new System.Drawing.Size(240, 24);
            this.CMB_Waiting_Times.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CMB_Waiting_Times.Items.AddRange(new object[] {"0秒", "1秒", "2秒", "3秒", "No Data"});
            this.CMB_Waiting_Times.SelectionChangeCommitted += new System.EventHandler(this.CMB_SetDefault_SelectionChangeCommitted);
            // LBL_Cap_AcquisitionStartTime
            this.LBL_Cap_AcquisitionStartTime.Location = new System.Drawing.Point(12, 340);
            this.LBL_Cap_AcquisitionStartTime.Name = "LBL_Cap_AcquisitionStartTime";
            this.LBL_Cap_AcquisitionStartTime.Size = new System.Drawing.Size(130, 20);
            this.LBL_Cap_AcquisitionStartTime.Text = "取得開始時間";
            // CMB_AcquisitionStartTime
            this.CMB_AcquisitionStartTime.Location = new System.Drawing.Point(146, 336);
            this.CMB_AcquisitionStartTime.Name = "CMB_AcquisitionStartTime";
            this.CMB_AcquisitionStartTime.Size = new System.Drawing.Size(240, 24);
            this.CMB_AcquisitionStartTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CMB_AcquisitionStartTime.Items.AddRange(new object[] {"タイプ1", "タイプ2", "タイプ3", "タイプ4", "タイプ5", "タイプ6", "No Data"});
            this.CMB_AcquisitionStartTime.SelectionChangeCommitted += new System.EventHandler(this.CMB_SetDefault_SelectionChangeCommitted);
            // LBL_Cap_SDISelect
            this.LBL_Cap_SDISelect.Location = new System.Drawing.Point(12, 371);
            this.LBL_Cap_SDISelect.Name = "LBL_Cap_SDISelect";
            this.LBL_Cap_SDISelect.Size = new System.Drawing.Size(130, 20);
            this.LBL_Cap_SDISelect.Text = "SDI設定選択";
            // CMB_SDISelect
            this.CMB_SDISelect.Location = new System.Drawing.Point(146, 367);
            this.CMB_SDISelect.Name = "CMB_SDISelect";
            this.CMB_SDISelect.Size = new System.Drawing.Size(240, 24);
            this.CMB_SDISelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CMB_SDISelect.Items.AddRange(new object[] {"SD-SDI", "HD-SDI", "3G-SDI", "No Data"});
            this.CMB_SDISelect.SelectionChangeCommitted += new System.EventHandler(this.CMB_SetDefault_SelectionChangeCommitted);
            // LBL_Cap_AnalogAttenuator
            this.LBL_Cap_AnalogAttenuator.Location = new System.Drawing.Point(12, 402);
            this.LBL_Cap_AnalogAttenuator.Name = "LBL_Cap_AnalogAttenuator";
            this.LBL_Cap_AnalogAttenuator.Size = new System.Drawing.Size(130, 20);
            this.LBL_Cap_AnalogAttenuator.Text = "アナログ減衰量";
            // CMB_AnalogAttenuator
            this.CMB_AnalogAttenuator.Location = new System.Drawing.Point(146, 398);
            this.CMB_AnalogAttenuator.Name = "CMB_AnalogAttenuator";
            this.CMB_AnalogAttenuator.Size = new System.Drawing.Size(240, 24);
            this.CMB_AnalogAttenuator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CMB_AnalogAttenuator.Items.AddRange(new object[] {"0dB", "-3dB", "-6dB", "No Data"});
            this.CMB_AnalogAttenuator.SelectionChangeCommitted += new System.EventHandler(this.CMB_SetDefault_SelectionChangeCommitted);
            // BTN_Set_Rcv
            this.BTN_Set_Rcv.Location = new System.Drawing.Point(12, 350);
            this.BTN_Set_Rcv.Name = "BTN_Set_Rcv";
            this.BTN_Set_Rcv.Size = new System.Drawing.Size(140, 36);
            this.BTN_Set_Rcv.Text = "設定受信";
            this.BTN_Set_Rcv.Click += new System.EventHandler(this.SetDefault_StatusBar_BTN_Click);
            // BTN_Set_Send
            this.BTN_Set_Send.Location = new System.Drawing.Point(162, 350);
            this.BTN_Set_Send.Name = "BTN_Set_Send";
            this.BTN_Set_Send.Size = new System.Drawing.Size(140, 36);
            this.BTN_Set_Send.Text = "設定送信";
            this.BTN_Set_Send.Click += new System.EventHandler(this.SetDefault_StatusBar_BTN_Click);
            // BTN_Set_File_Slt
            this.BTN_Set_File_Slt.Location = new System.Drawing.Point(12, 394);
            this.BTN_Set_File_Slt.Name = "BTN_Set_File_Slt";
            this.BTN_Set_File_Slt.Size = new System.Drawing.Size(140, 36);
            this.BTN_Set_File_Slt.Text = "ファイル読込";
            this.BTN_Set_File_Slt.Click += new System.EventHandler(this.SetDefault_StatusBar_BTN_Click);
            // BTN_Set_File_Save
            this.BTN_Set_File_Save.Location = new System.Drawing.Point(162, 394);
            this.BTN_Set_File_Save.Name = "BTN_Set_File_Save";
            this.BTN_Set_File_Save.Size = new System.Drawing.Size(140, 36);
            this.BTN_Set_File_Save.Text = "ファイル保存";
            this.BTN_Set_File_Save.Click += new System.EventHandler(this.SetDefault_StatusBar_BTN_Click);
            // BTN_Set_Default
            this.BTN_Set_Default.Location = new System.Drawing.Point(12, 438);
            this.BTN_Set_Default.Name = "BTN_Set_Default";
            this.BTN_Set_Default.Size = new System.Drawing.Size(140, 36);
            this.BTN_Set_Default.Text = "デフォルト";
            this.BTN_Set_Default.Click += new System.EventHandler(this.SetDefault_StatusBar_BTN_Click);
            // TMR_ConnectError
            this.TMR_ConnectError.Interval = 3000;
            this.TMR_ConnectError.Tick += new System.EventHandler(this.TMR_ConnectError_Tick);
            // SLP_232C
            this.SLP_232C.PortName = "COM1";
            this.GRP_Status.Controls.Add(this.LBL_Cap_Ver);
            this.GRP_Status.Controls.Add(this.LBL_Ver);
            this.GRP_Status.Controls.Add(this.LBL_Cap_FPGAVer);
            this.GRP_Status.Controls.Add(this.LBL_FPGAVer);
            this.GRP_Status.Controls.Add(this.LBL_Cap_DigEDIDVer);
            this.GRP_Status.Controls.Add(this.LBL_DigEDIDVer);
            this.GRP_Status.Controls.Add(this.LBL_Cap_SDI_H);
            this.GRP_Status.Controls.Add(this.LBL_SDI_H);
            this.GRP_Status.Controls.Add(this.LBL_Cap_SDI_V);
            this.GRP_Status.Controls.Add(this.LBL_SDI_V);
            this.GRP_Status.Controls.Add(this.LBL_Cap_FrameRate);
            this.GRP_Status.Controls.Add(this.LBL_FrameRate);
            this.GRP_Status.Controls.Add(this.LBL_Cap_InputFormat);
            this.GRP_Status.Controls.Add(this.LBL_InputFormat);
            this.GRP_Status.Controls.Add(this.LBL_Cap_SDIError);
            this.GRP_Status.Controls.Add(this.LBL_SDIError);
            this.GRP_Status.Controls.Add(this.LBL_Cap_Set_File_Name);
            this.GRP_Status.Controls.Add(this.LBL_Set_File_Name);
            this.GRP_Setting.Controls.Add(this.LBL_Cap_scaler_on);
            this.GRP_Setting.Controls.Add(this.BTN_scaler_on);
            this.GRP_Setting.Controls.Add(this.LBL_Cap_scaler_asp);
            this.GRP_Setting.Controls.Add(this.BTN_scaler_asp);
            this.GRP_Setting.Controls.Add(this.LBL_Cap_scaler);
            this.GRP_Setting.Controls.Add(this.CMB_scaler);
            this.GRP_Setting.Controls.Add(this.LBL_Cap_ImageSelect);
            this.GRP_Setting.Controls.Add(this.BTN_ImageSelect);
            this.GRP_Setting.Controls.Add(this.LBL_Cap_HDCPSelect);
            this.GRP_Setting.Controls.Add(this.BTN_HDCPSelect);
            this.GRP_Setting.Controls.Add(this.LBL_Cap_HDCP_ReSet);
            this.GRP_Setting.Controls.Add(this.BTN_HDCP_ReSet);
            this.GRP_Setting.Controls.Add(this.LBL_Cap_HDCP_MaskColor);
            this.GRP_Setting.Controls.Add(this.BTN_HDCP_MaskColor);
            this.GRP_Setting.Controls.Add(this.LBL_Cap_HDCP_CuttingDetectionTime);
            this.GRP_Setting.Controls.Add(this.BTN_HDCP_CuttingDetectionTime);
            this.GRP_Setting.Controls.Add(this.LBL_Cap_Cutting_Conditions);
            this.GRP_Setting.Controls.Add(this.BTN_Cutting_Conditions);
            this.GRP_Setting.Controls.Add(this.LBL_Cap_Waiting_Times);
            this.GRP_Setting.Controls.Add(this.CMB_Waiting_Times);
            this.GRP_Setting.Controls.Add(this.LBL_Cap_AcquisitionStartTime);
            this.GRP_Setting.Controls.Add(this.CMB_AcquisitionStartTime);
            this.GRP_Setting.Controls.Add(this.LBL_Cap_SDISelect);
            this.GRP_Setting.Controls.Add(this.CMB_SDISelect);
            this.GRP_Setting.Controls.Add(this.LBL_Cap_AnalogAttenuator);
            this.GRP_Setting.Controls.Add(this.CMB_AnalogAttenuator);
            // FRM_Main
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(786, 490);
            this.Controls.Add(this.GRP_Status);
            this.Controls.Add(this.GRP_Setting);
            this.Controls.Add(this.BTN_Set_Rcv);
            this.Controls.Add(this.BTN_Set_Send);
            this.Controls.Add(this.BTN_Set_File_Slt);
            this.Controls.Add(this.BTN_Set_File_Save);
            this.Controls.Add(this.BTN_Set_Default);
            this.Controls.Add(this.MNS_Main);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MainMenuStrip = this.MNS_Main;
            this.MaximizeBox = false;
            this.Name = "FRM_Main";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ITF-7400コミュニケーションツール";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FRM_Main_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.MenuStrip MNS_Main;
        private System.Windows.Forms.ToolStripMenuItem MSP_Com;
        private System.Windows.Forms.ToolStripMenuItem MSP_Version;
        private System.Windows.Forms.ToolStripMenuItem MSP_Close;
        private System.Windows.Forms.GroupBox GRP_Status;
        private System.Windows.Forms.GroupBox GRP_Setting;
        private System.Windows.Forms.Label LBL_Cap_Ver;
        private System.Windows.Forms.Label LBL_Ver;
        private System.Windows.Forms.Label LBL_Cap_FPGAVer;
        private System.Windows.Forms.Label LBL_FPGAVer;
        private System.Windows.Forms.Label LBL_Cap_DigEDIDVer;
        private System.Windows.Forms.Label LBL_DigEDIDVer;
        private System.Windows.Forms.Label LBL_Cap_SDI_H;
        private System.Windows.Forms.Label LBL_SDI_H;
        private System.Windows.Forms.Label LBL_Cap_SDI_V;
        private System.Windows.Forms.Label LBL_SDI_V;
        private System.Windows.Forms.Label LBL_Cap_FrameRate;
        private System.Windows.Forms.Label LBL_FrameRate;
        private System.Windows.Forms.Label LBL_Cap_InputFormat;
        private System.Windows.Forms.Label LBL_InputFormat;
        private System.Windows.Forms.Label LBL_Cap_SDIError;
        private System.Windows.Forms.Label LBL_SDIError;
        private System.Windows.Forms.Label LBL_Cap_Set_File_Name;
        private System.Windows.Forms.Label LBL_Set_File_Name;
        private System.Windows.Forms.Label LBL_Cap_scaler_on;
        private System.Windows.Forms.Button BTN_scaler_on;
        private System.Windows.Forms.Label LBL_Cap_scaler_asp;
        private System.Windows.Forms.Button BTN_scaler_asp;
        private System.Windows.Forms.Label LBL_Cap_scaler;
        private System.Windows.Forms.ComboBox CMB_scaler;
        private System.Windows.Forms.Label LBL_Cap_ImageSelect;
        private System.Windows.Forms.Button BTN_ImageSelect;
        private System.Windows.Forms.Label LBL_Cap_HDCPSelect;
        private System.Windows.Forms.Button BTN_HDCPSelect;
        private System.Windows.Forms.Label LBL_Cap_HDCP_ReSet;
        private System.Windows.Forms.Button BTN_HDCP_ReSet;
        private System.Windows.Forms.Label LBL_Cap_HDCP_MaskColor;
        private System.Windows.Forms.Button BTN_HDCP_MaskColor;
        private System.Windows.Forms.Label LBL_Cap_HDCP_CuttingDetectionTime;
        private System.Windows.Forms.Button BTN_HDCP_CuttingDetectionTime;
        private System.Windows.Forms.Label LBL_Cap_Cutting_Conditions;
        private System.Windows.Forms.Button BTN_Cutting_Conditions;
        private System.Windows.Forms.Label LBL_Cap_Waiting_Times;
        private System.Windows.Forms.ComboBox CMB_Waiting_Times;
        private System.Windows.Forms.Label LBL_Cap_AcquisitionStartTime;
        private System.Windows.Forms.ComboBox CMB_AcquisitionStartTime;
        private System.Windows.Forms.Label LBL_Cap_SDISelect;
        private System.Windows.Forms.ComboBox CMB_SDISelect;
        private System.Windows.Forms.Label LBL_Cap_AnalogAttenuator;
        private System.Windows.Forms.ComboBox CMB_AnalogAttenuator;
        private System.Windows.Forms.Button BTN_Set_Rcv;
        private System.Windows.Forms.Button BTN_Set_Send;
        private System.Windows.Forms.Button BTN_Set_File_Slt;
        private System.Windows.Forms.Button BTN_Set_File_Save;
        private System.Windows.Forms.Button BTN_Set_Default;
        private System.Windows.Forms.OpenFileDialog OFD_File_Slt;
        private System.Windows.Forms.SaveFileDialog SFD_File_Save;
        private System.Windows.Forms.Timer TMR_ConnectError;
        private System.IO.Ports.SerialPort SLP_232C;
    }
}

/*
 * Opens and closes the link to the unit over RS-232C, UDP, or TCP as client or server, chosen by
 * nConnectType. CreateConnection opens the transport and starts a background thread running
 * ReceiveLoop, which splits incoming bytes at CR and hands each reply to AnalyzCommand on that
 * thread. SendCommand writes through the UdpClient when one exists, otherwise through STM_Connect.
 * DisposeConnection closes everything and advances nConnectNo, which tells the receive thread of
 * the old link to stop.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ITF_7400Tool
{
    public partial class FRM_Main : Form
    {
        //設定データ
        private SetData Set_Data;

        //通信中のコマンドと押下ボタン
        private string NowSendCmd = "";
        private Button NowBtn;

        //受信データ
        private string sVersion = "";
        private string sFPGAVer = "";
        private string sDig_EDID1Ver = "";
        private string sDig_EDID2Ver = "";
        private string sDig_EDID3Ver = "";
        private string sDig_EDID4Ver = "";
        private string sDig_EDID5Ver = "";
        private string sDig_EDID6Ver = "";
        private string sDig_EDID7Ver = "";
        private string sDig_EDID8Ver = "";
        private string sSDI_H = "";
        private string sSDI_V = "";
        private double dbVersion;
        private int CMB_Erace = 0;

        //受信スレッドから画面を更新するデリゲート
        private MethodInvoker DelSet;

        //ダイアログ
        private FRM_Connect FM_Cnt;
        private FRM_Version FM_Ver;

        //接続設定 (nConnectType 0:RS-232C 1:UDP 2:TCPクライアント 3:TCPサーバー)
        private int nCOMPort = 0;
        private string sSendIP = "127.0.0.1";
        private int nSendPort = 10001;
        private int nReceivePort = 10002;
        private int nConnectType = 0;

        //接続
        private volatile bool bConnected = false;
        /// <summary>
        /// Generation number of the current link. Each CreateConnection takes a new value and its
        /// ReceiveLoop runs only while the two still match. It is volatile because the receive
        /// thread reads it.
        /// </summary>
        private volatile int nConnectNo = 0;
        /// <summary>
        /// Only DisposeConnection takes this lock, so concurrent calls from the timer and the UI
        /// run one at a time.
        /// </summary>
        private readonly object ConnectLock = new object();
        private UdpClient UDP_Client;
        private TcpClient TCP_Client;
        private TcpListener TCP_Listener;
        /// <summary>
        /// Set for RS-232C and TCP and left alone for UDP, so SendCommand tells the modes apart by
        /// UDP_Client, not by this field.
        /// </summary>
        private Stream STM_Connect;

        public FRM_Main()
        {
            InitializeComponent();

            FM_Cnt = new FRM_Connect();
            FM_Ver = new FRM_Version();
            DelSet = new MethodInvoker(SetState);

            //起動時全データの初期化
            WriteInitial();
        }

        //------------------------------------------------------------------
        // 概要 :起動時全データの初期化 (状態表示を消し、全設定を No Data にする)
        // 引数 :なし
        // 戻値 :なし
        //------------------------------------------------------------------
        private void WriteInitial()
        {
            //状態表示のクリア
            Default_Set();

            // Each combo-backed value equals the index of "No Data" in its designer list. For
            // example, btscaler is 28 because the 28 sizes take indexes 0 to 27, and
            // btBTN_Waiting_Times is 4 after "0秒" to "3秒". The button-backed settings use 2.
            Set_Data.btscaler_on = 2;
            Set_Data.btscaler_asp = 2;
            Set_Data.btscaler = 28;
            Set_Data.btImageSelect = 2;
            Set_Data.btHDCPSelect = 2;
            Set_Data.btHDCP_ReSet = 2;
            Set_Data.btHDCP_MaskColor = 2;
            Set_Data.btHDCP_CuttingDetectionTime = 2;
            Set_Data.btBTN_Waiting_Times = 4;
            Set_Data.btBTN_Cutting_Conditions = 2;
            Set_Data.btAcquisitionStartTime = 6;
            Set_Data.btSDISelect = 3;
            Set_Data.btAnalogAttenuator = 3;

            //消した "No Data" を末尾に戻す
            foreach (ComboBox cb in new ComboBox[] { CMB_scaler, CMB_Waiting_Times, CMB_AcquisitionStartTime, CMB_SDISelect, CMB_AnalogAttenuator })
            {
                // The Contains check stops a second call from appending a duplicate "No Data".
                if (!cb.Items.Contains("No Data"))
                {
                    cb.Items.Add("No Data");
                }
            }

            SetDataSet();
        }

        //------------------------------------------------------------------
        // 概要 :接続設定に従って本体との接続を開き、受信スレッドを起動する
        //       開けない時は例外を呼び出し元へ投げる
        // 引数 :なし
        // 戻値 :なし
        //------------------------------------------------------------------
        private void CreateConnection()
        {
            if (nConnectType == 0)
            {
                //受信スレッドが切断に気付けるよう読み込みはタイムアウト付き
                SLP_232C.ReadTimeout = 100;
                // A failure to open throws straight to the caller, and bConnected stays false.
                SLP_232C.Open();
                STM_Connect = SLP_232C.BaseStream;
            }
            else if (nConnectType == 1)
            {
                // Binds the local receive port only; datagrams are sent to sSendIP:nSendPort in
                // SendCommand.
                UDP_Client = new UdpClient(nReceivePort);
            }
            else if (nConnectType == 2)
            {
                TCP_Client = new TcpClient();
                // TMR_ConnectError.Interval (3000 ms in the designer) bounds the connect wait. A
                // refused connection surfaces from Wait as an AggregateException, not a
                // TimeoutException.
                if (!TCP_Client.ConnectAsync(sSendIP, nSendPort).Wait(TMR_ConnectError.Interval))
                {
                    throw new TimeoutException();
                }
                STM_Connect = TCP_Client.GetStream();
            }
            else
            {
                //本体からの接続をタイマー間隔まで待つ
                TCP_Listener = new TcpListener(IPAddress.Any, nReceivePort);
                TCP_Listener.Start();
                Task<TcpClient> tskAccept = TCP_Listener.AcceptTcpClientAsync();
                // On timeout the listener remains started in TCP_Listener until DisposeConnection
                // stops it.
                if (!tskAccept.Wait(TMR_ConnectError.Interval))
                {
                    throw new TimeoutException();
                }
                TCP_Client = tskAccept.Result;
                STM_Connect = TCP_Client.GetStream();
            }

            bConnected = true;

            // The thread gets copies of the number, the stream and the client, so it never reads
            // fields that DisposeConnection later sets to null.
            int nNo = ++nConnectNo;
            Stream stRcv = STM_Connect;
            UdpClient udpRcv = UDP_Client;
            Thread thRcv = new Thread(() => ReceiveLoop(nNo, stRcv, udpRcv));
            // As a background thread it does not keep the process alive when the form closes.
            thRcv.IsBackground = true;
            thRcv.Start();
        }

        //------------------------------------------------------------------
        // 概要 :受信スレッド。CRまでを1つの返信としてAnalyzCommandへ渡す
        // 引数 :接続番号、受信ストリーム (UDP時はnull)、UDPクライアント
        // 戻値 :なし
        //------------------------------------------------------------------
        private void ReceiveLoop(int nNo, Stream stRcv, UdpClient udpRcv)
        {
            List<byte> RcvList = new List<byte>();
            byte[] btBuf = new byte[1024];

            try
            {
                while (nNo == nConnectNo)
                {
                    if (udpRcv != null)
                    {
                        IPEndPoint ipFrom = null;
                        // Receive blocks until a whole datagram arrives. Closing the client in
                        // DisposeConnection makes it throw, which ends the loop through the outer
                        // catch.
                        RcvList.AddRange(udpRcv.Receive(ref ipFrom));
                    }
                    else
                    {
                        int nLen;
                        try
                        {
                            nLen = stRcv.Read(btBuf, 0, btBuf.Length);
                        }
                        catch (TimeoutException)
                        {
                            // Only the serial port has a read timeout (100 ms), so this lets the
                            // loop recheck nConnectNo about ten times a second.
                            continue;
                        }
                        // A zero-length read means the peer closed the stream. The thread ends
                        // without calling DisposeConnection, so bConnected stays true.
                        if (nLen <= 0)
                        {
                            break;
                        }
                        for (int i = 0; i < nLen; i++)
                        {
                            RcvList.Add(btBuf[i]);
                        }
                    }

                    int nCR;
                    // Example: buffered bytes "AB\rCD" give nCR = 2, so "AB\r" (3 bytes, CR
                    // included) is passed on and "CD" waits for more bytes. The generation check
                    // stops delivery once the link is replaced.
                    while ((nNo == nConnectNo) && ((nCR = RcvList.IndexOf(0x0D)) >= 0))
                    {
                        byte[] btCmd = RcvList.GetRange(0, nCR + 1).ToArray();
                        RcvList.RemoveRange(0, nCR + 1);
                        AnalyzCommand(btCmd);
                    }
                }
            }
            catch
            {
                //切断済み
            }
        }

        //------------------------------------------------------------------
        // 概要 :コマンド文字列を送信バイト列にする
        // 引数 :コマンド文字列
        // 戻値 :送信バイト列
        //------------------------------------------------------------------
        private byte[] CreateCommand(string sCmd)
        {
            // Encoding.ASCII turns any non-ASCII character into '?'. No terminator is added here.
            return Encoding.ASCII.GetBytes(sCmd);
        }

        //------------------------------------------------------------------
        // 概要 :開いている接続へコマンドを送信する
        // 引数 :送信バイト列
        // 戻値 :なし
        //------------------------------------------------------------------
        private void SendCommand(byte[] btCmd)
        {
            if (UDP_Client != null)
            {
                UDP_Client.Send(btCmd, btCmd.Length, sSendIP, nSendPort);
            }
            else
            {
                STM_Connect.Write(btCmd, 0, btCmd.Length);
            }
        }

        //------------------------------------------------------------------
        // 概要 :接続破棄 (受信スレッド、タイマーからも呼ばれる。2度呼んでもよい)
        // 引数 :なし
        // 戻値 :なし
        //------------------------------------------------------------------
        private void DisposeConnection()
        {
            lock (ConnectLock)
            {
                // Clearing the flag and advancing the generation first makes the receive thread
                // stop delivering replies even before its blocking call returns.
                bConnected = false;
                nConnectNo++;

                // Only the serial close is guarded; the socket closes below are not inside a try.
                try
                {
                    if (SLP_232C.IsOpen)
                    {
                        SLP_232C.Close();
                    }
                }
                catch
                {
                }
                if (UDP_Client != null)
                {
                    UDP_Client.Close();
                    UDP_Client = null;
                }
                if (TCP_Client != null)
                {
                    TCP_Client.Close();
                    TCP_Client = null;
                }
                if (TCP_Listener != null)
                {
                    TCP_Listener.Stop();
                    TCP_Listener = null;
                }
                // For RS-232C this was the port's BaseStream, already closed with the port above.
                STM_Connect = null;
            }
        }
    }
}

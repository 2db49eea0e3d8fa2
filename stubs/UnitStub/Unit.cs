// A stand-in for the video interface unit (the device is not rebuilt here). It answers the tool's
// commands as ../shared/PROTOCOL.md describes them: NAME?, ?, VER, SETRECEIVE and SETSEND. It keeps
// the 23 setting bytes that a SETSEND stores and returns them in the next SETRECEIVE; the status
// part (SDI size, frame count, input format, SDI error) is its own fixed state.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace UnitStub
{
    public class Unit
    {
        //SDI 1920x1080, カウント 409600 (60.00), SMPTEフォーマット, エラー 0
        private const string STATUS = "0109020001000800" + "00064000" + "03" + "0000";

        public string sName = "ITF-7400";
        public string sVersion = "2.00";
        public bool bNotReady = false;

        //23バイトの設定値 (デフォルト値の送信コード)
        public string sSettings = "0000010000000001000001010100010100000000000000";

        private UdpClient UDP_Server;

        //------------------------------------------------------------------
        // 概要 :1つのコマンド (CRなし) への返信 (CRなし)
        //------------------------------------------------------------------
        public string Answer(string sCmd)
        {
            if (sCmd == "NAME?")
            {
                return sName;
            }
            if (sCmd == "?")
            {
                return "V" + sVersion;
            }
            if (sCmd == "VER")
            {
                return "FPGA:1.02,0000000000000000" + "01.00,01.01,01.02,01.03,01.04,01.05,01.06,01.07,";
            }
            if (sCmd == "SETRECEIVE" && !bNotReady)
            {
                return sSettings + STATUS;
            }
            if (sCmd.StartsWith("SETSEND") && sCmd.Length == 7 + 46 && !bNotReady)
            {
                sSettings = sCmd.Substring(7);
                return "ACK";
            }
            return "NAK";
        }

        //------------------------------------------------------------------
        // 概要 :受信バイトをCRで区切り、各コマンドの返信バイトを返す
        //------------------------------------------------------------------
        private byte[] Receive(List<byte> RcvList)
        {
            List<byte> SendList = new List<byte>();
            int nCR;
            while ((nCR = RcvList.IndexOf(0x0D)) >= 0)
            {
                string sCmd = Encoding.ASCII.GetString(RcvList.GetRange(0, nCR).ToArray());
                RcvList.RemoveRange(0, nCR + 1);
                string sReply = Answer(sCmd);
                Console.WriteLine("<- " + sCmd);
                Console.WriteLine("-> " + sReply);
                SendList.AddRange(Encoding.ASCII.GetBytes(sReply + "\r"));
            }
            return SendList.ToArray();
        }

        //------------------------------------------------------------------
        // 概要 :ストリームが閉じるまで応答する (TCP、シリアル)
        //------------------------------------------------------------------
        public void Serve(Stream stream)
        {
            List<byte> RcvList = new List<byte>();
            byte[] btBuf = new byte[1024];
            int nLen;
            while ((nLen = stream.Read(btBuf, 0, btBuf.Length)) > 0)
            {
                RcvList.AddRange(new ArraySegment<byte>(btBuf, 0, nLen));
                byte[] btSend = Receive(RcvList);
                stream.Write(btSend, 0, btSend.Length);
                stream.Flush();
            }
        }

        //------------------------------------------------------------------
        // 概要 :UDP。ポートを開いてから、送信元へ返信するスレッドを起動する (Stop まで)
        //------------------------------------------------------------------
        public Thread StartUdp(int nPort)
        {
            UdpClient udp = new UdpClient(nPort);
            UDP_Server = udp;
            Thread th = new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        IPEndPoint ipFrom = null;
                        byte[] btSend = Receive(new List<byte>(udp.Receive(ref ipFrom)));
                        udp.Send(btSend, btSend.Length, ipFrom);
                    }
                }
                catch (Exception) when (UDP_Server == null)
                {
                    //Stop
                }
            });
            th.IsBackground = true;
            th.Start();
            return th;
        }

        //------------------------------------------------------------------
        // 概要 :TCP待ち受け (ツールのクライアント接続用)
        //------------------------------------------------------------------
        public void RunTcpListen(int nPort)
        {
            TcpListener listener = new TcpListener(IPAddress.Any, nPort);
            listener.Start();
            while (true)
            {
                using (TcpClient client = listener.AcceptTcpClient())
                {
                    ServeQuietly(client.GetStream());
                }
            }
        }

        //------------------------------------------------------------------
        // 概要 :TCP接続 (ツールのサーバー待ち受け用)。接続できるまで、また切断の度に繰り返す
        //------------------------------------------------------------------
        public void RunTcpConnect(string sHost, int nPort)
        {
            while (true)
            {
                try
                {
                    using (TcpClient client = new TcpClient(sHost, nPort))
                    {
                        Console.WriteLine("connected to " + sHost + ":" + nPort);
                        ServeQuietly(client.GetStream());
                    }
                }
                catch (SocketException)
                {
                }
                Thread.Sleep(200);
            }
        }

        //------------------------------------------------------------------
        // 概要 :シリアル (ptyの片端のパス)
        //------------------------------------------------------------------
        public void RunSerial(string sPath)
        {
            using (FileStream stream = new FileStream(sPath, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1))
            {
                //停止中に書かれたデータは実機には届かないが、ptyは溜めているので捨てる (2 = TCIOFLUSH)
                tcflush((int)stream.SafeFileHandle.DangerousGetHandle(), 2);
                Serve(stream);
            }
        }

        [DllImport("libc")]
        private static extern int tcflush(int fd, int queue_selector);

        private void ServeQuietly(Stream stream)
        {
            try
            {
                Serve(stream);
            }
            catch (IOException)
            {
                //相手が切断
            }
        }

        public void Stop()
        {
            UdpClient udp = UDP_Server;
            UDP_Server = null;
            if (udp != null)
            {
                udp.Close();
            }
        }
    }
}

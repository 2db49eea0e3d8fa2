/*
 * Runs a request/reply exchange with a connected device and moves its settings between the device,
 * the form's controls and settings files. Data_Send asks for confirmation, opens the connection
 * and sends the first query. AnalyzCommand then handles each reply and picks the next command from
 * NowSendCmd (the command last sent) and NowBtn (the button that started the exchange). Received
 * values go into Set_Data and a set of version strings, which SetState and SetDataSet turn into
 * labels, button texts and colours. File_Select and FileDataSet read the same Set_Data fields from
 * a text file with one value per line, in the order FileDataWrite_Usr_Mnt_Encdec writes them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
 
namespace ITF_7400Tool
{
  public partial class FRM_Main : Form
  {
    /// <summary>
    /// Handles one reply, using NowSendCmd as the state. A receive runs NAME? → ? → VER →
    /// SETRECEIVE, and a send runs NAME? → SETSEND. Each step sends the next command and returns,
    /// and the next reply enters this method again.
    /// </summary>
    private void AnalyzCommand(byte[] btCmd)
    {
      // bError marks the end of the exchange, not only a failure. Success messages set it too, so
      // the finally block closes the connection and reports in every finished case.
      bool bError = false;
      string sErrEmsg = "";
      // None ends the exchange without a message box; any other icon makes the finally block show
      // sErrEmsg.
      MessageBoxIcon MB_Mgs_Err = MessageBoxIcon.None;

      // Every branch indexes btCmd directly, so a reply shorter than the bytes a branch reads
      // throws and ends in the catch below as a failed send or receive. A reply whose leading
      // bytes equal the echoed command does nothing and leaves NowSendCmd unchanged, so the
      // following reply is checked against the same step.
      try
      {
        string strCmd;

        //コマンド解析
        if (NowSendCmd == "NAME?\r")
        {
          //送信コマンドが"NAME?"だった時
          if ((btCmd[0] != 0x4E) && (btCmd[1] != 0x41) && (btCmd[2] != 0x4D) && (btCmd[3] != 0x45))
          {
            //"NAME"返信コマンドは受信しなかった時
            if ((btCmd[0] == 0x49) && (btCmd[1] == 0x54) && (btCmd[2] == 0x46) && (btCmd[3] == 0x2D) && (btCmd[4] == 0x37) && (btCmd[5] == 0x34) && (btCmd[6] == 0x30) && (btCmd[7] == 0x30))
            {
              //"ITF-7400"返信だった時
              if (NowBtn == BTN_Set_Rcv)
              {
                // The identification reply matched. For a receive, the next step asks "?", and its
                // reply is stored as sVersion and dbVersion.
                NowSendCmd = "?\r";
                SendCommand(CreateCommand(NowSendCmd));
              }
              else if (NowBtn == BTN_Set_Send)
              {
                // For a send, CreateCommand_SetData serializes the current settings and they are
                // appended to "SETSEND". NowSendCmd keeps only "SETSEND", with no terminator, so
                // the reply is matched by the SETSEND branch.
                strCmd = CreateCommand_SetData();

                NowSendCmd = "SETSEND";
                SendCommand(CreateCommand(NowSendCmd + strCmd));
              }
            }
            else
            {
              // Any other reply to NAME? ends the exchange with an error, whichever button started
              // it.
              bError = true;
              sErrEmsg = "ITF-7400を接続してください\n\r" +
                         "接続が正しい場合は本体のプログラムバージョンを確認してください";
              MB_Mgs_Err = MessageBoxIcon.Hand;
            }
          }
        }
        else if (NowSendCmd == "?\r")
        {
          //送信コマンドが"?"だった時
          if (btCmd[0] != '?')
          {
            // The whole reply is kept, terminator included; SetState later cuts it at the first
            // "\r" for LBL_Ver.
            sVersion = Encoding.GetEncoding("shift_jis").GetString(btCmd, 0, btCmd.Length);

            // Characters 1 to 4 are parsed as a number with the current culture. For example, a
            // reply whose bytes 1–4 are "2.00" gives 2.00, which later takes the success branch. A
            // slice that is not numeric throws and ends in the catch.
            dbVersion = double.Parse(Encoding.GetEncoding("shift_jis").GetString(btCmd, 1, 4));

            if (NowBtn == BTN_Set_Rcv)
            {
              NowSendCmd = "VER\r";
              SendCommand(CreateCommand(NowSendCmd));
            }
          }
        }
        else if (NowSendCmd == "VER\r")
        {
          //送信コマンドが"VER"だった時
          if ((btCmd[0] != 'V') && (btCmd[1] != 'E') && (btCmd[2] != 'R'))
          {
            //"VER"返信コマンドは受信しなかった時
            sFPGAVer = Encoding.GetEncoding("shift_jis").GetString(btCmd, 5, btCmd.Length - 5);

            // The VER reply is read as comma-terminated fields: the FPGA text starts at byte 5,
            // and eight EDID texts start at six-byte steps from byte 26 to 68. Each string runs to
            // the end of the reply, and SetState trims it at its first comma. A reply shorter than
            // 68 bytes gives a negative count here, which throws.
            sDig_EDID1Ver = Encoding.GetEncoding("shift_jis").GetString(btCmd, 26, btCmd.Length - 26);
            sDig_EDID2Ver = Encoding.GetEncoding("shift_jis").GetString(btCmd, 32, btCmd.Length - 32);
            sDig_EDID3Ver = Encoding.GetEncoding("shift_jis").GetString(btCmd, 38, btCmd.Length - 38);
            sDig_EDID4Ver = Encoding.GetEncoding("shift_jis").GetString(btCmd, 44, btCmd.Length - 44);
            sDig_EDID5Ver = Encoding.GetEncoding("shift_jis").GetString(btCmd, 50, btCmd.Length - 50);
            sDig_EDID6Ver = Encoding.GetEncoding("shift_jis").GetString(btCmd, 56, btCmd.Length - 56);
            sDig_EDID7Ver = Encoding.GetEncoding("shift_jis").GetString(btCmd, 62, btCmd.Length - 62);
            sDig_EDID8Ver = Encoding.GetEncoding("shift_jis").GetString(btCmd, 68, btCmd.Length - 68);

            if (NowBtn == BTN_Set_Rcv)
            {
              // With the version data stored, the receive flow now requests the settings.
              NowSendCmd = "SETRECEIVE\r";
              SendCommand(CreateCommand(NowSendCmd));
            }
          }
        }
        else if (NowSendCmd == "SETSEND")
        {
          //送信コマンドが"SETSEND"だった時
          if ((btCmd[0] == 'A') && (btCmd[1] == 'C') && (btCmd[2] == 'K'))
          {
            //正常時の"ACK"返信コマンドだった時
            bError = true;
            // ACK is reported as success but still sets bError, so the connection is closed.
            // Replies other than ACK and NAK leave the state unchanged, and the next reply is
            // matched here again.
            sErrEmsg = "設定送信に成功しました";
            MB_Mgs_Err = MessageBoxIcon.Asterisk;
          }
          else if ((btCmd[0] == 'N') && (btCmd[1] == 'A') && (btCmd[2] == 'K'))
          {
            //レデイー状態ではないの"NAK"返信コマンドだった時
            bError = true;
            sErrEmsg = "ITF-7400を設定できる状態にしてください";
            MB_Mgs_Err = MessageBoxIcon.Hand;
          }
        }
        else if (NowSendCmd == "SETRECEIVE\r")
        {
          //送信コマンドが"SETRECEIVE"だった時
          if ((btCmd[0] != 'S') && (btCmd[1] != 'E') && (btCmd[2] != 'T'))
          {
            //非常時以外の"SET"返信コマンドは受信しなかった時
            if ((btCmd[0] == 'N') && (btCmd[1] == 'A') && (btCmd[2] == 'K'))
            {
              //レデイー状態ではないの"NAK"返信コマンドだった時
              bError = true;
              sErrEmsg = "ITF-7400を設定できる状態にしてください";
              MB_Mgs_Err = MessageBoxIcon.Hand;
            }
            else
            {
              // Change2_1byte turns the reply into a string and SetRcvData_Set parses it into
              // Set_Data. Every display below reads Set_Data after this.
              strCmd = Change2_1byte(btCmd);

              SetRcvData_Set(strCmd);

              // Tells SetState to strip the "No Data" entries from the combo boxes once, now that
              // real values are present.
              CMB_Erace = 1;

              // Each of the four bytes is appended in decimal, most significant first. For
              // example, H4=1, H3=9, H2=2, H1=0 gives "1920". A byte of 10 or more adds two or
              // three characters instead of one.
              sSDI_H = Set_Data.btSDI_H4.ToString() + Set_Data.btSDI_H3.ToString() + Set_Data.btSDI_H2.ToString() + Set_Data.btSDI_H1.ToString();
              sSDI_V = Set_Data.btSDI_V4.ToString() + Set_Data.btSDI_V3.ToString() + Set_Data.btSDI_V2.ToString() + Set_Data.btSDI_V1.ToString();

              if (NowBtn == BTN_Set_Rcv)
              {
                // The receive ends here whatever the version, so the finally block closes the
                // connection after the display is refreshed.
                bError = true;
                // Version thresholds: 1.09 or lower reports failure and fixes three fields, and up
                // to 1.99 fixes two. For example, 1.05 resets start time, SDI select and
                // attenuator, while 1.50 resets only the last two.
                if (dbVersion <= 1.09)
                {
                  sErrEmsg = "設定受信に失敗しました\n\r本体のプログラムバージョンを確認してください";
                  MB_Mgs_Err = MessageBoxIcon.Hand;

                  // These assignments replace what SetRcvData_Set stored for these fields with the
                  // same fixed values FileDataSet uses when a file lacks them.
                  Set_Data.btAcquisitionStartTime = 0;
                  Set_Data.btSDISelect = 1;
                  Set_Data.btAnalogAttenuator = 0;
                }
                else if (dbVersion <= 1.99)
                {
                  sErrEmsg = "設定受信に失敗しました\n\r本体のプログラムバージョンを確認してください";
                  MB_Mgs_Err = MessageBoxIcon.Hand;

                  Set_Data.btSDISelect = 1;
                  Set_Data.btAnalogAttenuator = 0;
                }
                else if (dbVersion >= 2.00)
                {
                  sErrEmsg = "設定受信に成功しました";
                  MB_Mgs_Err = MessageBoxIcon.Asterisk;
                }

                // Invoke runs DelSet on the form's UI thread and blocks until it returns, so the
                // controls are updated before the finally block disposes the connection.
                this.Invoke(this.DelSet);
              }
            }
          }
        }
      }
      catch
      {
        // Reached on short replies, out-of-range slices or a failed number parse. The message
        // depends on which button started the exchange.
        bError = true;

        if (NowBtn == BTN_Set_Send)
        {
          sErrEmsg = "設定送信に失敗しました";
        }
        else if (NowBtn == BTN_Set_Rcv)
        {
          sErrEmsg = "設定受信に失敗しました\n\r" + "本体のプログラムバージョンを確認してください";
        }
        MB_Mgs_Err = MessageBoxIcon.Hand;
      }
      finally
      {
        // Only finished exchanges get past this check: success, a reported error or an exception.
        // Ignored echoes and unrecognised replies leave the connection open and the timer running.
        if (bError == true)
        {
          // Errors while closing or showing the message are swallowed so nothing escapes the
          // finally block.
          try
          {
            DisposeConnection();

            // Stops the timer that Data_Send enabled, so it no longer fires for an exchange that
            // has already ended.
            TMR_ConnectError.Enabled = false;

            if (MB_Mgs_Err != MessageBoxIcon.None)
            {
              MessageBox.Show(sErrEmsg,
                              "ITF-7400コミュニケーションツール",
                              MessageBoxButtons.OK,
                              MB_Mgs_Err);
            }
          }
          catch
          {

          }

        }
      }
    }

    //------------------------------------------------------------------
    // 概要 :送信押下処理
    // 引数 :なし
    // 戻値 :なし
    //------------------------------------------------------------------
    private void Data_Send()
    {
      // Confirmation is asked only when NowBtn is one of the two transfer buttons; any other
      // button skips the dialog. Cancel returns before any connection is opened.
      try
      {
        string strTmp = "";

        if (NowBtn == BTN_Set_Send)
        {
          strTmp = "ITF-7400に設定を送信します。よろしいですか？";
        }
        else if (NowBtn == BTN_Set_Rcv)
        {
          strTmp = "ITF-7400から設定を取得します。よろしいですか？";
        }

        if (strTmp != "")
        {
          if (MessageBox.Show(strTmp,
            "ITF-7400コミュニケーションツール",
            MessageBoxButtons.OKCancel,
            MessageBoxIcon.Exclamation) == DialogResult.Cancel)
          {
            return;
          }
        }

        // Cleared so a reply that arrives before the first command matches no branch in
        // AnalyzCommand.
        NowSendCmd = "";

        // Nothing is sent when bConnected is already true; an exchange starts only on a fresh
        // connection.
        if (bConnected == false)
        {
          // Enabled before CreateConnection and disabled again by AnalyzCommand's finally block
          // once the exchange ends.
          TMR_ConnectError.Enabled = true;

          CreateConnection();


          // Both transfers begin with the same NAME? query. AnalyzCommand branches on NowBtn only
          // after the identification reply arrives.
          if (NowBtn == BTN_Set_Rcv)
          {
            NowSendCmd = "NAME?\r";
            SendCommand(CreateCommand(NowSendCmd));
          }
          else if (NowBtn == BTN_Set_Send)
          {
            NowSendCmd = "NAME?\r";
            SendCommand(CreateCommand(NowSendCmd));
          }
        }
      }
      catch
      {
        // Any failure while connecting or sending closes the connection without a message.
        DisposeConnection();
      }
      finally
      {

      }
    }
    /// <summary>
    /// 通信設定画面情報をメンバ変数にセットする 
    /// </summary>
    //------------------------------------------------------------------
    // 概要 :通信設定画面情報をメンバ変数にセットする
    // 引数 :なし
    // 戻値 :なし
    //------------------------------------------------------------------
    private void ConnectinInfoSetState()
    {
      try
      {
        // Copies the stored settings into the FM_Cnt dialog, the reverse of ConnectinInfoGetState.
        // nCOMPort is a zero-based list index. Exceptions are swallowed, so a failing assignment
        // skips every one after it.
        FM_Cnt.CMB_Port.SelectedIndex = this.nCOMPort;
        FM_Cnt.TXT_IPAdress.Text = this.sSendIP;
        FM_Cnt.TXT_SendPort.Text = nSendPort.ToString();
        FM_Cnt.TXT_RecivePort.Text = this.nReceivePort.ToString();
        // nConnectType mapping: 0 is the RS-232C radio, 1 is UDP, and 2 and 3 are TCP with the TCP
        // type list at index 0 or 1. Any other value checks the TCP radio and leaves the list
        // selection as it was.
        if (this.nConnectType == 0)
        {
          FM_Cnt.RDB_232C.Checked = true;
        }
        else if (nConnectType == 1)
        {
          FM_Cnt.RDB_UDP.Checked = true;
        }
        else
        {
          FM_Cnt.RDB_TCPIP.Checked = true;
          if (this.nConnectType == 2)
          {
            FM_Cnt.CMB_TcpType.SelectedIndex = 0;
          }
          else if (this.nConnectType == 3)
          {
            FM_Cnt.CMB_TcpType.SelectedIndex = 1;
          }
        }
        // Makes sure a TCP type is selected, so ConnectinInfoGetState later maps it to 2 or 3.
        if (FM_Cnt.CMB_TcpType.SelectedIndex < 0)
        {
          FM_Cnt.CMB_TcpType.SelectedIndex = 0;
        }

      }
      catch
      {

      }
    }
    /// <summary>
    /// 通信設定画面情報を取得しメンバ変数に保存する
    /// </summary>
    //------------------------------------------------------------------
    // 概要 :通信設定画面情報を取得しメンバ変数に保存する
    // 引数 :なし
    // 戻値 :なし
    //------------------------------------------------------------------
    private void ConnectinInfoGetState()
    {
      try
      {
        // Fields are read in order. If a port text fails int.Parse, the message is shown, that
        // field and everything after it keep their previous values, and values read before it stay
        // updated.
        nCOMPort = FM_Cnt.CMB_Port.SelectedIndex;
        // Index 0 gives "COM1". Setting PortName on an open SerialPort throws
        // InvalidOperationException, which the catch below reports.
        SLP_232C.PortName = "COM" + (nCOMPort + 1).ToString();
        sSendIP = FM_Cnt.TXT_IPAdress.Text;
        nSendPort = int.Parse(FM_Cnt.TXT_SendPort.Text);
        nReceivePort = int.Parse(FM_Cnt.TXT_RecivePort.Text);
        if (FM_Cnt.RDB_232C.Checked)
        {
          nConnectType = 0;
        }
        else if (FM_Cnt.RDB_UDP.Checked)
        {
          nConnectType = 1;
        }
        else
        {
          // If the TCP type list has no selection, nConnectType keeps its previous value.
          if (FM_Cnt.CMB_TcpType.SelectedIndex == 0)
          {
            nConnectType = 2;
          }
          else if (FM_Cnt.CMB_TcpType.SelectedIndex == 1)
          {
            nConnectType = 3;
          }
        }
      }
      catch (Exception er)
      {
        MessageBox.Show("通信設定エラーです。" + er.Message,
                                 "ITF-7400コミュニケーションツール",
                                 MessageBoxButtons.OK,
                                 MessageBoxIcon.Hand);
      }
    }

    //-------------------------------------------------------------
    // 概要 :
    // 引数 :なし
    // 戻値 :なし
    //-------------------------------------------------------------
    private void SetState()
    {
      try
      {

        // CMB_Erace is set by AnalyzCommand after a settings reply, so the "No Data" entries are
        // removed once per received set. Removing an entry that is already gone has no effect.
        if (CMB_Erace == 1)
        {
          CMB_Erace = 0;
          CMB_scaler.Items.Remove("No Data");
          CMB_Waiting_Times.Items.Remove("No Data");
          CMB_AcquisitionStartTime.Items.Remove("No Data");
          CMB_SDISelect.Items.Remove("No Data");
          CMB_AnalogAttenuator.Items.Remove("No Data");
        }

        int nIndex;

        // If no "\r" is found, or it sits at index 0, LBL_Ver is left unchanged; otherwise the
        // text before the first "\r" is shown.
        nIndex = sVersion.IndexOf("\r");

        if (nIndex > 0)
        {
          LBL_Ver.Text = sVersion.Remove(nIndex, sVersion.Length - nIndex);
        }

        // The FPGA text is cut at its first comma the same way; no comma, or one at index 0,
        // leaves the label as it was.
        nIndex = sFPGAVer.IndexOf(",");

        if (nIndex > 0)
        {
          LBL_FPGAVer.Text = sFPGAVer.Remove(nIndex, sFPGAVer.Length - nIndex);
        }

        int nDig_EDID1;
        int nDig_EDID2;
        int nDig_EDID3;
        int nDig_EDID4;
        int nDig_EDID5;
        int nDig_EDID6;
        int nDig_EDID7;
        int nDig_EDID8;

        // Each EDID string runs to the end of the VER reply, so its first comma marks the end of
        // its own field.
        nDig_EDID1 = sDig_EDID1Ver.IndexOf(",");
        nDig_EDID2 = sDig_EDID2Ver.IndexOf(",");
        nDig_EDID3 = sDig_EDID3Ver.IndexOf(",");
        nDig_EDID4 = sDig_EDID4Ver.IndexOf(",");
        nDig_EDID5 = sDig_EDID5Ver.IndexOf(",");
        nDig_EDID6 = sDig_EDID6Ver.IndexOf(",");
        nDig_EDID7 = sDig_EDID7Ver.IndexOf(",");
        nDig_EDID8 = sDig_EDID8Ver.IndexOf(",");

        LBL_SDI_H.Text = sSDI_H;
        LBL_SDI_V.Text = sSDI_V;

        // When btInputFormat is 0, the frame rate is shown as 00.00 instead of dbFrameRate.
        // Otherwise "f2" gives two decimals, for example 59.94 → "59.94".
        if (Set_Data.btInputFormat == 0)
        {
          LBL_FrameRate.Text = "00.00";
        }
        else
        {
          LBL_FrameRate.Text = Set_Data.dbFrameRate.ToString("f2");
        }

        // Values 0–3 pick a label text; any other value leaves the previous text in place.
        if (Set_Data.btInputFormat == 0)
        {
          LBL_InputFormat.Text = "入力信号なし";
        }
        else if (Set_Data.btInputFormat == 1)
        {
          LBL_InputFormat.Text = "ＵＭフォーマット";
        }
        else if (Set_Data.btInputFormat == 2)
        {
          LBL_InputFormat.Text = "ＵＭフォーマット以外";
        }
        else if (Set_Data.btInputFormat == 3)
        {
          LBL_InputFormat.Text = "ＳＭＰＴＥフォーマット";
        }

        LBL_SDIError.Text = Set_Data.dbSDIError.ToString("f2");

        // btHDMI_edid_write picks which of the eight EDID fields is shown: 0 picks the first and 7
        // the eighth. A value outside 0–7, or a chosen field with no comma after byte 0, leaves
        // LBL_DigEDIDVer unchanged.
        if ((nDig_EDID1 > 0) && (Set_Data.btHDMI_edid_write == 0))
        {
          LBL_DigEDIDVer.Text = sDig_EDID1Ver.Remove(nDig_EDID1, sDig_EDID1Ver.Length - nDig_EDID1);
        }
        else if ((nDig_EDID2 > 0) && (Set_Data.btHDMI_edid_write == 1))
        {
          LBL_DigEDIDVer.Text = sDig_EDID2Ver.Remove(nDig_EDID2, sDig_EDID2Ver.Length - nDig_EDID2);
        }
        else if ((nDig_EDID3 > 0) && (Set_Data.btHDMI_edid_write == 2))
        {
          LBL_DigEDIDVer.Text = sDig_EDID3Ver.Remove(nDig_EDID3, sDig_EDID3Ver.Length - nDig_EDID3);
        }
        else if ((nDig_EDID4 > 0) && (Set_Data.btHDMI_edid_write == 3))
        {
          LBL_DigEDIDVer.Text = sDig_EDID4Ver.Remove(nDig_EDID4, sDig_EDID4Ver.Length - nDig_EDID4);
        }
        else if ((nDig_EDID5 > 0) && (Set_Data.btHDMI_edid_write == 4))
        {
          LBL_DigEDIDVer.Text = sDig_EDID5Ver.Remove(nDig_EDID5, sDig_EDID5Ver.Length - nDig_EDID5);
        }
        else if ((nDig_EDID6 > 0) && (Set_Data.btHDMI_edid_write == 5))
        {
          LBL_DigEDIDVer.Text = sDig_EDID6Ver.Remove(nDig_EDID6, sDig_EDID6Ver.Length - nDig_EDID6);
        }
        else if ((nDig_EDID7 > 0) && (Set_Data.btHDMI_edid_write == 6))
        {
          LBL_DigEDIDVer.Text = sDig_EDID7Ver.Remove(nDig_EDID7, sDig_EDID7Ver.Length - nDig_EDID7);
        }
        else if ((nDig_EDID8 > 0) && (Set_Data.btHDMI_edid_write == 7))
        {
          LBL_DigEDIDVer.Text = sDig_EDID8Ver.Remove(nDig_EDID8, sDig_EDID8Ver.Length - nDig_EDID8);
        }

        // The settings controls are refreshed only for a receive.
        if (NowBtn == BTN_Set_Rcv)
        {
          SetDataSet();
        }

        //変数リセット
        sVersion = "";
        // Clearing the version strings means a later call with no new VER reply finds no separator
        // and leaves the labels as they are. An exception above skips this reset, and the empty
        // catch swallows it.
        sFPGAVer = "";
        sDig_EDID1Ver = "";
        sDig_EDID2Ver = "";
        sDig_EDID3Ver = "";
        sDig_EDID4Ver = "";
        sDig_EDID5Ver = "";
        sDig_EDID6Ver = "";
        sDig_EDID7Ver = "";
        sDig_EDID8Ver = "";

      }
      catch
      {

      }

    }


    //-------------------------------------------------------------
    // 概要 :
    // 引数 :なし
    // 戻値 :なし
    //-------------------------------------------------------------
    private void SetDataSet()
    {
      // Maps each Set_Data value onto its button or combo box. For two-state buttons, 0 and 1 get
      // a text plus light green (192,255,192) or light red (255,192,192), and any other value gets
      // yellow and "No Data". Which value is green differs per setting. The method also rewrites
      // some Set_Data fields, so later sends or saves use the corrected values.
      try
      {
        //以下該当箇所設定

        //scaler_on
        if (Set_Data.btscaler_on == 0)
        {
          BTN_scaler_on.BackColor = Color.FromArgb(192, 255, 192);
          BTN_scaler_on.Text = "スケーラ無(入力に追従)";
        }
        else if (Set_Data.btscaler_on == 1)
        {
          BTN_scaler_on.BackColor = Color.FromArgb(255, 192, 192);
          BTN_scaler_on.Text = "スケーラ有(表示固定)";
        }
        else
        {
          BTN_scaler_on.BackColor = Color.Yellow;
          BTN_scaler_on.Text = "No Data";
        }

        //scaler_asp
        if (Set_Data.btscaler_asp == 0)
        {
          BTN_scaler_asp.BackColor = Color.FromArgb(192, 255, 192);
          BTN_scaler_asp.Text = "アスペクト維持";
        }
        else if (Set_Data.btscaler_asp == 1)
        {
          BTN_scaler_asp.BackColor = Color.FromArgb(255, 192, 192);
          BTN_scaler_asp.Text = "アスペクト無視";
        }
        else
        {
          BTN_scaler_asp.BackColor = Color.Yellow;
          BTN_scaler_asp.Text = "No Data";
        }

        //btImageSelect
        if (Set_Data.btImageSelect == 0)
        {
          BTN_ImageSelect.BackColor = Color.FromArgb(255, 192, 192);
          BTN_ImageSelect.Text = "ＤＶＩ";
        }
        else if (Set_Data.btImageSelect == 1)
        {
          BTN_ImageSelect.BackColor = Color.FromArgb(192, 255, 192);
          BTN_ImageSelect.Text = "ＨＤＭＩ";
        }
        else
        {
          BTN_ImageSelect.BackColor = Color.Yellow;
          BTN_ImageSelect.Text = "No Data";
        }

        //HDCP_ReSet
        if (Set_Data.btHDCP_ReSet == 0)
        {
          BTN_HDCP_ReSet.BackColor = Color.FromArgb(192, 255, 192);
          BTN_HDCP_ReSet.Text = "繰り返し";
        }
        else if (Set_Data.btHDCP_ReSet == 1)
        {
          BTN_HDCP_ReSet.BackColor = Color.FromArgb(255, 192, 192);
          BTN_HDCP_ReSet.Text = "マスク画面出力";
        }
        else
        {
          BTN_HDCP_ReSet.BackColor = Color.Yellow;
          BTN_HDCP_ReSet.Text = "No Data";
        }

        //HDCP_MaskColor
        if (Set_Data.btHDCP_MaskColor == 0)
        {
          BTN_HDCP_MaskColor.BackColor = Color.FromArgb(192, 255, 192);
          BTN_HDCP_MaskColor.Text = "黒色";
        }
        else if (Set_Data.btHDCP_MaskColor == 1)
        {
          BTN_HDCP_MaskColor.BackColor = Color.FromArgb(255, 192, 192);
          BTN_HDCP_MaskColor.Text = "灰色";
        }
        else
        {
          BTN_HDCP_MaskColor.BackColor = Color.Yellow;
          BTN_HDCP_MaskColor.Text = "No Data";
        }

        //サイズ選択
        CMB_scaler.SelectedIndex = Set_Data.btscaler;
        // The byte is used directly as the list index. An index past the last item throws
        // ArgumentOutOfRangeException, the empty catch swallows it, and every setting after it
        // keeps its old display. Here 1 is green and 28 or above is yellow.
        if (Set_Data.btscaler == 1)
        {
          CMB_scaler.BackColor = Color.FromArgb(192, 255, 192);
        }
        else if (Set_Data.btscaler >= 28)
        {
          CMB_scaler.BackColor = Color.Yellow;
        }
        else
        {
          CMB_scaler.BackColor = Color.FromArgb(255, 192, 192);
        }

        //HDCPSelect
        if (Set_Data.btHDCPSelect == 0)
        {
          BTN_HDCPSelect.BackColor = Color.FromArgb(255, 192, 192);
          BTN_HDCPSelect.Text = "自動判別";
        }
        else if (Set_Data.btHDCPSelect == 1)
        {
          BTN_HDCPSelect.BackColor = Color.FromArgb(192, 255, 192);
          BTN_HDCPSelect.Text = "常時ＯＮ";
        }
        else
        {
          BTN_HDCPSelect.BackColor = Color.Yellow;
          BTN_HDCPSelect.Text = "No Data";
        }

        //切断検出時間
        if (Set_Data.btHDCP_CuttingDetectionTime == 0)
        {
          BTN_HDCP_CuttingDetectionTime.BackColor = Color.FromArgb(255, 192, 192);
          BTN_HDCP_CuttingDetectionTime.Text = "入力連動";
          // Time 0 leaves the condition button and waiting-time list editable.
          BTN_Cutting_Conditions.Enabled = true;
          CMB_Waiting_Times.Enabled = true;
        }
        else if (Set_Data.btHDCP_CuttingDetectionTime == 1)
        {
          BTN_HDCP_CuttingDetectionTime.BackColor = Color.FromArgb(192, 255, 192);
          BTN_HDCP_CuttingDetectionTime.Text = "常時出力";
          BTN_Cutting_Conditions.Enabled = false;
          // Time 1 forces Cutting_Conditions to 1 and Waiting_Times to 0 in Set_Data and disables
          // both controls, whatever values were received or loaded.
          Set_Data.btBTN_Cutting_Conditions = 1;
          CMB_Waiting_Times.Enabled = false;
          Set_Data.btBTN_Waiting_Times = 0;
          CMB_Waiting_Times.SelectedIndex = Set_Data.btBTN_Waiting_Times;
          // The "No Data" entry is dropped from the waiting-time list right after index 0 is
          // selected.
          CMB_Waiting_Times.Items.Remove("No Data");
        }
        else
        {
          BTN_HDCP_CuttingDetectionTime.BackColor = Color.Yellow;
          BTN_HDCP_CuttingDetectionTime.Text = "No Data";
          BTN_Cutting_Conditions.Enabled = true;
          CMB_Waiting_Times.Enabled = true;
        }

        //切断検出条件
        if ((Set_Data.btHDCP_CuttingDetectionTime < 2) && (Set_Data.btBTN_Cutting_Conditions > 1))
        {
          // When the time value is 0 or 1, a condition value above 1 is pulled to 1, for example 5
          // → 1. When the time value itself is invalid, the condition value is kept and may show
          // as "No Data".
          Set_Data.btBTN_Cutting_Conditions = 1;
        }

        if (Set_Data.btBTN_Cutting_Conditions == 0)
        {
          BTN_Cutting_Conditions.BackColor = Color.FromArgb(255, 192, 192);
          BTN_Cutting_Conditions.Text = "ＳＤＩ周期信号";
        }
        else if (Set_Data.btBTN_Cutting_Conditions == 1)
        {
          BTN_Cutting_Conditions.BackColor = Color.FromArgb(192, 255, 192);
          BTN_Cutting_Conditions.Text = "ＳＤＩキャリア";
        }
        else
        {
          BTN_Cutting_Conditions.BackColor = Color.Yellow;
          BTN_Cutting_Conditions.Text = "No Data";
        }

        if ((Set_Data.btHDCP_CuttingDetectionTime < 2) && (Set_Data.btBTN_Waiting_Times > 3))
        {
          // Same clamp for waiting times: a value above 3 becomes 0 when the time is 0 or 1, for
          // example 7 → 0. The yellow branch below is therefore reached only when the time value
          // is invalid.
          Set_Data.btBTN_Waiting_Times = 0;
        }



        CMB_Waiting_Times.SelectedIndex = Set_Data.btBTN_Waiting_Times;
        if (Set_Data.btBTN_Waiting_Times == 0)
        {
          CMB_Waiting_Times.BackColor = Color.FromArgb(192, 255, 192);
        }
        else if (Set_Data.btBTN_Waiting_Times >= 4)
        {
          CMB_Waiting_Times.BackColor = Color.Yellow;
        }
        else
        {
          CMB_Waiting_Times.BackColor = Color.FromArgb(255, 192, 192);
        }


        //取得開始時間
        CMB_AcquisitionStartTime.SelectedIndex = Set_Data.btAcquisitionStartTime;
        // Index 0 is green and 6 or above is yellow.
        if (Set_Data.btAcquisitionStartTime == 0)
        {
          CMB_AcquisitionStartTime.BackColor = Color.FromArgb(192, 255, 192);
        }
        else if (Set_Data.btAcquisitionStartTime >= 6)
        {
          CMB_AcquisitionStartTime.BackColor = Color.Yellow;
        }
        else
        {
          CMB_AcquisitionStartTime.BackColor = Color.FromArgb(255, 192, 192);
        }

        //SDI設定選択
        CMB_SDISelect.SelectedIndex = Set_Data.btSDISelect;
        // 1 is green and 3 or above is yellow. 1 is also the fixed value used for older versions
        // and for short files.
        if (Set_Data.btSDISelect == 1)
        {
          CMB_SDISelect.BackColor = Color.FromArgb(192, 255, 192);
        }
        else if (Set_Data.btSDISelect >= 3)
        {
          CMB_SDISelect.BackColor = Color.Yellow;
        }
        else
        {
          CMB_SDISelect.BackColor = Color.FromArgb(255, 192, 192);
        }

        //アナログ減衰量
        CMB_AnalogAttenuator.SelectedIndex = Set_Data.btAnalogAttenuator;
        // 0 is green and 3 or above is yellow; 0 is also the fixed default elsewhere.
        if (Set_Data.btAnalogAttenuator == 0)
        {
          CMB_AnalogAttenuator.BackColor = Color.FromArgb(192, 255, 192);
        }
        else if (Set_Data.btAnalogAttenuator >= 3)
        {
          CMB_AnalogAttenuator.BackColor = Color.Yellow;
        }
        else
        {
          CMB_AnalogAttenuator.BackColor = Color.FromArgb(255, 192, 192);
        }

        return;
      }
      catch (Exception)
      {
      }
    }

    //-------------------------------------------------------------
    // 概要 :ファイル選択ボタン
    // 引数 :なし
    // 戻値 :なし
    //-------------------------------------------------------------
    private void File_Select()
    {
      // Collects the lines after the header; FileDataSet consumes them in order.
      ArrayList LineList = new ArrayList();

      // The dialog's folder and filter are set only for the file-select button; for any other
      // caller the dialog keeps its earlier settings.
      if (NowBtn == BTN_Set_File_Slt)
      {
        OFD_File_Slt.InitialDirectory = @"P:\ITF-7400\設定データ"; //@ -エスケープ文字はそのまま扱う InitialDirectory -ダイアログボックスの初期表示フォルダを指定
        OFD_File_Slt.Filter = "ユーザー設定ファイル(*.usr) |*.usr";          //選択できるファイルの種類を指定したいので filterを設定 
      }

      //ダイアログを初期化  
      OFD_File_Slt.FileName = "";

      if (OFD_File_Slt.ShowDialog() == DialogResult.OK)//[開く（O）]ボタンをクリックした時 
      {
        System.IO.StreamReader stRead = null; //read strem

        try
        {
          // Encoding.Default is the system ANSI code page. The file holds only the header and
          // decimal numbers.
          stRead = new System.IO.StreamReader(OFD_File_Slt.FileName, System.Text.Encoding.Default);

          //ファイルの先頭を調べる
          if ("ITF-7400" != stRead.ReadLine())
          {
            MessageBox.Show("設定ファイル読込みに失敗しました。ファイルを確認してください。",
              "ITF-7400コミュニケーションツール",
              MessageBoxButtons.OK,
              MessageBoxIcon.Hand);
            // The return still runs the finally block, which closes the reader.
            return;
          }

          string line;
          //ファイル末尾まで取り出す。 
          while ((line = stRead.ReadLine()) != null)
          {
            //","がついていたら消す
            int nFind = line.IndexOf(",");
            if (nFind >= 0)
            {
              // Only the first comma is removed, so "1," becomes "1", which byte.Parse then
              // accepts.
              line = line.Remove(nFind, 1);
            }

            LineList.Add(line);
          }

          if (NowBtn == BTN_Set_File_Slt)
          {
            // FileDataSet throws on a bad or missing line, which lands in the catch below with the
            // failure message. Fields parsed before the bad line are already replaced in Set_Data,
            // and the file-name label is not updated.
            FileDataSet(LineList);
            LBL_Set_File_Name.Text = Path.GetFileName(OFD_File_Slt.FileName);
          }

          if (NowBtn == BTN_Set_File_Slt)
          {
            // SetDataSet runs before the "No Data" entries are removed, so the indexes it selects
            // refer to the lists with those entries still present.
            SetDataSet();
            CMB_scaler.Items.Remove("No Data");
            CMB_SDISelect.Items.Remove("No Data");
            CMB_AnalogAttenuator.Items.Remove("No Data");
            CMB_Waiting_Times.Items.Remove("No Data");
            CMB_AcquisitionStartTime.Items.Remove("No Data");
            MessageBox.Show("設定ファイル読込みに成功しました。", "ITF-7400コミュニケーションツール", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
          }
        }

        catch (Exception)
        {
          MessageBox.Show("設定ファイル読込みに失敗しました。ファイルを確認してください。",
            "ITF-7400コミュニケーションツール",
            MessageBoxButtons.OK,
            MessageBoxIcon.Hand);
        }
        finally
        {
          if (stRead != null)
          {
            stRead.Close();
          }
          // The list is emptied in every outcome; it lives only for this call.
          LineList.Clear();
        }
      }
    }

    //-------------------------------------------------------------
    // 概要 :ファイル保存ボタン
    // 引数 :なし
    // 戻値 :なし
    //-------------------------------------------------------------
    private void File_Save()
    {
      if (NowBtn == BTN_Set_File_Save)
      {
        SFD_File_Save.InitialDirectory = @"P:\ITF-7400\設定データ"; //@ -エスケープ文字はそのまま扱う InitialDirectory -ダイアログボックスの初期表示フォルダを指定
        SFD_File_Save.Filter = "ユーザー設定ファイル(*.usr) |*.usr";          //選択できるファイルの種類を指定したいので filterを設定 
      }

      //ダイアログを初期化  
      SFD_File_Save.FileName = "";

      if (SFD_File_Save.ShowDialog() == DialogResult.OK)//[保存（S）]ボタンをクリックした時 
      {
        try
        {
          if (NowBtn == BTN_Set_File_Save)
          {
            // Writes Set_Data as it stands, then SetDataSet redraws the controls from it. Any
            // exception from writing shows the failure message instead.
            FileDataWrite_Usr_Mnt_Encdec(SFD_File_Save.FileName);
          }

          if (NowBtn == BTN_Set_File_Save)
          {
            SetDataSet();
          }

          MessageBox.Show("設定ファイル書き込みに成功しました",
              "ITF-7400コミュニケーションツール",
              MessageBoxButtons.OK,
              MessageBoxIcon.Asterisk);
        }
        catch (Exception)
        {
          MessageBox.Show("ファイル書き込みに失敗しました。",
              "ITF-7400コミュニケーションツール",
              MessageBoxButtons.OK,
              MessageBoxIcon.Hand);
        }
      }
    }

    //-------------------------------------------------------------
    // 概要 :ファイルからのデータセット
    // 引数 :string
    // 戻値 :なし
    //-------------------------------------------------------------
    private void FileDataSet(ArrayList FileList)
    {

      // nIndex walks the list one line per field, in the same order FileDataWrite_Usr_Mnt_Encdec
      // writes them; File_Select has already consumed the header. With fewer than 10 lines, the
      // ArrayList index throws.
      int nIndex = 0;

      try
      {
        Set_Data.btscaler_on = byte.Parse((string)FileList[nIndex]);
        nIndex = nIndex + 1;

        Set_Data.btscaler_asp = byte.Parse((string)FileList[nIndex]);
        nIndex = nIndex + 1;

        Set_Data.btscaler = byte.Parse((string)FileList[nIndex]);
        nIndex = nIndex + 1;

        Set_Data.btImageSelect = byte.Parse((string)FileList[nIndex]);
        nIndex = nIndex + 1;

        Set_Data.btHDCPSelect = byte.Parse((string)FileList[nIndex]);
        nIndex = nIndex + 1;

        Set_Data.btHDCP_ReSet = byte.Parse((string)FileList[nIndex]);
        nIndex = nIndex + 1;

        Set_Data.btHDCP_MaskColor = byte.Parse((string)FileList[nIndex]);
        nIndex = nIndex + 1;

        Set_Data.btHDCP_CuttingDetectionTime = byte.Parse((string)FileList[nIndex]);
        nIndex = nIndex + 1;

        Set_Data.btBTN_Waiting_Times = byte.Parse((string)FileList[nIndex]);
        nIndex = nIndex + 1;

        Set_Data.btBTN_Cutting_Conditions = byte.Parse((string)FileList[nIndex]);
        nIndex = nIndex + 1;

        // Files with only 10 lines lack the later fields and get fixed values. With 10 lines,
        // start time is 0, SDI select 1 and attenuator 0; with 11, start time is read and the
        // other two are fixed; with 13, all are read.
        if (FileList.Count >= 11)
        {
          Set_Data.btAcquisitionStartTime = byte.Parse((string)FileList[nIndex]);
          nIndex = nIndex + 1;
        }
        else
        {
          Set_Data.btAcquisitionStartTime = 0;
        }

        if (FileList.Count >= 12)
        {
          Set_Data.btSDISelect = byte.Parse((string)FileList[nIndex]);
          nIndex = nIndex + 1;

          Set_Data.btAnalogAttenuator = byte.Parse((string)FileList[nIndex]);
          nIndex = nIndex + 1;
        }
        else
        {
          Set_Data.btSDISelect = 1;
          Set_Data.btAnalogAttenuator = 0;
        }
      }
      catch (Exception er)
      {
        // Rethrown so File_Select shows the failure message.
        throw er;
      }
    }

    //-------------------------------------------------------------
    // 概要 :ユーザー設定 ファイル書き込み
    // 引数 :string
    // 戻値 :なし
    //-------------------------------------------------------------
    private void FileDataWrite_Usr_Mnt_Encdec(string FileName)
    {
      StreamWriter sw = null;

      try
      {
        // FileMode.Create replaces any existing file. A StreamWriter over a stream writes UTF-8
        // without a byte order mark; the reader's ANSI code page reads these digits the same way.
        sw = new System.IO.StreamWriter(new FileStream(FileName, FileMode.Create));

        // File_Select checks this header. Each following line is one byte in decimal, in the order
        // FileDataSet reads them, for 14 lines in all.
        sw.WriteLine("ITF-7400");

        sw.WriteLine(Set_Data.btscaler_on);

        sw.WriteLine(Set_Data.btscaler_asp);

        sw.WriteLine(Set_Data.btscaler);

        sw.WriteLine(Set_Data.btImageSelect);

        sw.WriteLine(Set_Data.btHDCPSelect);

        sw.WriteLine(Set_Data.btHDCP_ReSet);

        sw.WriteLine(Set_Data.btHDCP_MaskColor);

        sw.WriteLine(Set_Data.btHDCP_CuttingDetectionTime);

        sw.WriteLine(Set_Data.btBTN_Waiting_Times);

        sw.WriteLine(Set_Data.btBTN_Cutting_Conditions);

        sw.WriteLine(Set_Data.btAcquisitionStartTime);

        sw.WriteLine(Set_Data.btSDISelect);

        sw.WriteLine(Set_Data.btAnalogAttenuator);

      }
      finally
      {
        if (sw != null)
        {
          // Closing the writer also closes the FileStream; exceptions then pass on to File_Save.
          sw.Close();
        }
      }
    }

    //-------------------------------------------------------------
    // 概要 :プロジェクト設定 ファイル書き込み
    // 引数 :string
    // 戻値 :なし
    //-------------------------------------------------------------
    private void FileDataWrite_PJ(string FileName)
    {
      StreamWriter sw = null;

      try
      {
        // Append is false, so an existing file is overwritten, with UTF-16 encoding.
        sw = new System.IO.StreamWriter(FileName, false, System.Text.Encoding.Unicode);
      }
      catch (Exception er)
      {
        // A failure to open shows the exception text instead of passing the exception to the
        // caller.
        MessageBox.Show(er.Message);
      }
      finally
      {
        if (sw != null)
        {
          sw.Close();
        }
      }
    }
  }
}

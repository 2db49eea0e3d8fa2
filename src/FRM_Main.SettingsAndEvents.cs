/*
 * Keeps the form's settings record Set_Data and moves it between the controls, the unit and CSV
 * files. Toggle buttons and combo boxes edit its fields and then call SetDataSet. The status-bar
 * buttons read, send, load, save or reset the record. CreateCommand_SetData turns 23 fields into a
 * hex command, and SetRcvData_Set parses a reply into the same fields plus read-only SDI and
 * frame-rate status. The acquisition start time is held twice, as a combo index and as a unit
 * code, and two remap methods keep them in step on send and receive. Text-to-hex helpers and menu,
 * timer and closing handlers complete the file.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace ITF_7400Tool
{
    public partial class FRM_Main : Form
    {
        /// <summary>
        /// Puts the form back to its reset state: it blanks the status labels and gives the
        /// editable settings their default values.
        /// </summary>
        private void Default_Set()
        {
            // The labels cleared here show version and SDI input status, so they stay empty until
            // a new reply fills them.
            LBL_Set_File_Name.Text = "";
            LBL_Ver.Text = "";
            LBL_FPGAVer.Text = "";
            LBL_DigEDIDVer.Text = "";
            LBL_SDI_H.Text = "";
            LBL_SDI_V.Text = "";
            LBL_FrameRate.Text = "";
            LBL_InputFormat.Text = "";
            LBL_SDIError.Text = "";


            // Only the fields the user can edit are reset; Data7400_1..4, Yobi_02..07,
            // btAcquisitionStartTimeCode, btvol_input and the output fields keep their old values.
            // Every value set here is below the bound that the Send and Save checks test.
            Set_Data.btscaler_on = 0;
            Set_Data.btscaler_asp = 0;
            Set_Data.btscaler = 1;
            Set_Data.btImageSelect = 1;
            Set_Data.btHDCPSelect = 1;
            Set_Data.btHDCP_ReSet = 0;
            Set_Data.btHDCP_MaskColor = 0;
            Set_Data.btHDCP_CuttingDetectionTime = 1;
            Set_Data.btBTN_Waiting_Times = 0;
            Set_Data.btBTN_Cutting_Conditions = 1;
            // Index 0 is the combo's first entry; AcquisitionStartTime_Sort_Send turns it into
            // unit code 1 when Send is pressed.
            Set_Data.btAcquisitionStartTime = 0;
            Set_Data.btSDISelect = 1;
            Set_Data.btAnalogAttenuator =0;
        }

        /// <summary>
        /// Parses the unit's reply as fixed-position hex pairs, two characters per byte. The first
        /// 23 fields are in the same order that CreateCommand_SetData sends them. If the reply is
        /// too short or holds a non-hex pair, every field keeps its value from before the reply and
        /// the exception goes on to the caller, which reports the read as failed.
        /// </summary>
        private void SetRcvData_Set(string RcvCmd)
        {
            // i is the character offset into the reply. The 23 settings take chars 0 to 45, the
            // eight SDI bytes 46 to 61, the frame-rate count 62 to 69, the input format 70 and 71,
            // and the error count 72 to 75. A reply shorter than 76 chars makes Substring throw
            // ArgumentOutOfRangeException.
            int i = 0;
            // Old_Data is what the catch puts back into Set_Data before it rethrows.
            SetData Old_Data = Set_Data;

            try
            {
                Set_Data.btscaler_on = Byte.Parse(RcvCmd.Substring(i, 2), System.Globalization.NumberStyles.HexNumber);
                i += 2;
                Set_Data.btscaler_asp = Byte.Parse(RcvCmd.Substring(i, 2), System.Globalization.NumberStyles.HexNumber);
                i += 2;
                Set_Data.btscaler = Byte.Parse(RcvCmd.Substring(i, 2), System.Globalization.NumberStyles.HexNumber);
                i += 2;
                Set_Data.Data7400_1 = Byte.Parse(RcvCmd.Substring(i, 2), System.Globalization.NumberStyles.HexNumber);
                i += 2;
                Set_Data.Data7400_2 = Byte.Parse(RcvCmd.Substring(i, 2), System.Globalization.NumberStyles.HexNumber);
                i += 2;
                Set_Data.Data7400_3 = Byte.Parse(RcvCmd.Substring(i, 2), System.Globalization.NumberStyles.HexNumber);
                i += 2;
                Set_Data.Data7400_4 = Byte.Parse(RcvCmd.Substring(i, 2), System.Globalization.NumberStyles.HexNumber);
                i += 2;
                Set_Data.btImageSelect = Byte.Parse(RcvCmd.Substring(i, 2), System.Globalization.NumberStyles.HexNumber);
                i += 2;
                Set_Data.btHDCP_ReSet = Byte.Parse(RcvCmd.Substring(i, 2), System.Globalization.NumberStyles.HexNumber);
                i += 2;
                Set_Data.btHDCP_MaskColor = Byte.Parse(RcvCmd.Substring(i, 2), System.Globalization.NumberStyles.HexNumber);
                i += 2;
                Set_Data.btHDCP_CuttingDetectionTime = Byte.Parse(RcvCmd.Substring(i, 2), System.Globalization.NumberStyles.HexNumber);
                i += 2;
                Set_Data.btHDCPSelect = Byte.Parse(RcvCmd.Substring(i, 2), System.Globalization.NumberStyles.HexNumber);
                i += 2;
                Set_Data.btBTN_Cutting_Conditions = Byte.Parse(RcvCmd.Substring(i, 2), System.Globalization.NumberStyles.HexNumber);
                i += 2;
                Set_Data.btBTN_Waiting_Times = Byte.Parse(RcvCmd.Substring(i, 2), System.Globalization.NumberStyles.HexNumber);
                i += 2;
                // The unit's code goes into btAcquisitionStartTimeCode here, not into the combo
                // index; the remap after parsing derives btAcquisitionStartTime from it.
                Set_Data.btAcquisitionStartTimeCode = Byte.Parse(RcvCmd.Substring(i, 2), System.Globalization.NumberStyles.HexNumber);
                i += 2;
                Set_Data.btSDISelect = Byte.Parse(RcvCmd.Substring(i, 2), System.Globalization.NumberStyles.HexNumber);
                i += 2;
                Set_Data.btAnalogAttenuator  = Byte.Parse(RcvCmd.Substring(i, 2), System.Globalization.NumberStyles.HexNumber);
                i += 2;
                Set_Data.Yobi_02 = Byte.Parse(RcvCmd.Substring(i, 2), System.Globalization.NumberStyles.HexNumber);
                i += 2;
                Set_Data.Yobi_03 = Byte.Parse(RcvCmd.Substring(i, 2), System.Globalization.NumberStyles.HexNumber);
                i += 2;
                Set_Data.Yobi_04 = Byte.Parse(RcvCmd.Substring(i, 2), System.Globalization.NumberStyles.HexNumber);
                i += 2;
                Set_Data.Yobi_05 = Byte.Parse(RcvCmd.Substring(i, 2), System.Globalization.NumberStyles.HexNumber);
                i += 2;
                Set_Data.Yobi_06 = Byte.Parse(RcvCmd.Substring(i, 2), System.Globalization.NumberStyles.HexNumber);
                i += 2;
                Set_Data.Yobi_07 = Byte.Parse(RcvCmd.Substring(i, 2), System.Globalization.NumberStyles.HexNumber);
                i += 2;
                // The SDI horizontal and vertical values arrive as four separate bytes each, the
                // byte numbered 4 first, and are stored that way.
                Set_Data.btSDI_H4 = Byte.Parse(RcvCmd.Substring(i, 2), System.Globalization.NumberStyles.HexNumber);
                i += 2;
                Set_Data.btSDI_H3 = Byte.Parse(RcvCmd.Substring(i, 2), System.Globalization.NumberStyles.HexNumber);
                i += 2;
                Set_Data.btSDI_H2 = Byte.Parse(RcvCmd.Substring(i, 2), System.Globalization.NumberStyles.HexNumber);
                i += 2;
                Set_Data.btSDI_H1 = Byte.Parse(RcvCmd.Substring(i, 2), System.Globalization.NumberStyles.HexNumber);
                i += 2;
                Set_Data.btSDI_V4 = Byte.Parse(RcvCmd.Substring(i, 2), System.Globalization.NumberStyles.HexNumber);
                i += 2;
                Set_Data.btSDI_V3 = Byte.Parse(RcvCmd.Substring(i, 2), System.Globalization.NumberStyles.HexNumber);
                i += 2;
                Set_Data.btSDI_V2 = Byte.Parse(RcvCmd.Substring(i, 2), System.Globalization.NumberStyles.HexNumber);
                i += 2;
                Set_Data.btSDI_V1 = Byte.Parse(RcvCmd.Substring(i, 2), System.Globalization.NumberStyles.HexNumber);
                i += 2;

                // The eight hex digits are a count that divides a fixed 24576000. For example
                // "000F0000" is 983040, and 24576000 / 983040 gives 25.0. The divisor is converted
                // to double, so a count of zero gives Infinity and throws nothing.
                Set_Data.dbFrameRate = Math.Round(24576000.0 / Convert.ToInt32(RcvCmd.Substring(i, 8), 16), 2);
                i += 8;

                Set_Data.btInputFormat = Byte.Parse(RcvCmd.Substring(i, 2), System.Globalization.NumberStyles.HexNumber);
                i += 2;

                // Four hex digits are read here, so the error count runs from 0 to 65535.
                Set_Data.dbSDIError = Math.Round((double)Convert.ToInt32(RcvCmd.Substring(i, 4), 16), 2);
                i += 2;

                // Only runs once the whole reply has been parsed, so btAcquisitionStartTime always
                // matches the btAcquisitionStartTimeCode just received.
                AcquisitionStartTime_Sort_Receive();
            }
            catch
            {
                // Rethrowing after the restore lets the caller see that the read failed while
                // Set_Data is back to what it was before.
                Set_Data = Old_Data;
                throw;
            }
        }

        /// <summary>
        /// Turns the unit's acquisition-start code into the combo index. It is the exact inverse of
        /// AcquisitionStartTime_Sort_Send, so a value read and then sent unchanged goes back out
        /// with the same code.
        /// </summary>
        private void AcquisitionStartTime_Sort_Receive()
        {
            try
            {
                // Only codes 0, 1 and 2 are reordered: code 0 becomes index 2, code 1 becomes
                // index 0 and code 2 becomes index 1. For example a received 01 selects the
                // combo's first entry.
                if (Set_Data.btAcquisitionStartTimeCode == 0)
                {
                    Set_Data.btAcquisitionStartTime = 2;
                }
                else if (Set_Data.btAcquisitionStartTimeCode == 1)
                {
                    Set_Data.btAcquisitionStartTime = 0;
                }
                else if (Set_Data.btAcquisitionStartTimeCode == 2)
                {
                    Set_Data.btAcquisitionStartTime = 1;
                }
                else
                {
                    // Codes 3 and up pass through unchanged, so index and code are equal for those
                    // entries.
                    Set_Data.btAcquisitionStartTime = Set_Data.btAcquisitionStartTimeCode;
                }
            }
            catch { }
        }

        //設定データからコマンド作成
        private string CreateCommand_SetData()
        {
            // Builds the Send command from 23 settings fields, each as two upper-case hex digits,
            // in the same order SetRcvData_Set reads them. This gives 46 hex chars and a carriage
            // return, 47 chars in all; scaler_on 1 and scaler_asp 0 start the string with "0100".
            string sCmd = "";

            try
            {
                sCmd = Set_Data.btscaler_on.ToString("X2");
                sCmd += Set_Data.btscaler_asp.ToString("X2");
                sCmd += Set_Data.btscaler.ToString("X2");
                sCmd += Set_Data.Data7400_1.ToString("X2");
                sCmd += Set_Data.Data7400_2.ToString("X2");
                sCmd += Set_Data.Data7400_3.ToString("X2");
                sCmd += Set_Data.Data7400_4.ToString("X2");
                sCmd += Set_Data.btImageSelect.ToString("X2");
                sCmd += Set_Data.btHDCP_ReSet.ToString("X2");
                sCmd += Set_Data.btHDCP_MaskColor.ToString("X2");
                sCmd += Set_Data.btHDCP_CuttingDetectionTime.ToString("X2");
                sCmd += Set_Data.btHDCPSelect.ToString("X2");
                sCmd += Set_Data.btBTN_Cutting_Conditions.ToString("X2");
                sCmd += Set_Data.btBTN_Waiting_Times.ToString("X2");
                // The unit code is sent here, not the combo index, so
                // AcquisitionStartTime_Sort_Send must already have run.
                sCmd += Set_Data.btAcquisitionStartTimeCode.ToString("X2");
                sCmd += Set_Data.btSDISelect.ToString("X2");
                sCmd += Set_Data.btAnalogAttenuator.ToString("X2");
                sCmd += Set_Data.Yobi_02.ToString("X2");
                sCmd += Set_Data.Yobi_03.ToString("X2");
                sCmd += Set_Data.Yobi_04.ToString("X2");
                sCmd += Set_Data.Yobi_05.ToString("X2");
                sCmd += Set_Data.Yobi_06.ToString("X2");
                sCmd += Set_Data.Yobi_07.ToString("X2");
                // The carriage return ends the command; no checksum or length is added.
                sCmd += '\r';
            }
            catch { }

            return (sCmd);
        }

        /// <summary>
        /// Reads a hex string digit by digit, multiplying the running total by 16 each time. "1A"
        /// gives 1*16 + 10 = 26. Upper-case A to F are lowered first so that they match the
        /// lower-case lookup string. A null string throws inside the try and returns 0.
        /// </summary>
        private int hex2int(string x){
            int i,j;
            string cc;
            string hex="0123456789abcdef";
            j = 0;
            try{
                for (i=0;i<x.Length;i++){
                    cc=x[i].ToString();
                    if((x[i] >= 'A')&&(x[i] <= 'F')){
                        cc =cc.ToLower();
                    }
                    // Each digit's value is its position in the lookup string, so '0' to '9' give
                    // 0 to 9 and 'a' to 'f' give 10 to 15.
                    j = j * 16 + hex.IndexOf(cc);
                }
            }
            catch{
                j=0;
            }
            return j;
        }

        /// <summary>
        /// Decodes a string of hex pairs into text. Each pair becomes one byte, and that byte alone
        /// is converted from Encoding.Default to UTF-16 and appended. For example "4142" gives
        /// "AB".
        /// </summary>
        private string BinaryToSJIS(string sBinary)
        {
            string sData = "";

            try
            {
                int limsize = sBinary.Length;
                // Halving the length with integer division drops a trailing odd character, so
                // "414" decodes only "41".
                limsize = limsize / 2;
                for (int index = 0; index < limsize; index++)
                {
                    string strTarget = sBinary.Substring(index * 2, 2);
                    int Hexnum = int.Parse(strTarget, System.Globalization.NumberStyles.HexNumber);
                    byte[] bAry = new byte[] { (byte)Hexnum };
                    byte[] b = Encoding.Convert(Encoding.Default, Encoding.Unicode, bAry);
                    sData += Encoding.Unicode.GetString(b);
                }
            }
            catch
            {
                // If any pair is not hex, the whole result is discarded and an empty string comes
                // back, not the part decoded so far.
                return ("");
            }
            return (sData);
        }

        /// <summary>
        /// Writes each character of the string as two upper-case hex digits of its code cast to a
        /// byte, so "AB" gives "4142". This is the reverse of BinaryToSJIS for single-byte text.
        /// </summary>
        private string AsciiToBinary(string sAscii)
        {
            string sBinary = "";

            try
            {
                int limsize = sAscii.Length;
                for (int index = 0; index < limsize; index++)
                {
                    char cData = sAscii[index];
                    byte byData = (byte)cData;
                    sBinary += byData.ToString("X2");
                }
            }
            catch
            {
                return ("");
            }
            return (sBinary);
        }

        /// <summary>
        /// Encodes each character on its own, from UTF-16 to Encoding.Default, and writes the first
        /// resulting byte as two hex digits.
        /// </summary>
        private string SJISToBinary(string sAscii)
        {
            string sBinary = "";

            try
            {
                int limsize = sAscii.Length;
                for (int index = 0; index < limsize; index++)
                {
                    byte[] Unicode = Encoding.Unicode.GetBytes(sAscii.ToCharArray(), index, 1);
                    byte[] Ar = Encoding.Convert(Encoding.Unicode, Encoding.Default, Unicode);
                    // Only Ar[0] is kept, so a character that Encoding.Default encodes as more
                    // than one byte adds just its first byte to the output.
                    byte byData = Ar[0];
                    sBinary += byData.ToString("X2");
                }
            }
            catch
            {
                return ("");
            }
            return (sBinary);
        }

        //受信したデータ2バイト⇒１バイト変換
        private string Change2_1byte(byte[] RcvData)
        {
            // Decodes the received bytes as ASCII two at a time and joins the pieces. For example
            // 5 bytes give 4 chars, because the loop runs Length / 2 times and a trailing odd byte
            // is dropped. ASCII decoding turns bytes above 0x7F into '?'.
            string sbuf;
            int j = 0;

            string sRcvData = "";

            for (int i = 0; i < RcvData.Length / 2; i++)
            {
                sbuf = Encoding.ASCII.GetString(RcvData, j, 2);
                j += 2;
                sRcvData += sbuf;
            }
            return sRcvData;
        }

        /// <summary>
        /// Handles the status-bar buttons by switching on the control name, so a renamed button
        /// stops doing anything. Any exception from the chosen action is dropped here without a
        /// message.
        /// </summary>
        private void SetDefault_StatusBar_BTN_Click(object sender, EventArgs e)
        {
            Button bt = (Button)sender;
            // NowBtn is set before the action runs. Read and Send both call Data_Send, and NowBtn
            // is the only thing set here that tells them apart.
            NowBtn = bt;

            try
            {
                switch (bt.Name)
                {
                    //Readボタン************************************************
                    case "BTN_Set_Rcv":
                        // Nothing is checked before a Read, because the reply overwrites the
                        // settings.
                        Data_Send();
                        break;
                    //Sendボタン************************************************
                    case "BTN_Set_Send":
                        // Must run before Data_Send so the command is built from the remapped
                        // btAcquisitionStartTimeCode and not from the combo index.
                        AcquisitionStartTime_Sort_Send();

                        //data 7400 操作無し
                        if ((Set_Data.btscaler_on < 2)
                        && (Set_Data.btscaler_asp < 2)
                        && (Set_Data.btscaler < 28)
                        && (Set_Data.btImageSelect < 2)
                        && (Set_Data.btHDCPSelect < 2)
                        && (Set_Data.btHDCP_ReSet < 2)
                        && (Set_Data.btHDCP_MaskColor < 2)
                        && (Set_Data.btHDCP_CuttingDetectionTime < 2)
                        && (Set_Data.btBTN_Waiting_Times < 4)
                        && (Set_Data.btBTN_Cutting_Conditions < 2)
                        && (Set_Data.btAcquisitionStartTime < 6)
                        && (Set_Data.btSDISelect < 3)
                        && (Set_Data.btAnalogAttenuator < 3))
                        {
                            // Each bound tested above is the number of valid choices for that
                            // field, so a field holding a value at or past its bound, such as one
                            // left unset, stops the send. The check uses btAcquisitionStartTime,
                            // the combo index, while the command carries the remapped code.
                            Data_Send();
                        }
                        else
                        {
                            // The box only informs the user; nothing is sent and Set_Data is left
                            // as it is.
                            if (MessageBox.Show("未設定の項目があります。\n送信するには全項目を設定してください。", "No Data", MessageBoxButtons.OK, MessageBoxIcon.Error) == DialogResult.OK)
                            {
                            }
                        }
                        break;
                    //CSVファイル選択ボタン*************************************
                    case "BTN_Set_File_Slt":
                        // Loading a file is not range-checked here.
                        File_Select();
                        break;
                    //CSVファイル保存ボタン*************************************
                    case "BTN_Set_File_Save":
                        // The same 13 bounds as Send guard saving, so a saved file never holds a
                        // value outside them. Unlike Send, no remap runs first, so
                        // btAcquisitionStartTimeCode may still hold its older value.
                        if ((Set_Data.btscaler_on < 2)
                        && (Set_Data.btscaler_asp < 2)
                        && (Set_Data.btscaler < 28)
                        && (Set_Data.btImageSelect < 2)
                        && (Set_Data.btHDCPSelect < 2)
                        && (Set_Data.btHDCP_ReSet < 2)
                        && (Set_Data.btHDCP_MaskColor < 2)
                        && (Set_Data.btHDCP_CuttingDetectionTime < 2)
                        && (Set_Data.btBTN_Waiting_Times < 4)
                        && (Set_Data.btBTN_Cutting_Conditions < 2)
                        && (Set_Data.btAcquisitionStartTime < 6)
                        && (Set_Data.btSDISelect < 3)
                        && (Set_Data.btAnalogAttenuator < 3))
                        {
                            File_Save();
                        }
                        else
                        {
                            if (MessageBox.Show("未設定の項目があります。\n保存するには全項目を設定してください。", "No Data", MessageBoxButtons.OK, MessageBoxIcon.Error) == DialogResult.OK)
                            {
                            }
                        }
                        break;

                    //デフォルト値に戻すボタン***********************************
                    case "BTN_Set_Default":
                        // Cancel leaves both the settings and the combos unchanged.
                        if (MessageBox.Show("デフォルトの設定に戻します。よろしいですか？", "ITF-7400", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
                        {
                            Default_Set();

                            // After Default_Set every checked field holds a real choice, so the
                            // "No Data" placeholders are taken out of all five combos. Remove does
                            // nothing for a combo whose placeholder is already gone.
                            CMB_scaler.Items.Remove("No Data");
                            CMB_Waiting_Times.Items.Remove("No Data");
                            CMB_AcquisitionStartTime.Items.Remove("No Data");
                            CMB_SDISelect.Items.Remove("No Data");
                            CMB_AnalogAttenuator.Items.Remove("No Data");

                            // SetDataSet runs last, after both the fields and the combo items are
                            // settled.
                            SetDataSet();
                        }
                        break;
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Turns the combo index into the unit's code: index 0 sends code 1, index 1 sends code 2,
        /// index 2 sends code 0, and any higher index is sent as itself. For example the third
        /// entry (index 2) goes out as 00.
        /// </summary>
        private void AcquisitionStartTime_Sort_Send()
        {
            try
            {
                if (Set_Data.btAcquisitionStartTime == 0)
                {
                    Set_Data.btAcquisitionStartTimeCode = 1;
                }
                else if (Set_Data.btAcquisitionStartTime == 1)
                {
                    Set_Data.btAcquisitionStartTimeCode = 2;
                }
                else if (Set_Data.btAcquisitionStartTime == 2)
                {
                    Set_Data.btAcquisitionStartTimeCode = 0;
                }
                else
                {
                    Set_Data.btAcquisitionStartTimeCode = Set_Data.btAcquisitionStartTime;
                }
            }
            catch { }
        }

        //Buttonのデフォルト状態生成
        private void BTN_SetDefault_Click(object sender, EventArgs e)
        {
            // Each button flips its field between 0 and 1, and any value other than 0 becomes 0. A
            // sender that is not a Button throws on the cast and is dropped by the catch.
            try
            {
                Button bt = (Button)sender;

                switch (bt.Name)
                {
                    case "BTN_scaler_on":
                        if (Set_Data.btscaler_on == 0)
                        {
                            Set_Data.btscaler_on = 1;
                        }
                        else
                        {
                            Set_Data.btscaler_on = 0; 
                        }
                        break;
                    case "BTN_scaler_asp":
                        if (Set_Data.btscaler_asp == 0)
                        {

                            Set_Data.btscaler_asp = 1;
                        }
                        else
                        {

                            Set_Data.btscaler_asp = 0;
                        }
                        break;
                    // btvol_input, btOutPut_Image and btOutPut_Audio can be changed here but are
                    // not part of the command or the Send and Save checks shown in this file.
                    case "BTN_vol_input":
                        if(Set_Data.btvol_input == 0)
                        {
                            Set_Data.btvol_input = 1;
                        }
                        else
                        {
                            Set_Data.btvol_input = 0;
                        }
                        break;
                    // The two output buttons cycle through three states, 0 to 1 to 2 and back to
                    // 0. Any value outside 0 to 2 goes back to 0.
                    case "BTN_OutPut_Image":
                        if (Set_Data.btOutPut_Image == 0)
                        {
                            Set_Data.btOutPut_Image = 1;
                        }
                        else if (Set_Data.btOutPut_Image == 1)
                        {
                            Set_Data.btOutPut_Image = 2;
                        }
                        else if (Set_Data.btOutPut_Image == 2)
                        {
                            Set_Data.btOutPut_Image = 0;
                        }
                        else
                        {
                            Set_Data.btOutPut_Image = 0;
                        }
                        break;
                    case "BTN_OutPut_Audio":
                        if (Set_Data.btOutPut_Audio == 0)
                        {
                            Set_Data.btOutPut_Audio = 1;
                        }
                        else if (Set_Data.btOutPut_Audio == 1)
                        {
                            Set_Data.btOutPut_Audio = 2;
                        }
                        else if (Set_Data.btOutPut_Audio == 2)
                        {
                            Set_Data.btOutPut_Audio = 0;
                        }
                        else
                        {
                            Set_Data.btOutPut_Audio = 0;
                        }
                        break;
                    case "BTN_ImageSelect":
                        if (Set_Data.btImageSelect == 0)
                        {
                            Set_Data.btImageSelect = 1;
                        }
                        else
                        {
                            Set_Data.btImageSelect = 0;
                        }
                        break;
                    case "BTN_HDCP_ReSet":
                        if (Set_Data.btHDCP_ReSet == 0)
                        {
                            Set_Data.btHDCP_ReSet = 1;
                        }
                        else
                        {
                            Set_Data.btHDCP_ReSet = 0;
                        }
                        break;
                    case "BTN_HDCP_MaskColor":
                        if (Set_Data.btHDCP_MaskColor == 0)
                        {
                            Set_Data.btHDCP_MaskColor = 1;
                        }
                        else
                        {
                            Set_Data.btHDCP_MaskColor = 0;
                        }
                        break;
                    case "BTN_HDCP_CuttingDetectionTime":
                        if (Set_Data.btHDCP_CuttingDetectionTime == 0)
                        {
                            Set_Data.btHDCP_CuttingDetectionTime = 1;
                        }
                        else
                        {
                            Set_Data.btHDCP_CuttingDetectionTime = 0;
                        }
                        break;
                    case "BTN_Cutting_Conditions":
                        if (Set_Data.btBTN_Cutting_Conditions == 0)
                        {
                            Set_Data.btBTN_Cutting_Conditions = 1;
                        }
                        else
                        {
                            Set_Data.btBTN_Cutting_Conditions = 0;
                        }
                        break;
                    case "BTN_HDCPSelect":
                        if (Set_Data.btHDCPSelect == 0)
                        {
                            Set_Data.btHDCPSelect = 1;
                        }
                        else
                        {
                            Set_Data.btHDCPSelect = 0;
                        }
                        break;
                }
                // SetDataSet runs after every click, including for a button name not listed above.
                SetDataSet();
            }
            catch { }
        }

        //CMBのデフォルト状態生成
        private void CMB_SetDefault_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Stores the committed combo index straight into the matching field, so the order of a
            // combo's items must match the order of the field's codes.
            try
            {
                ComboBox cb = (ComboBox)sender;

                switch (cb.Name)
                {
                    case "CMB_scaler":
                        // An index below the field's bound is a real choice, so the "No Data"
                        // placeholder is removed and cannot be picked again.
                        if (CMB_scaler.SelectedIndex < 28)
                        {
                            CMB_scaler.Items.Remove("No Data");
                        }
                        Set_Data.btscaler = (byte)CMB_scaler.SelectedIndex;
                        break;
                    case "CMB_Waiting_Times":
                        if (CMB_Waiting_Times.SelectedIndex < 4)
                        {
                            CMB_Waiting_Times.Items.Remove("No Data");
                        }
                        Set_Data.btBTN_Waiting_Times = (byte)CMB_Waiting_Times.SelectedIndex;
                        break;
                    case "CMB_AcquisitionStartTime":
                        if (CMB_AcquisitionStartTime.SelectedIndex < 6)
                        {
                            CMB_AcquisitionStartTime.Items.Remove("No Data");
                        }
                        // Only the combo index is stored here; the code sent to the unit is
                        // derived from it when Send is pressed.
                        Set_Data.btAcquisitionStartTime = (byte)CMB_AcquisitionStartTime.SelectedIndex;
                        break;
                    case "CMB_SDISelect":
                        if (CMB_SDISelect.SelectedIndex < 3)
                        {
                            CMB_SDISelect.Items.Remove("No Data");
                        }
                        Set_Data.btSDISelect = (byte)CMB_SDISelect.SelectedIndex;
                        break;
                    case "CMB_AnalogAttenuator":
                        if (CMB_AnalogAttenuator.SelectedIndex < 3)
                        {
                            CMB_AnalogAttenuator.Items.Remove("No Data");
                        }
                        Set_Data.btAnalogAttenuator = (byte)CMB_AnalogAttenuator.SelectedIndex;
                        break;
                }
                // SetDataSet runs once the field is stored, so it sees the new value.
                SetDataSet();
            }
            catch { }
        }

        /// <summary>
        /// ConnectinInfoSetState runs before the dialog opens. ConnectinInfoGetState and
        /// WriteInitial run only when the dialog returns OK, so Cancel leaves the connection
        /// settings and data as they were.
        /// </summary>
        private void MSP_Com_Click(object sender, EventArgs e)
        {
            //本体との接続情報を取得
            ConnectinInfoSetState();

            if (FM_Cnt.ShowDialog() == DialogResult.OK)             //接続設定
            {
                //本体との接続情報を取得
                ConnectinInfoGetState();

                //起動時全データの初期化
                WriteInitial();
            }
        }

        private void TMR_ConnectError_Tick(object sender, EventArgs e)
        {
            // The timer is turned off before the modal message box opens. A Windows Forms timer
            // keeps raising Tick while the box is open, so without this the connection would be
            // torn down and the error shown again on every interval.
            TMR_ConnectError.Enabled = false;

            DisposeConnection();            //接続破棄

            MessageBox.Show("タイムアウトが発生しました。接続を確認してください。", "通信エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void FRM_Main_FormClosing(object sender, FormClosingEventArgs e)
        {
            // This asks on every close, including the one started by the Close menu item;
            // answering Cancel keeps the form open.
            if (MessageBox.Show("設定ツールを終了します。よろしいですか？", "終了", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.Cancel)
            {
                e.Cancel = true;
            }
        }

        private void MSP_Version_Click(object sender, EventArgs e)
        {
            // ShowDialog keeps the main form blocked until the version dialog closes.
            FM_Ver.ShowDialog();
        }

        private void MSP_Close_Click(object sender, EventArgs e)
        {   //閉じるボタン
            // Close goes through FRM_Main_FormClosing, so the user is still asked to confirm.
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose, not from a finalizer, and
            // base.Dispose always runs afterwards.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

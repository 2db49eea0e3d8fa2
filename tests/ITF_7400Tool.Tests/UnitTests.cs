/*
 * Drives the tool's main window against a Unit peer listening on UDP, clicking buttons and reading
 * labels, combo boxes and private fields. xUnit builds a fresh Unit, Tool and Popups for each
 * test, so popup counts start at zero and every test points the form's fields at the unit's port
 * before its first click. Exchange counts the message boxes kept so far, which lets it wait for
 * the boxes that one click raises.
 */
using System;
using UnitStub;
using Xunit;

namespace ITF_7400Tool.Tests
{
    // Reads, sends and the time-out through the tool's own connection code, with the stand-in unit as the peer over UDP.
    public class UnitTests : IDisposable
    {
        const int UNIT_PORT = 21001;
        readonly Unit unit = new Unit();
        readonly Tool tool = new Tool();
        readonly Popups popups = new Popups();

        public UnitTests()
        {
            // Set through reflection on the UI thread before any click, so every exchange in the
            // test uses these values; the receive port is one above the send port, 21002 here.
            tool.Set("nConnectType", 1);
            tool.Set("nSendPort", UNIT_PORT);
            tool.Set("nReceivePort", UNIT_PORT + 1);
        }

        public void Dispose()
        {
            // The popup watcher thread stops before the window is disposed, and the unit stops
            // last.
            popups.Dispose();
            tool.Dispose();
            unit.Stop();
        }

        // Clicks a button that talks to the unit: its confirm box and the exchange's last box.
        string Exchange(string button)
        {
            // Captured before the click so the wait targets new boxes: with 3 boxes already kept,
            // it waits for 5 and returns Texts[4]. The confirm box gets the default OK because
            // nothing is queued.
            int n = popups.Texts.Count;
            tool.Click(button);
            return popups.WaitFor(n + 2);
        }

        [Fact]
        public void ReadShowsWhatTheUnitHolds()
        {
            unit.StartUdp(UNIT_PORT);
            Assert.Equal("設定受信に成功しました", Exchange("BTN_Set_Rcv"));
            Assert.Equal("V2.00", tool.Text("LBL_Ver"));
            Assert.Equal("1.02", tool.Text("LBL_FPGAVer"));
            Assert.Equal("01.00", tool.Text("LBL_DigEDIDVer"));
            Assert.Equal("1920", tool.Text("LBL_SDI_H"));
            Assert.Equal("1080", tool.Text("LBL_SDI_V"));
            Assert.Equal("60.00", tool.Text("LBL_FrameRate"));
            Assert.Equal("ＳＭＰＴＥフォーマット", tool.Text("LBL_InputFormat"));
            Assert.Equal("0.00", tool.Text("LBL_SDIError"));
            Assert.Equal("常時出力", tool.Text("BTN_HDCP_CuttingDetectionTime"));
            Assert.Equal("1920x1080", tool.Text("CMB_scaler"));
            Assert.Equal("タイプ1", tool.Text("CMB_AcquisitionStartTime"));
            Assert.False(tool.Get<bool>("bConnected"));
        }

        [Fact]
        public void SendStoresTheScreenWithTheRemappedStartCodeAndReadsBack()
        {
            unit.StartUdp(UNIT_PORT);
            tool.Click("BTN_Set_Send");
            // Only one box appears and nothing reaches the unit, so WaitFor(1) works because this
            // is the test's first box.
            Assert.Equal("未設定の項目があります。\n送信するには全項目を設定してください。", popups.WaitFor(1));
            Assert.Equal("0000010000000001000001010100010100000000000000", unit.sSettings);

            // Defaults fill every item, and Choose raises the commit event as a user's pick would,
            // so the send gets past the check that stopped the first click.
            tool.Click("BTN_Set_Default");
            tool.Click("BTN_scaler_on");
            tool.Choose("CMB_AcquisitionStartTime", 2);
            tool.Choose("CMB_AnalogAttenuator", 2);
            Assert.Equal("設定送信に成功しました", Exchange("BTN_Set_Send"));
            Assert.Equal("0100010000000001000001010100000102000000000000", unit.sSettings);

            // Defaults are restored before the read, so the texts checked afterward come from the
            // unit and not from the screen.
            tool.Click("BTN_Set_Default");
            Assert.Equal("設定受信に成功しました", Exchange("BTN_Set_Rcv"));
            Assert.Equal("スケーラ有(表示固定)", tool.Text("BTN_scaler_on"));
            Assert.Equal("タイプ3", tool.Text("CMB_AcquisitionStartTime"));
            Assert.Equal("-6dB", tool.Text("CMB_AnalogAttenuator"));
        }

        [Fact]
        public void NoAnswerTimesOutClosesAndTheNextReadWorks()
        {
            // No unit has been started yet, so the read gets no answer; its two boxes are the
            // confirm box and the time-out box.
            int n = popups.Texts.Count;
            tool.Click("BTN_Set_Rcv");
            Assert.Equal("タイムアウトが発生しました。接続を確認してください。", popups.WaitFor(n + 2));
            Assert.False(tool.Get<bool>("bConnected"));

            unit.StartUdp(UNIT_PORT);
            Assert.Equal("設定受信に成功しました", Exchange("BTN_Set_Rcv"));
        }

        [Fact]
        public void Read_OldFirmwareFailsAndForcesTheSettingsItLacks()
        {
            unit.sSettings = "0000010000000001000001010100020202000000000000";
            unit.StartUdp(UNIT_PORT);

            // The version is changed while the unit keeps running, and each read leaves different
            // forced values: 1, 1, 0 under 1.50 and 0, 1, 0 under 1.05.
            unit.sVersion = "1.50";
            Assert.Equal("設定受信に失敗しました\n\r本体のプログラムバージョンを確認してください", Exchange("BTN_Set_Rcv"));
            SetData data = tool.Get<SetData>("Set_Data");
            Assert.Equal(new byte[] { 1, 1, 0 }, new[] { data.btAcquisitionStartTime, data.btSDISelect, data.btAnalogAttenuator });

            unit.sVersion = "1.05";
            Assert.Equal("設定受信に失敗しました\n\r本体のプログラムバージョンを確認してください", Exchange("BTN_Set_Rcv"));
            data = tool.Get<SetData>("Set_Data");
            Assert.Equal(new byte[] { 0, 1, 0 }, new[] { data.btAcquisitionStartTime, data.btSDISelect, data.btAnalogAttenuator });
            Assert.Equal("V1.05", tool.Text("LBL_Ver"));
        }

        [Fact]
        public void NotReadyAndAnotherModelEndTheExchangeWithTheirMessages()
        {
            unit.StartUdp(UNIT_PORT);
            unit.bNotReady = true;
            Assert.Equal("ITF-7400を設定できる状態にしてください", Exchange("BTN_Set_Rcv"));
            // Defaults are needed here because a send from an incomplete screen stops at its own
            // box and never reaches the unit.
            tool.Click("BTN_Set_Default");
            Assert.Equal("ITF-7400を設定できる状態にしてください", Exchange("BTN_Set_Send"));

            unit.sName = "ITF-7300";
            Assert.Equal("ITF-7400を接続してください\n\r接続が正しい場合は本体のプログラムバージョンを確認してください",
                         Exchange("BTN_Set_Rcv"));
            // After the model-name mismatch, the version label stays empty and the tool is left
            // unconnected.
            Assert.Equal("", tool.Text("LBL_Ver"));
            Assert.False(tool.Get<bool>("bConnected"));
        }
    }
}

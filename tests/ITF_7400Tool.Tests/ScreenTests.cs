/*
 * Drives the main form through its controls and checks both the screen and the stored fields. It
 * covers the start state, the connection dialog, the toggle buttons and combos, the defaults
 * prompt, the version dialog and the close prompt. Answers for dialogs are queued on Popups before
 * the click that opens them. WaitFor returns the text of an expected message box, so it can be
 * compared directly.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace ITF_7400Tool.Tests
{
    public class ScreenTests
    {
        [Fact]
        public void StartShowsEmptyStatusAndNoDataOnYellow()
        {
            using (Tool tool = new Tool())
            {
                // Before anything is read from the unit, the status labels are empty, every
                // setting reads No Data and unset buttons are yellow.
                Assert.Equal("", tool.Text("LBL_Ver"));
                Assert.Equal("", tool.Text("LBL_FrameRate"));
                Assert.Equal("No Data", tool.Text("BTN_scaler_on"));
                Assert.Equal(Color.Yellow, tool.Run(() => tool.Get<Button>("BTN_HDCP_CuttingDetectionTime").BackColor));
                Assert.Equal("No Data", tool.Text("CMB_scaler"));
                Assert.Equal("No Data", tool.Text("CMB_AnalogAttenuator"));
            }
        }

        [Fact]
        public void ConnectionDialogStoresSettingsResetsScreenAndRejectsBadPort()
        {
            using (Tool tool = new Tool())
            using (Popups popups = new Popups())
            {
                // One item is changed first so that the reset after the dialog's OK can be seen.
                tool.Click("BTN_scaler_on");
                Assert.NotEqual("No Data", tool.Text("BTN_scaler_on"));

                string sShown = null;
                // The handler records the dialog's initial values. It then picks TCP/IP, the
                // second TCP type, the third serial port and send port 21011, and closes with OK.
                popups.Then(f =>
                {
                    FRM_Connect cnt = (FRM_Connect)f;
                    sShown = cnt.RDB_232C.Checked + " " + cnt.CMB_Port.Text + " " + cnt.TXT_IPAdress.Text;
                    cnt.RDB_TCPIP.Checked = true;
                    cnt.CMB_TcpType.SelectedIndex = 1;
                    cnt.CMB_Port.SelectedIndex = 2;
                    cnt.TXT_SendPort.Text = "21011";
                    f.DialogResult = DialogResult.OK;
                });
                tool.Run(() => tool.Get<ToolStripMenuItem>("MSP_Com").PerformClick());
                // The first opening shows RS-232C selected, with COM1 and 127.0.0.1.
                Assert.Equal("True COM1 127.0.0.1", sShown);
                // OK stores connection type 3 and the send port, and applies COM3 to the serial
                // port even though TCP/IP was chosen. It then resets the screen to No Data.
                Assert.Equal(3, tool.Get<int>("nConnectType"));
                Assert.Equal(21011, tool.Get<int>("nSendPort"));
                Assert.Equal("COM3", tool.Run(() => tool.Get<System.IO.Ports.SerialPort>("SLP_232C").PortName));
                Assert.Equal("No Data", tool.Text("BTN_scaler_on"));

                // The second opening shows TCP/IP and サーバー, which proves the first choices were
                // kept. A non-numeric receive port then has to be rejected.
                popups.Then(f =>
                {
                    FRM_Connect cnt = (FRM_Connect)f;
                    sShown = cnt.RDB_TCPIP.Checked + " " + cnt.CMB_TcpType.Text;
                    cnt.RDB_UDP.Checked = true;
                    cnt.TXT_RecivePort.Text = "abc";
                    f.DialogResult = DialogResult.OK;
                });
                tool.Run(() => tool.Get<ToolStripMenuItem>("MSP_Com").PerformClick());
                // The bad port gives the settings error, and nConnectType stays 3, so a rejected
                // dialog keeps the previous connection type.
                Assert.StartsWith("通信設定エラーです。", popups.WaitFor(1));
                Assert.Equal("True サーバー", sShown);
                Assert.Equal(3, tool.Get<int>("nConnectType"));
            }
        }

        [Fact]
        public void TogglesAndCombosChangeTheSettings()
        {
            using (Tool tool = new Tool())
            {
                // From No Data, the first click gives 入力連動 and enables the cutting-conditions
                // button.
                tool.Click("BTN_HDCP_CuttingDetectionTime");
                Assert.Equal("入力連動", tool.Text("BTN_HDCP_CuttingDetectionTime"));
                Assert.True(tool.Run(() => tool.Get<Button>("BTN_Cutting_Conditions").Enabled));

                // The second click gives 常時出力. It also resets the cutting conditions to ＳＤＩキャリア
                // and the waiting time to 0秒, and disables both controls.
                tool.Click("BTN_HDCP_CuttingDetectionTime");
                Assert.Equal("常時出力", tool.Text("BTN_HDCP_CuttingDetectionTime"));
                Assert.Equal("ＳＤＩキャリア", tool.Text("BTN_Cutting_Conditions"));
                Assert.Equal("0秒", tool.Text("CMB_Waiting_Times"));
                Assert.False(tool.Run(() => tool.Get<Button>("BTN_Cutting_Conditions").Enabled || tool.Get<ComboBox>("CMB_Waiting_Times").Enabled));

                // Choosing item 3 stores 3 in btscaler. The combo has 28 items and turns from No
                // Data yellow to RGB 255, 192, 192.
                tool.Choose("CMB_scaler", 3);
                Assert.Equal(3, tool.Get<SetData>("Set_Data").btscaler);
                Assert.Equal(28, tool.Run(() => tool.Get<ComboBox>("CMB_scaler").Items.Count));
                Assert.Equal(Color.FromArgb(255, 192, 192), tool.Run(() => tool.Get<ComboBox>("CMB_scaler").BackColor));
            }
        }

        [Fact]
        public void DefaultsOnlyAfterOk()
        {
            using (Tool tool = new Tool())
            using (Popups popups = new Popups())
            {
                // Cancel on the confirmation leaves every item at No Data.
                popups.Then(DialogResult.Cancel);
                tool.Click("BTN_Set_Default");
                Assert.Equal("No Data", tool.Text("BTN_scaler_on"));

                // With nothing queued this time, the click applies the defaults.
                tool.Click("BTN_Set_Default");
                Assert.Equal("スケーラ無(入力に追従)", tool.Text("BTN_scaler_on"));
                Assert.Equal("1920x1080", tool.Text("CMB_scaler"));
                Assert.Equal("HD-SDI", tool.Text("CMB_SDISelect"));
                Assert.Equal("常時出力", tool.Text("BTN_HDCP_CuttingDetectionTime"));
            }
        }

        [Fact]
        public void VersionDialogAndCloseAsksFirst()
        {
            using (Tool tool = new Tool())
            using (Popups popups = new Popups())
            {
                string sShown = null;
                // The handler joins the Text of every control on the version dialog, so both
                // labels can be checked at once.
                popups.Then(f =>
                {
                    foreach (Control c in f.Controls)
                    {
                        sShown += c.Text + "\n";
                    }
                    f.DialogResult = DialogResult.OK;
                });
                tool.Run(() => tool.Get<ToolStripMenuItem>("MSP_Version").PerformClick());
                Assert.Contains("ITF-7400コミュニケーションツール", sShown);
                Assert.Contains("Version 1.0.0.0", sShown);

                // Cancel on the close question keeps the form visible.
                popups.Then(DialogResult.Cancel);
                tool.Run(() => tool.Get<ToolStripMenuItem>("MSP_Close").PerformClick());
                Assert.Equal("設定ツールを終了します。よろしいですか？", popups.WaitFor(1));
                Assert.True(tool.Run(() => tool.Form.Visible));

                // Closing the form directly raises a second popup. With nothing queued, the form
                // then closes and is disposed.
                tool.Run(() => tool.Form.Close());
                popups.WaitFor(2);
                Assert.True(tool.Form.IsDisposed);
            }
        }
    }
}

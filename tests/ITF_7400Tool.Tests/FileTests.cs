/*
 * Tests settings files through the main form. Saving is refused while any item is unset. A saved
 * file holds a header line and one value per line, and loading it restores the buttons, the combos
 * and the file-name label. A file opened exclusively elsewhere makes saving fail. Each test gets
 * its own temporary folder, created in the constructor and deleted with its contents in Dispose,
 * so tests never see each other's files.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace ITF_7400Tool.Tests
{
    public class FileTests : IDisposable
    {
        /// <summary>
        /// A new GUID per instance makes the folder name unique, and xUnit creates a fresh instance
        /// for each test.
        /// </summary>
        readonly string sDir = Path.Combine(Path.GetTempPath(), "itf7400-" + Guid.NewGuid().ToString("N"));

        public FileTests()
        {
            Directory.CreateDirectory(sDir);
        }

        public void Dispose()
        {
            Directory.Delete(sDir, true);
        }

        [Fact]
        public void SaveThenLoadShowsTheSavedValues()
        {
            string sFile = Path.Combine(sDir, "saved.usr");
            using (Tool tool = new Tool())
            using (Popups popups = new Popups())
            {
                // Right after start every item is No Data, so the save is refused with the
                // unset-items warning.
                tool.Click("BTN_Set_File_Save");
                Assert.Equal("未設定の項目があります。\n保存するには全項目を設定してください。", popups.WaitFor(1));

                // The defaults fill every item so the save can go ahead. The aspect toggle and
                // combo item 4 then make the file differ from the defaults.
                tool.Click("BTN_Set_Default");
                tool.Click("BTN_scaler_asp");
                tool.Choose("CMB_AcquisitionStartTime", 4);
                popups.Then(tool.PickFile("SFD_File_Save", sFile));
                tool.Click("BTN_Set_File_Save");
                Assert.Equal("設定ファイル書き込みに成功しました", popups.WaitFor(3));
                // The file starts with the ITF-7400 header line, followed by one value per line.
                // The chosen combo index 4 appears as 4.
                Assert.Equal(new[] { "ITF-7400", "0", "1", "1", "1", "1", "0", "0", "1", "0", "1", "4", "1", "0" },
                             File.ReadAllLines(sFile));

                // Both items are changed back before loading, so the checks below prove the values
                // came from the file.
                tool.Click("BTN_scaler_asp");
                tool.Choose("CMB_AcquisitionStartTime", 0);
                popups.Then(tool.PickFile("OFD_File_Slt", sFile));
                tool.Click("BTN_Set_File_Slt");
                Assert.Equal("設定ファイル読込みに成功しました。", popups.WaitFor(4));
                // Loading restores the toggle text and combo item 4, whose text is タイプ5, and shows
                // the file name without its folder.
                Assert.Equal("アスペクト無視", tool.Text("BTN_scaler_asp"));
                Assert.Equal("タイプ5", tool.Text("CMB_AcquisitionStartTime"));
                Assert.Equal("saved.usr", tool.Text("LBL_Set_File_Name"));

                // FileShare.None holds the file exclusively while this block runs, so the tool
                // cannot open it for writing. The queued Yes answers the popup after the file
                // pick, and then the write-failure message is expected.
                using (new FileStream(sFile, FileMode.Open, FileAccess.Read, FileShare.None))
                {
                    popups.Then(tool.PickFile("SFD_File_Save", sFile)).Then(DialogResult.Yes);
                    tool.Click("BTN_Set_File_Save");
                    Assert.Equal("ファイル書き込みに失敗しました。", popups.WaitFor(6));
                }
            }
        }

        [Fact]
        public void Load_RejectsAFileWithoutHeaderAndFillsWhatAShortFileLacks()
        {
            string sBad = Path.Combine(sDir, "bad.usr");
            string sShort = Path.Combine(sDir, "short.usr");
            // This file has values but no ITF-7400 first line, so it must be rejected.
            File.WriteAllLines(sBad, new[] { "0", "0", "1", "1", "1", "0", "0", "1", "0", "1", "0", "1", "0" });
            // After the header this file has 10 values, where a saved file has 13.
            File.WriteAllLines(sShort, new[] { "ITF-7400", "1", "0", "5", "0", "0", "1", "1", "0", "2", "0" });
            using (Tool tool = new Tool())
            using (Popups popups = new Popups())
            {
                popups.Then(tool.PickFile("OFD_File_Slt", sBad));
                tool.Click("BTN_Set_File_Slt");
                Assert.Equal("設定ファイル読込みに失敗しました。ファイルを確認してください。", popups.WaitFor(1));
                // A rejected file changes nothing: the screen stays No Data and no file name is
                // shown.
                Assert.Equal("No Data", tool.Text("BTN_scaler_on"));
                Assert.Equal("", tool.Text("LBL_Set_File_Name"));

                popups.Then(tool.PickFile("OFD_File_Slt", sShort));
                tool.Click("BTN_Set_File_Slt");
                Assert.Equal("設定ファイル読込みに成功しました。", popups.WaitFor(2));
                SetData data = tool.Get<SetData>("Set_Data");
                // btscaler is 5, which appears only as the short file's third value. The last
                // three fields, which a 13-value file would supply, read 0, 1 and 0.
                Assert.Equal(new byte[] { 1, 5, 2, 0, 0, 1, 0 },
                             new[] { data.btscaler_on, data.btscaler, data.btBTN_Waiting_Times, data.btBTN_Cutting_Conditions,
                                     data.btAcquisitionStartTime, data.btSDISelect, data.btAnalogAttenuator });
            }
        }
    }
}

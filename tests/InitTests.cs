using System.Linq;
using System.Windows.Forms;
using AsiExtensionCtrl;
using Xunit;

public class InitTests
{
    static string StartUp(int last)
    {
        return string.Concat(Enumerable.Range(1, last).Select(n =>
            Boxes.InitCmd(0x8000 + n * 16, (n == 5 ? "0530" + "0a01020304" : n.ToString("x2") + "1000000000000f") + "0b0c0d0e07")));
    }

    [Fact]
    public void InitReadsTargetAddressControlPdosAndStartUpSettings()
    {
        using (PageHost host = new PageHost(Boxes.Make(StartUp(31), "", 2), null).Init())
        {
            Assert.Equal("Test Master", host.Get<string>("m_sTargetName"));
            Assert.Equal(PageHost.NetId, host.Get<string>("m_sSdoAmsNetId"));
            Assert.Equal(1001, host.Get<int>("m_nSdoAmsPort"));
            object[] pdos = host.Get<System.Array>("m_arrAdsPdoAddress").Cast<object>().ToArray();
            Assert.True((bool)PageHost.Field(pdos[3], "Valid"));
            Assert.Equal(3, PageHost.Field(pdos[3], "IdxOffs"));
            Assert.Equal(0xF031, PageHost.Field(pdos[3], "IdxGrp"));
            Assert.Equal(300, PageHost.Field(pdos[3], "Port"));
            Assert.Equal("Task^Outputs^bVar", PageHost.Field(pdos[2], "sLinkedWith"));
            Assert.True(string.IsNullOrEmpty((string)PageHost.Field(pdos[3], "sLinkedWith")));
            ExtensionPP.T_AsiSlaveSettings a5 = host.Settings(5), b5 = host.Settings(37);
            Assert.Equal(ExtensionPP.E_DataSource.StartUp, a5.DataSource);
            Assert.Equal(new uint[] { 10, 1, 2, 3, 4 }, a5.Data_A);
            Assert.Equal(0x1005u, a5.ASI_Address);
            Assert.Equal(0x2005u, b5.ASI_Address);
            Assert.Equal(new uint[] { 11, 12, 13, 14, 7 }, b5.Data_B);
            Assert.True(host.Get<Button>("button_LoadFromStartUp").Enabled);
            Assert.False(host.Get<Button>("button_SettingsToStartUp").Enabled);
        }
    }

    [Fact]
    public void MissingStartUpEntryIsSkipped()
    {
        using (PageHost host = new PageHost(Boxes.Make(StartUp(4) + Boxes.InitCmd(0x8060, "0610030000000f0000000000")), null).Init())
        {
            Assert.Equal(ExtensionPP.E_DataSource.StartUp, host.Settings(4).DataSource);
            Assert.Equal(ExtensionPP.E_DataSource.Default, host.Settings(5).DataSource);
            Assert.Equal(ExtensionPP.E_DataSource.StartUp, host.Settings(6).DataSource);
            Assert.Equal(new uint[] { 3, 0, 0, 0, 15 }, host.Settings(6).Data_A);
            Assert.False(host.Get<Button>("button_LoadFromStartUp").Enabled);
            Assert.True(host.Get<Button>("button_SettingsToStartUp").Enabled);
        }
    }

    [Fact]
    public void PlugInSettingsComeBeforeStartUpAndSurviveTheRoundTrip()
    {
        string box;
        using (PageHost host = new PageHost(Boxes.Make(StartUp(31)), DeviceImage.Terminal()).Open())
        {
            host.ShowSlave("Slave 5", 5);
            host.Get<TextBox>("textBox_SettExtIdCode1").Text = "9";
            host.Page.UpdateData(true);
            box = System.IO.File.ReadAllText(host.BoxPath);
        }
        using (PageHost host = new PageHost(box, null).Init())
        {
            Assert.Equal(ExtensionPP.E_DataSource.ManualModified, host.Settings(5).DataSource);
            Assert.Equal(9u, host.Settings(5).Data_A[2]);
            Assert.Equal(ExtensionPP.E_DataSource.StartUp, host.Settings(4).DataSource);
            Assert.True(host.Get<Button>("button_LoadFromStartUp").Enabled);
        }
    }
}

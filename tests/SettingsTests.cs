using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using AsiExtensionCtrl;
using Xunit;

public class SettingsTests
{
    static string StartUpData(PageHost host, int index)
    {
        XmlNode node = host.Box().SelectSingleNode("//InitCmds/InitCmd[Index='" + index + "']/Data");
        return node == null ? null : node.InnerText;
    }

    [Fact]
    public void EditedSettingsAreMaskedMarkedAndSavedAndPasteOntoAnotherSlave()
    {
        using (PageHost host = new PageHost(Boxes.Make(), DeviceImage.Terminal()).Open())
        {
            host.ShowSlave("Slave 5", 5);
            Assert.Equal("Slave Settings (Default)", host.Get<GroupBox>("groupBox_SlaveSettings").Text);
            TextBox idCode = host.Get<TextBox>("textBox_SettIdCode");
            idCode.Text = "3";
            Assert.Equal(3u, host.Settings(5).Data_A[1]);
            Assert.Equal(Color.Red, idCode.ForeColor);
            host.Get<CheckBox>("checkBox_SettIdCodeActive").Checked = false;
            Assert.Equal(0x83u, host.Settings(5).Data_A[1]);
            Assert.Equal(Color.Red, host.Get<CheckBox>("checkBox_SettIdCodeActive").BackColor);
            idCode.Text = "14";  // the settings view shows hex
            Assert.Equal(0x84u, host.Settings(5).Data_A[1]);
            Assert.Equal("Slave Settings (Manual Modified)", host.Get<GroupBox>("groupBox_SlaveSettings").Text);
            idCode.Text = "x1";
            Assert.Equal(Color.Salmon, idCode.BackColor);
            Assert.Equal(0x84u, host.Settings(5).Data_A[1]);
            Assert.Equal("132", host.Box().SelectSingleNode("/TreeItem/Xml/PrivalixAsiPlugIn/SlaveSettings/*/*[6]/Data_A/*[2]").InnerText);

            host.Click(host.Get<ToolStripMenuItem>("copySettingsToolStripMenuItem"));
            host.ShowSlave("Slave 6", 5);
            host.Click(host.Get<ToolStripMenuItem>("pasteSettingsToolStripMenuItem"));
            Assert.Equal(host.Settings(5).Data_A, host.Settings(6).Data_A);
            Assert.Equal("132", host.Box().SelectSingleNode("/TreeItem/Xml/PrivalixAsiPlugIn/SlaveSettings/*/*[7]/Data_A/*[2]").InnerText);

            // On a B slave: only the word that differs is marked, and its active flag is the B one.
            host.ShowSlave("Slave 1B", 5);
            host.Click(host.Get<ToolStripMenuItem>("pasteSettingsToolStripMenuItem"));
            Assert.Equal(Color.Red, host.Get<TextBox>("textBox_SettIdCode").ForeColor);
            Assert.NotEqual(Color.Red, host.Get<TextBox>("textBox_SettIoConfig").ForeColor);
            CheckBox active = host.Get<CheckBox>("checkBox_SlaveSettingsActive");
            active.Checked = true;
            host.Get<TextBox>("textBox_SettExtIdCode1").Text = "5";
            Assert.True(active.Checked);
            Assert.Equal(0x2000u, host.Settings(33).ASI_Address & 0x3000);
        }
    }

    [Fact]
    public void StartUpEntriesAreStoredLoadedAndDeleted()
    {
        using (PageHost host = new PageHost(Boxes.Make(), DeviceImage.Terminal()).Open())
        {
            host.ShowSlave("Slave 5", 5);
            host.Get<TextBox>("textBox_SettIoConfig").Text = "7";
            host.ClickNode(host.Get<TreeView>("treeView1").Nodes[2]);
            host.Click(host.Get<Button>("button_SettingsToStartUp"));
            Assert.Equal("0000" + "070000000f" + "0000000007", StartUpData(host, 0x8050));
            Assert.Equal(31, host.Box().SelectNodes("//InitCmd[Comment[starts-with(., 'ASI slave settings')]]").Count);
            Assert.Equal("73617665", StartUpData(host, 0x1010));
            Assert.Null(StartUpData(host, 0xF200));
            Assert.Equal(ExtensionPP.E_DataSource.StartUp, host.Settings(5).DataSource);

            host.Get<CheckBox>("checkBox_AutoBootInConfigMode").Checked = true;
            Assert.Equal("1000", StartUpData(host, 0xF200));
            host.Get<CheckBox>("checkBox_AutoBootInProtMode").Checked = true;
            Assert.False(host.Get<CheckBox>("checkBox_AutoBootInConfigMode").Checked);
            Assert.Equal("0800", StartUpData(host, 0xF200));

            host.ShowSlave("Slave 5", 5);
            host.Get<TextBox>("textBox_SettIoConfig").Text = "9";
            host.Click(host.Get<ToolStripMenuItem>("loadFromStartUpToolStripMenuItem"));
            Assert.Equal(7u, host.Settings(5).Data_A[0]);
            Assert.Equal("Slave Settings (StartUp)", host.Get<GroupBox>("groupBox_SlaveSettings").Text);

            host.ClickNode(host.Get<TreeView>("treeView1").Nodes[2]);
            host.Click(host.Get<Button>("button_DelFromStartUp"));
            Assert.Equal(0, host.Box().SelectNodes("//InitCmd").Count);
            host.ShowSlave("Slave 5", 5);
            host.Click(host.Get<ToolStripMenuItem>("loadFromStartUpToolStripMenuItem"));
            Assert.Equal(new[] { "No StartUp entry found!" }, host.Messages);
        }
    }

    [Fact]
    public void OneSlaveIsStoredIntoItsSharedStartUpEntry()
    {
        using (PageHost host = new PageHost(Boxes.Make(), DeviceImage.Terminal()).Open())
        {
            host.ShowSlave("Slave 5", 5);
            host.Answer = DialogResult.No;
            host.Click(host.Get<ToolStripMenuItem>("toStoreToStartUpToolStripMenuItem"));
            Assert.Single(host.Messages);
            Assert.Null(StartUpData(host, 0x8050));
            host.Answer = DialogResult.Yes;
            host.Click(host.Get<ToolStripMenuItem>("toStoreToStartUpToolStripMenuItem"));
            Assert.NotNull(StartUpData(host, 0x8050));

            host.ShowSlave("Slave 1B", 5);
            host.Get<TextBox>("textBox_SettExtIdCode2").Text = "6";
            host.Click(host.Get<ToolStripMenuItem>("toStoreToStartUpToolStripMenuItem"));
            Assert.Equal("0000" + "000000000f" + "0000000607", StartUpData(host, 0x8010));
            Assert.Equal(ExtensionPP.E_DataSource.StartUp, host.Settings(33).DataSource);
        }
    }

    [Fact]
    public void SettingsComeFromTheTerminalsObjects()
    {
        using (PageHost host = new PageHost(Boxes.Make(), DeviceImage.Terminal()).Open())
        {
            host.ClickNode(host.Get<TreeView>("treeView1").Nodes[2]);
            host.Click(host.Get<Button>("button_LoadSettingsFromCoeSettings"));
            Assert.Equal(new uint[] { 1, 2, 3, 4, 5 }, host.Settings(5).Data_A);
            Assert.Equal(0x1005u, host.Settings(5).ASI_Address);
            Assert.Equal(new uint[] { 6, 7, 8, 9, 10 }, host.Settings(37).Data_B);
            Assert.Equal(0x0005u, host.Settings(37).ASI_Address);
            host.ShowSlave("Slave 5", 5);
            Assert.Equal("Slave Settings (CoE-Online-Settings)", host.Get<GroupBox>("groupBox_SlaveSettings").Text);
            Assert.Equal("0x2", host.Get<TextBox>("textBox_SettIdCode").Text);

            host.ClickNode(host.Get<TreeView>("treeView1").Nodes[2]);
            host.Click(host.Get<Button>("button_LoadSettingsFromInfoData"));
            Assert.Equal(new uint[] { 7, 3, 15, 13, 15 }, host.Settings(5).Data_A);
            Assert.Equal(ExtensionPP.E_DataSource.CoE_Online_InfoData, host.Settings(5).DataSource);
            Assert.Equal(ExtensionPP.E_DataSource.CoE_Online_Settings, host.Settings(2).DataSource);

            host.ShowSlave("Slave 6", 5);
            host.Click(host.Get<ToolStripMenuItem>("loadFromCoESlaveSettingsToolStripMenuItem"));
            Assert.Equal(ExtensionPP.E_DataSource.CoE_Online_Settings, host.Settings(6).DataSource);
            host.Image().Coe(0x9060, 1, 0).Save(host.ImagePath);
            host.Click(host.Get<ToolStripMenuItem>("loadFromCoEInfoDataToolStripMenuItem"));
            Assert.Equal(new[] { "Error occurred! ReturnCode: -1" }, host.Messages);
            Assert.Equal(ExtensionPP.E_DataSource.CoE_Online_Settings, host.Settings(6).DataSource);
        }
    }
}

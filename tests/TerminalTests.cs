using System.Linq;
using System.Windows.Forms;
using Xunit;

public class TerminalTests
{
    [Fact]
    public void TerminalNodeShowsListsStatusControlAndVersions()
    {
        using (PageHost host = new PageHost(Boxes.Make(), DeviceImage.Terminal()).Open())
        {
            host.ClickNode(host.Get<TreeView>("treeView1").Nodes[0]);
            host.Select(host.Get<ComboBox>("comboBox_TD_SelList"), 0);
            ListView list = host.Get<ListView>("listView1");
            Assert.Equal(63, list.Items.Count);
            Assert.Equal("True", list.Items[1].SubItems[1].Text);
            Assert.True(list.Items[1].SubItems[1].Font.Bold);
            Assert.Equal("False", list.Items[3].SubItems[1].Text);
            Assert.Equal("1B", list.Items[32].Text);
            Assert.Equal("True", list.Items[32].SubItems[1].Text);
            Assert.Equal("2.10", host.Get<TextBox>("textBox_FirmwareVersion").Text);
            Assert.True(host.Get<CheckBox>("checkBox_ConfigOK").Checked);
            Assert.True(host.Get<CheckBox>("checkBox_AutoAddrAva").Checked);
            Assert.False(host.Get<CheckBox>("checkBox_PowerFail").Checked);
            Assert.Equal("1", host.Get<TextBox>("textBox_ASI_Phase").Text);
            Assert.NotEqual("", host.Get<TextBox>("textBox_ExtensionDllVersion").Text);
            host.Select(host.Get<ComboBox>("comboBox_TD_SelList"), 1);
            Assert.Equal("True", list.Items[5].SubItems[1].Text);
            host.Image().Coe(0xF102, 1, DeviceImage.Bits(1, 6, 7, 33)).Save(host.ImagePath);
            host.Tick();
            Assert.Equal("False", list.Items[5].SubItems[1].Text);
            host.Select(host.Get<ComboBox>("comboBox_TD_SelList"), 4);
            Assert.Equal("True", list.Items[7].SubItems[1].Text);
            Assert.Equal("False", list.Items[5].SubItems[1].Text);
        }
    }
}

public class ControlTests
{
    [Fact]
    public void ControlFlagsAreWrittenUnlessLinkedAndModeBitsArePulsed()
    {
        using (PageHost host = new PageHost(Boxes.Make("", "", 1), DeviceImage.Terminal()).Open())
        {
            host.ClickNode(host.Get<TreeView>("treeView1").Nodes[0]);
            host.Get<CheckBox>("checkBox_AutoProgEna").Checked = true;
            Assert.Equal(1, host.Image().Pdo(0));

            CheckBox offline = host.Get<CheckBox>("checkBox_GoOfflineMode");
            Assert.Equal("Offline Mode*", offline.Text);
            Assert.False(offline.Enabled);
            offline.Checked = true;
            Assert.Equal(0, host.Image().Pdo(1));

            host.Click(host.Get<Button>("button_GoProtectedMode"));
            Assert.Equal(1, host.Image().Pdo(3));
            Assert.Equal(0, host.Image().Pdo(4));
            host.Tick();
            Assert.Equal(0, host.Image().Pdo(3));
            host.Click(host.Get<Button>("button_GoConfigMode"));
            Assert.Equal(1, host.Image().Pdo(4));
            host.Tick();
            Assert.Equal(0, host.Image().Pdo(4));
            Assert.Equal(1, host.Image().Pdo(0));
        }
    }

    [Fact]
    public void StatusBarShowsPowerModeAndExchangeAndItsLabelsActOnDoubleClick()
    {
        using (PageHost host = new PageHost(Boxes.Make(), DeviceImage.Terminal()).Open())
        {
            ToolStripStatusLabel power = host.Get<ToolStripStatusLabel>("toolStripStatusLabel_AsiPowerStatus");
            ToolStripStatusLabel mode = host.Get<ToolStripStatusLabel>("toolStripStatusLabel_AsiMode");
            ToolStripStatusLabel exchange = host.Get<ToolStripStatusLabel>("toolStripStatusLabel_DataExchange");
            ToolStripStatusLabel target = host.Get<ToolStripStatusLabel>("toolStripStatusLabel_TargetStatus");
            Assert.Equal("ASI Power OK", power.Text);
            Assert.Equal("ASI Protected Mode", mode.Text);
            Assert.Equal("ASI Data Exc ACTIVE", exchange.Text);
            Assert.Equal("ASI Config OK", host.Get<ToolStripStatusLabel>("toolStripStatusLabel_ConfigOK").Text);

            // Protected mode acknowledged and no normal operation: the mode label asks for configuration mode.
            host.Image().Coe(0xF100, 1, 0x12, 0x00, 0x02, 0x00).Save(host.ImagePath);
            host.Tick();
            Assert.Equal("ASI Power Fail", power.Text);
            Assert.Equal("ASI Data Exc INACTIVE", exchange.Text);
            host.Raise(mode, "OnDoubleClick");
            Assert.Equal(1, host.Image().Pdo(4));
            Assert.Equal(0, host.Image().Pdo(3));

            host.Raise(exchange, "OnDoubleClick");
            Assert.Equal(1, host.Image().Pdo(2));

            host.Image().Coe(0xF100, 1, 0x40, 0x00, 0x00, 0x00).Save(host.ImagePath);
            host.Tick();
            Assert.Equal("ASI Offline Mode", mode.Text);

            host.Raise(target, "OnDoubleClick");
            host.Tick();
            Assert.Equal("Test Master OFFLINE", target.Text);
            Assert.Equal("", power.Text);
            host.Raise(target, "OnDoubleClick");
            host.Tick();
            Assert.Equal("Test Master ONLINE", target.Text);
        }
    }
}

using System.Linq;
using System.Windows.Forms;
using AsiExtensionCtrl;
using Xunit;

public class OverviewTests
{
    static SlaveProcessDataControl2 Lamp(PageHost host, int tag)
    {
        string panel = tag < 32 ? "flowLayoutPanel_A" : "flowLayoutPanel_B";
        return host.Get<FlowLayoutPanel>(panel).Controls.Cast<SlaveProcessDataControl2>().Single(c => (string)c.Tag == tag.ToString());
    }

    static string ToolTip(SlaveProcessDataControl2 lamp)
    {
        return ((ToolTip)PageHost.Field(lamp, "toolTip1")).GetToolTip((Control)PageHost.Field(lamp, "panel_Main"));
    }

    [Fact]
    public void OverviewColoursEachSlaveAndHidesTheNotExisting()
    {
        using (PageHost host = new PageHost(Boxes.Make(), DeviceImage.Terminal()).Open())
        {
            host.ClickNode(host.Get<TreeView>("treeView1").Nodes[1]);
            Assert.Equal(31, host.Get<FlowLayoutPanel>("flowLayoutPanel_A").Controls.Count);
            Assert.Equal(31, host.Get<FlowLayoutPanel>("flowLayoutPanel_B").Controls.Count);
            Assert.Equal(SlaveProcessDataControl2.StateColors.GREEN, Lamp(host, 1).SlaveState);
            Assert.Equal(SlaveProcessDataControl2.StateColors.YELLOW, Lamp(host, 2).SlaveState);
            Assert.Equal(SlaveProcessDataControl2.StateColors.RED, Lamp(host, 3).SlaveState);
            Assert.Equal(SlaveProcessDataControl2.StateColors.GRAY, Lamp(host, 4).SlaveState);
            Assert.Equal(SlaveProcessDataControl2.StateColors.GREEN, Lamp(host, 33).SlaveState);
            Assert.Equal("1B", Lamp(host, 33).SlaveAddrText);
            Assert.Equal(SlaveProcessDataControl2.StateColors.GRAY, host.Get<SlaveProcessDataControl2>("slaveProcessDataControl_Slave0").SlaveState);
            Assert.StartsWith("Slave1B\nSettings loaded with Default-Data", ToolTip(Lamp(host, 33)));
            Assert.False(Lamp(host, 4).ContextMenuStrip.Items[0].Enabled);
            Assert.True(Lamp(host, 4).Visible);

            host.Get<ToolStripMenuItem>("showOnlyDetectedSlavesToolStripMenuItem").Checked = true;
            Assert.False(Lamp(host, 4).Visible);
            Assert.True(Lamp(host, 3).Visible);
        }
    }

    [Fact]
    public void ProcessDataFollowsTheImageAndALampClickSelectsItsSlave()
    {
        using (PageHost host = new PageHost(Boxes.Make(), DeviceImage.Terminal()).Open())
        {
            host.ClickNode(host.Get<TreeView>("treeView1").Nodes[1]);
            host.Get<ToolStripMenuItem>("showProcessDataToolStripMenuItem").Checked = true;
            host.Tick();
            SlaveProcessDataControl2 a1 = Lamp(host, 1), b1 = Lamp(host, 33), ai5 = Lamp(host, 5), ao6 = Lamp(host, 6);
            Assert.Equal(SlaveProcessDataControl2.IO_Type.DIGITAL, a1.IoType);
            // Slave 1 has inputs 0x15 and outputs 0x22: A bits in the low nibble, 1B's in the high one.
            Assert.Equal(new[] { true, false, true, false }, new[] { a1.Input1State, a1.Input2State, a1.Input3State, a1.Input4State }.Select(s => s == SlaveProcessDataControl2.StateColors.YELLOW));
            Assert.Equal(SlaveProcessDataControl2.StateColors.RED, a1.Output2State);
            Assert.Equal(SlaveProcessDataControl2.StateColors.GRAY, a1.Output1State);
            Assert.Equal(SlaveProcessDataControl2.StateColors.YELLOW, b1.Input1State);
            Assert.Equal(SlaveProcessDataControl2.StateColors.GRAY, b1.Input3State);
            Assert.Equal(SlaveProcessDataControl2.StateColors.RED, b1.Output2State);
            Assert.Equal(SlaveProcessDataControl2.IO_Type.ANALOG_IN, ai5.IoType);
            Assert.Equal(new[] { 10000, 5000, 1000, 5 }, new[] { ai5.AnalogValue1, ai5.AnalogValue2, ai5.AnalogValue3, ai5.AnalogValue4 });
            Assert.Equal(10000, ((ProgressBar)PageHost.Field(ai5, "progressBar_Analog1")).Value);
            Assert.Equal(SlaveProcessDataControl2.IO_Type.ANALOG_OUT, ao6.IoType);
            Assert.Equal(2000, ao6.AnalogValue1);

            byte[] inputs = new byte[31];
            inputs[0] = 0x08;
            host.Image().Coe(0xF600, 1, inputs).Save(host.ImagePath);
            host.Tick();
            Assert.Equal(SlaveProcessDataControl2.StateColors.GRAY, a1.Input1State);
            Assert.Equal(SlaveProcessDataControl2.StateColors.YELLOW, a1.Input4State);

            host.Raise(ai5, "OnMouseEnter");
            host.Click(ai5);
            Assert.Equal("Slave 5", host.Get<TreeView>("treeView1").SelectedNode.Text);
            Assert.True(host.Get<Panel>("panel_ASI_Slaves").Visible);
        }
    }
}

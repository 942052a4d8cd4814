using System.Linq;
using System.Windows.Forms;
using Xunit;

public class OnlineTests
{
    static int SlaveNodes(PageHost host)
    {
        return host.Get<TreeView>("treeView1").Nodes[2].Nodes.Count;
    }

    [Fact]
    public void GoingOnlineRestoresOptionsAndAutoBootThenPolls()
    {
        string options = "<DialogSettings><SlaveViewOption>False</SlaveViewOption><ShowAllSlaveData>False</ShowAllSlaveData></DialogSettings>";
        using (PageHost host = new PageHost(Boxes.Make(Boxes.InitCmd(0xF200, "0800"), options), DeviceImage.Terminal()).Open())
        {
            Assert.False(host.Get<CheckBox>("checkBox_SlaveViewOption").Checked);
            Assert.True(host.Get<CheckBox>("checkBox_AutoBootInProtMode").Checked);
            Assert.True(host.Get<System.Windows.Forms.Timer>("timer1").Enabled);
            Assert.Equal("Test Master ONLINE", host.Get<ToolStripStatusLabel>("toolStripStatusLabel_TargetStatus").Text);
            Assert.Equal(63, SlaveNodes(host));
            Assert.True(host.SlaveNode("Slave 7").NodeFont.Bold);
            Assert.False(host.SlaveNode("Slave 9").NodeFont.Bold);

            host.Image().Coe(0xF101, 1, DeviceImage.Bits(1, 2, 5, 6, 7, 9, 33)).Save(host.ImagePath);
            host.Tick();
            Assert.True(host.SlaveNode("Slave 9").NodeFont.Bold);
        }
    }

    [Fact]
    public void DetectedOnlyTreeFollowsTheLists()
    {
        using (PageHost host = new PageHost(Boxes.Make(), DeviceImage.Terminal()).Open())
        {
            Assert.Equal(new[] { "Slave 1", "Slave 2", "Slave 3", "Slave 5", "Slave 6", "Slave 7", "Slave 1B" },
                host.Get<TreeView>("treeView1").Nodes[2].Nodes.Cast<TreeNode>().Select(n => n.Text));
            host.Image().Coe(0xF101, 1, DeviceImage.Bits(1, 5, 6, 7, 33)).Coe(0xF103, 1, DeviceImage.Bits(1, 5, 6, 7, 33)).Save(host.ImagePath);
            host.Tick();
            Assert.Equal(5, SlaveNodes(host));
            host.Image().Coe(0xF101, 1, DeviceImage.Bits(1, 4, 5, 6, 7, 33, 34)).Save(host.ImagePath);
            host.Tick();
            Assert.Equal(new[] { "Slave 1", "Slave 4", "Slave 5", "Slave 6", "Slave 7", "Slave 1B", "Slave 2B" },
                host.Get<TreeView>("treeView1").Nodes[2].Nodes.Cast<TreeNode>().Select(n => n.Text));
        }
    }

    [Fact]
    public void UnreachableTerminalGivesOfflineViewUntilItAnswersAgain()
    {
        string options = "<DialogSettings><SlaveViewOption>False</SlaveViewOption></DialogSettings>";
        using (PageHost host = new PageHost(Boxes.Make("", options), null).Open())
        {
            ToolStripStatusLabel target = host.Get<ToolStripStatusLabel>("toolStripStatusLabel_TargetStatus");
            Assert.Equal("Test Master OFFLINE", target.Text);
            Assert.Equal(63, SlaveNodes(host));
            Assert.False(host.SlaveNode("Slave 1").NodeFont.Bold);
            Assert.False(host.SlaveNode("Slave 1").ContextMenuStrip.Items[0].Enabled);
            Assert.True(host.SlaveNode("Slave 1").ContextMenuStrip.Items[5].Enabled);
            Assert.False(host.Get<GroupBox>("groupBox_Status").Enabled);

            DeviceImage.Terminal().Save(host.ImagePath);
            System.Environment.SetEnvironmentVariable("ADS_DEVICE_IMAGE", host.ImagePath);
            host.Tick();
            Assert.Equal("Test Master OFFLINE", target.Text);
            host.Raise(target, "OnDoubleClick");
            host.Tick();
            Assert.Equal("Test Master ONLINE", target.Text);
            Assert.True(host.SlaveNode("Slave 1").NodeFont.Bold);

            // The terminal goes away and comes back with the same lists.
            System.IO.File.Move(host.ImagePath, host.ImagePath + ".away");
            host.Tick();
            Assert.Equal("Test Master OFFLINE", target.Text);
            Assert.False(host.SlaveNode("Slave 1").ContextMenuStrip.Items[0].Enabled);
            System.IO.File.Move(host.ImagePath + ".away", host.ImagePath);
            host.Raise(target, "OnDoubleClick");
            host.Tick();
            Assert.True(host.SlaveNode("Slave 1").ContextMenuStrip.Items[0].Enabled);
        }
    }
}

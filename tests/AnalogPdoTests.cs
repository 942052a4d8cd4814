/*
 * Checks the analog PDO mapping of a hosted page. Choosing a mapping for one slave sets or clears
 * the Sm attribute of that slave's PDO in the box XML, subject to prompts whose answers the host
 * queues. Scanning maps every detected analog slave, and the page warns when a mapped direction
 * contradicts the slave's data.
 */
using System.Windows.Forms;
using System.Xml;
using Xunit;

public class AnalogPdoTests
{
    static string Sm(PageHost host, string pdo)
    {
        // Reads the Sm attribute of the PDO in the box XML the host holds; a null result means the
        // PDO is not assigned to a sync manager, which is how "unmapped" is observed.
        XmlAttribute sm = (XmlAttribute)host.Box().SelectSingleNode("//" + pdo + "/@Sm");
        return sm == null ? null : sm.Value;
    }

    [Fact]
    public void AnalogPdoComboMapsAndUnmapsTheSlavesPdo()
    {
        using (PageHost host = new PageHost(Boxes.Make(), DeviceImage.Terminal()).Open())
        {
            host.ShowSlave("Slave 5", 0);
            ComboBox pdo = host.Get<ComboBox>("comboBox_AnalogPDO");
            Assert.True(pdo.Enabled);
            host.Select(pdo, 1);
            // The first change to the process data raises only a warning and goes ahead, assigning
            // slave 5's TxPdo 0x1a05 to Sm 3.
            Assert.Equal(new[] { "ProcessData will be changed?" }, host.Messages);
            Assert.Equal("3", Sm(host, "TxPdo[Index='#x1a05']"));

            // The first queued answer confirms the change warning; the second, No, refuses the
            // mismatch question, so the combo falls back to index 1 and the mapping stays.
            host.Answers.Enqueue(DialogResult.OK);
            host.Answers.Enqueue(DialogResult.No);
            host.Select(pdo, 2);
            Assert.Equal("PDO-Config and IO-Config are not match! Proceed?", host.Messages[2]);
            Assert.Equal(1, pdo.SelectedIndex);
            Assert.Equal("3", Sm(host, "TxPdo[Index='#x1a05']"));

            // With Cancel the removal is refused and Sm 3 remains; with OK the attribute
            // disappears.
            host.Answer = DialogResult.Cancel;
            host.Select(pdo, 0);
            Assert.Equal("3", Sm(host, "TxPdo[Index='#x1a05']"));
            host.Answer = DialogResult.OK;
            host.Select(pdo, 0);
            Assert.Null(Sm(host, "TxPdo[Index='#x1a05']"));
            host.Select(pdo, 3);
            Assert.Equal("IN and OUT PDOs are not allowed!", host.Messages[host.Messages.Count - 1]);
        }
    }

    [Fact]
    public void ScanMapsEveryDetectedAnalogSlave()
    {
        using (PageHost host = new PageHost(Boxes.Make(), DeviceImage.Terminal()).Open())
        {
            host.ClickNode(host.Get<TreeView>("treeView1").Nodes[2]);
            host.Click(host.Get<Button>("button_ScanPDO"));
            Assert.Equal(new[] { "ProcessData of all detected slaves may be changed!" }, host.Messages);
            Assert.Equal("3", Sm(host, "TxPdo[Index='#x1a05']"));
            Assert.Equal("2", Sm(host, "RxPdo[Index='#x1606']"));

            // Slave 6 turns out to be an analog input while its OUT PDO is mapped.
            host.Image().Coe(0x9060, 1, 7, 3, 15, 13, 15, 0, 0, 0, 0, 0).Save(host.ImagePath);
            host.ShowSlave("Slave 6", 0);
            Assert.Equal("Analog OUT PDO found, but Slave is Analog-IN! Please check!", host.Messages[host.Messages.Count - 1]);
        }
    }
}

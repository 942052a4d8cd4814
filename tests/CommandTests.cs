/*
 * Drives the page's command interface against a device image file. Each test writes a request
 * through a button, then sets the response bytes in the image and calls Tick to run the timer's
 * poll. Results show up in flags, in text boxes and in the messages the host collects.
 */
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

public class CommandTests
{
    [Fact]
    public void AddressChangeIsWrittenAndItsResponsePolled()
    {
        using (PageHost host = new PageHost(Boxes.Make(), DeviceImage.Terminal()).Open())
        {
            host.ShowSlave("Slave 2", 1);
            Assert.Equal("2", host.Get<TextBox>("textBox_ActSlaveAddr").Text);
            host.Select(host.Get<ComboBox>("comboBox_NewSlaveAddr"), 2);
            Assert.False(host.Get<Button>("button_DoChangeAddr").Enabled);
            // Index 2 is the slave's own address, so the button stays disabled; index 32 is tag
            // 33, "1B", because the gap tag has no combo entry.
            host.Select(host.Get<ComboBox>("comboBox_NewSlaveAddr"), 32);
            Button change = host.Get<Button>("button_DoChangeAddr");
            Assert.True(change.Enabled);

            host.Image().Coe(0xFB00, 3, 1, 0, 0).Save(host.ImagePath);
            host.Click(change);
            // The request lands in object 0xFB00 as the bytes 0x01, the old tag 2 and the new tag
            // 33.
            Assert.Equal(new byte[] { 0x01, 2, 33 }, host.Image().Coe(0xFB00, 1));
            host.Tick();
            Assert.True(host.Get<bool>("m_bChangeAddressAtWork"));
            host.Image().Coe(0xFB00, 3, 0, 0, 0).Save(host.ImagePath);
            host.Tick();
            Assert.False(host.Get<bool>("m_bChangeAddressAtWork"));
            Assert.Empty(host.Messages);

            // A nonzero value in the response is reported as "Command Interface Error: 0x5" after
            // the next poll.
            host.Image().Coe(0xFB00, 3, 0, 5, 0).Save(host.ImagePath);
            host.Click(change);
            host.Tick();
            Assert.Equal(new[] { "Command Interface Error: 0x5" }, host.Messages);
        }
    }

    [Fact]
    public void WriteParameterChecksItsTextAndReportsAdsErrors()
    {
        using (PageHost host = new PageHost(Boxes.Make(), DeviceImage.Terminal()).Open())
        {
            host.ShowSlave("Slave 1", 2);
            TextBox parameter = host.Get<TextBox>("textBox_CmdItfCmdPara");
            Button start = host.Get<Button>("button_CmdItfCmdStart");
            // Both "300" and "zz" are rejected and shown in salmon; "0x0A" is read as hex by
            // ParseString and written as the value 10.
            parameter.Text = "300";
            Assert.Equal(Color.Salmon, parameter.BackColor);
            Assert.False(start.Enabled);
            parameter.Text = "zz";
            Assert.Equal(Color.Salmon, parameter.BackColor);
            parameter.Text = "0x0A";
            Assert.True(start.Enabled);
            host.Click(start);
            Assert.Equal(new byte[] { 0x02, 1, 10 }, host.Image().Coe(0xFB00, 1));
            Assert.False(start.Enabled);
            host.Tick();
            Assert.True(start.Enabled);

            DeviceImage image = host.Image();
            // Deleting the image's entry for object 0xFB00 subindex 3 makes the poll fail, and the
            // host's ADS error text is passed on as a message.
            image.Objects.Remove(image.Objects.Keys.Single(k => k.EndsWith("0xFB000003")));
            image.Save(host.ImagePath);
            host.Click(start);
            host.Tick();
            Assert.Equal(new[] { "ADS-Error: Object does not exist" }, host.Messages);
        }
    }

    [Fact]
    public void StringCommandsWriteTypedBytesAndShowTheReply()
    {
        using (PageHost host = new PageHost(Boxes.Make(), DeviceImage.Terminal()).Open())
        {
            host.ShowSlave("Slave 1", 3);
            Assert.False(host.Get<Button>("button_StringCmdStart").Enabled);

            host.ShowSlave("Slave 7", 3);
            Button start = host.Get<Button>("button_StringCmdStart");
            Assert.True(start.Enabled);
            // The reply is three bytes, shown as hex pairs separated by spaces.
            host.Image().Coe(0xFB00, 3, 0, 0, 3, 0x41, 0x42, 0x43).Save(host.ImagePath);
            host.Click(start);
            // Command bytes count up from 0x0A by combo index: Read ID String, at index 3, sends
            // 0x0D and the tag 7.
            Assert.Equal(new byte[] { 0x0D, 7 }, host.Image().Coe(0xFB00, 1));
            host.Tick();
            Assert.Equal("41 42 43", host.Get<TextBox>("textBox_StringCmdData").Text);

            host.Get<ComboBox>("comboBox_StringCmdCommand").SelectedIndex = 0;
            host.Get<TextBox>("textBox_StringCmdData").Text = "10 2A";
            host.Click(start);
            // A write sends the command byte, the tag, the byte count 2 and the data parsed as
            // hex.
            Assert.Equal(new byte[] { 0x0A, 7, 2, 0x10, 0x2A }, host.Image().Coe(0xFB00, 1));
            host.Tick();

            // A nonzero status byte in subindex 2 aborts the read and is reported with its value.
            host.Image().Coe(0xFB00, 2, 0x21).Save(host.ImagePath);
            host.Get<ComboBox>("comboBox_StringCmdCommand").SelectedIndex = 2;
            host.Click(start);
            Assert.Equal(new byte[] { 0x0C, 7 }, host.Image().Coe(0xFB00, 1));
            Assert.Equal(new[] { "String Command Itf -> Status is not zero (0x21)!" }, host.Messages);
        }
    }
}

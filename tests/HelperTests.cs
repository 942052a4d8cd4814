using System;
using AsiExtensionCtrl;
using Xunit;

public class HelperTests
{
    [Fact]
    public void SubArrayResizesAndRemoves()
    {
        int[] a = { 1, 2, 3, 4, 5 };
        SubArray.Resize(ref a, 3);
        Assert.Equal(new[] { 1, 2, 3 }, a);
        SubArray.Resize(ref a, 5);
        Assert.Equal(new[] { 1, 2, 3, 0, 0 }, a);
        SubArray.Resize(ref a, 0);
        Assert.Empty(a);

        int[] b = { 1, 2, 3, 4 };
        SubArray.Remove(ref b, 0);
        Assert.Equal(new[] { 2, 3, 4 }, b);
        SubArray.Remove(ref b, 1);
        Assert.Equal(new[] { 2, 4 }, b);
        SubArray.Remove(ref b, 1);
        Assert.Equal(new[] { 2 }, b);
        int[] c = { 1, 2, 3 };
        SubArray.Remove(ref c, 7);
        Assert.Equal(new[] { 1, 2, 3 }, c);
    }

    [Fact]
    public void ParseStringAndSerializeToXml()
    {
        Assert.Equal(31, ExtensionPP.ParseString("0x1F"));
        Assert.Equal(12, ExtensionPP.ParseString("12"));
        Assert.Equal(-4, ExtensionPP.ParseString("-4"));
        Assert.Equal(31, ExtensionPP.ParseString("1F", true));
        Assert.Throws<FormatException>(() => ExtensionPP.ParseString("1F"));

        ExtensionPP.T_AsiSlaveSettings settings = new ExtensionPP.T_AsiSlaveSettings();
        settings.ASI_Address = 0x1005;
        string xml = new ExtensionPP().SerializeToXML(settings);
        Assert.Contains("<ASI_Address>4101</ASI_Address>", xml);
        Assert.Contains("<DataSource>Default</DataSource>", xml);
    }

    [Fact]
    public void ProcessDataControlClampsItsBarsAndKeepsTheReadout()
    {
        SlaveProcessDataControl2 lamp = new SlaveProcessDataControl2();
        lamp.MinAnalogValue = -100;
        lamp.MaxAnalogValue = 100;
        Assert.Equal(200, lamp.MaxAnalogValue);
        Assert.Equal(0, lamp.MinAnalogValue);
        lamp.AnalogValue1 = 150;
        lamp.AnalogValue2 = 50;
        lamp.AnalogValue3 = -300;
        Assert.Equal(150, lamp.AnalogValue1);
        Assert.Equal(-300, lamp.AnalogValue3);
        Assert.Equal(200, ((System.Windows.Forms.ProgressBar)PageHost.Field(lamp, "progressBar_Analog1")).Value);
        Assert.Equal(150, ((System.Windows.Forms.ProgressBar)PageHost.Field(lamp, "progressBar_Analog2")).Value);
        Assert.Equal(0, ((System.Windows.Forms.ProgressBar)PageHost.Field(lamp, "progressBar_Analog3")).Value);

        // A negative minimum set after the maximum widens the bars to the span.
        lamp = new SlaveProcessDataControl2();
        lamp.MaxAnalogValue = 100;
        lamp.MinAnalogValue = -100;
        lamp.AnalogValue1 = 150;
        Assert.Equal(200, lamp.MaxAnalogValue);
        Assert.Equal(200, ((System.Windows.Forms.ProgressBar)PageHost.Field(lamp, "progressBar_Analog1")).Value);
        // With a positive minimum the bars run from the minimum to the maximum, also when the
        // maximum is raised afterwards.
        lamp.MaxAnalogValue = 250;
        lamp.MinAnalogValue = 100;
        lamp.MaxAnalogValue = 300;
        lamp.AnalogValue4 = 250;
        Assert.Equal(100, lamp.MinAnalogValue);
        Assert.Equal(250, ((System.Windows.Forms.ProgressBar)PageHost.Field(lamp, "progressBar_Analog4")).Value);

        lamp.IoType = SlaveProcessDataControl2.IO_Type.DIGITAL;
        lamp.SetInputStateColor(3, true);
        lamp.SetOutputStateColor(0, true);
        lamp.SetOutputStateColor(4, true);
        Assert.Equal(SlaveProcessDataControl2.StateColors.YELLOW, lamp.Input4State);
        Assert.Equal(SlaveProcessDataControl2.StateColors.RED, lamp.Output1State);
        Assert.Equal(new System.Drawing.Size(88, 62), lamp.Size);
    }
}

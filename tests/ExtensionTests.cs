/*
 * Exercises the COM side of the extension. The tests cover which tree items get a property page
 * and how many, the XML the page hands back when it is left, and the registry keys that COM
 * registration writes and removes.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml;
using AsiExtensionCtrl;
using Microsoft.Win32;
using TCatSysManagerLib;
using TwinCAT.Ads;
using Xunit;

public class ExtensionTests
{
    /// <summary>
    /// The standard HRESULT for an invalid argument, which the extension's COM methods return
    /// through COMException.
    /// </summary>
    const int E_INVALIDARG = unchecked((int)0x80070057);

    [Fact]
    public void HostGetsOnePageForABoxAndNothingElse()
    {
        using (PageHost host = new PageHost(Boxes.Make(), null))
        {
            ITcSmExtension2 extension = (ITcSmExtension2)PageHost.CreateObject("DotNetExtension.Extension");
            // Init is passed a box item; only extension type EXTENSION_TYPE_TREEITEM_PARAMETER
            // then reports a page.
            PageHost.PassRelease(() => extension.Init(host.Item));
            Assert.Equal(1, extension.ExtensionCount(EXTENSION_TYPE.EXTENSION_TYPE_TREEITEM_PARAMETER));
            Assert.Equal(0, extension.ExtensionCount((EXTENSION_TYPE)0));
            Assert.IsType<ExtensionPP>(PageHost.CreateObject(extension.Extension(EXTENSION_TYPE.EXTENSION_TYPE_TREEITEM_PARAMETER, 0)));
            // Index 2 is out of range for a type that has one page, and an unknown type fails the
            // same way.
            Assert.Equal(E_INVALIDARG, Assert.Throws<COMException>(() => extension.Extension(EXTENSION_TYPE.EXTENSION_TYPE_TREEITEM_PARAMETER, 2)).ErrorCode);
            Assert.Equal(E_INVALIDARG, Assert.Throws<COMException>(() => extension.Extension((EXTENSION_TYPE)0, 0)).ErrorCode);
            ITcSmTreeItem variable = host.Item.LookupChild("ASI Control^Offline Mode");
            // A PDO variable is not a box, so Init refuses it.
            Assert.Equal(E_INVALIDARG, Assert.Throws<COMException>(() => extension.Init(variable)).ErrorCode);
        }
    }

    [Fact]
    public void LeavingThePageSavesDialogOptionsAndHandsBackXmlWithoutProcessData()
    {
        using (PageHost host = new PageHost(Boxes.Make(), DeviceImage.Terminal()).Open())
        {
            host.Get<System.Windows.Forms.ToolStripMenuItem>("showOnlyDetectedSlavesToolStripMenuItem").Checked = true;
            // UpdateData(true) stores the dialog options under DialogSettings, strips ProcessData
            // from the XML handed back, disconnects the ADS client and stops the timer.
            host.Page.UpdateData(true);
            XmlDocument handedBack = new XmlDocument();
            handedBack.LoadXml(host.Item.Consumed);
            Assert.Equal("True", handedBack.SelectSingleNode("/TreeItem/Xml/PrivalixAsiPlugIn/DialogSettings/ShowOnlyDetectedSlaves").InnerText);
            Assert.Equal("True", handedBack.SelectSingleNode("/TreeItem/Xml/PrivalixAsiPlugIn/DialogSettings/SlaveViewOption").InnerText);
            Assert.Null(handedBack.SelectSingleNode("//ProcessData"));
            Assert.False(host.Get<TcAdsClient>("m_AdsClient").IsConnected);
            Assert.False(host.Get<System.Windows.Forms.Timer>("timer1").Enabled);
        }
    }

    [Fact]
    public void RegistrationAddsAndRemovesControlKeyAndCodeBase()
    {
        string clsid = @"CLSID\" + typeof(ExtensionPP).GUID.ToString("B");
        // The test creates the CLSID key itself, so that RegisterClass finds an InprocServer32
        // subkey; the finally block deletes the whole tree even when an assertion fails.
        Registry.ClassesRoot.CreateSubKey(clsid + @"\InprocServer32").Close();
        try
        {
            ExtensionPP.RegisterClass(@"HKEY_CLASSES_ROOT\" + clsid);
            using (RegistryKey key = Registry.ClassesRoot.OpenSubKey(clsid))
            {
                Assert.NotNull(key.OpenSubKey("Control"));
                Assert.Equal(typeof(ExtensionPP).Assembly.CodeBase, key.OpenSubKey("InprocServer32").GetValue("CodeBase"));
            }
            // UnregisterClass removes the Control key and the CodeBase value, but InprocServer32
            // stays.
            ExtensionPP.UnregisterClass(@"HKEY_CLASSES_ROOT\" + clsid);
            using (RegistryKey key = Registry.ClassesRoot.OpenSubKey(clsid))
            {
                Assert.Null(key.OpenSubKey("Control"));
                Assert.Null(key.OpenSubKey("InprocServer32").GetValue("CodeBase"));
            }
        }
        finally
        {
            Registry.ClassesRoot.DeleteSubKeyTree(clsid);
        }
    }
}

// The host example: does the System Manager's part for one box, on the stand-ins of stubs/. It
// creates the extension by its ProgId, gives it the box, and shows each tree-item parameter page
// the extension names in a window; closing the window hands the page's XML back to the box file.
// Usage: HostExample <box XML file>; the device image is named by ADS_DEVICE_IMAGE.
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SystemManagerHost;
using TCatSysManagerLib;

namespace HostExample
{
    static class Program
    {
        [STAThread]
        static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.Error.WriteLine("usage: HostExample <box XML file>");
                return 2;
            }
            BoxTreeItem item = new BoxTreeItem(args[0]);
            ITcSmExtension2 extension = (ITcSmExtension2)CreateObject("DotNetExtension.Extension");
            PassRelease(delegate { extension.Init(item); });
            for (int i = 0; i < extension.ExtensionCount(EXTENSION_TYPE.EXTENSION_TYPE_TREEITEM_PARAMETER); i++)
            {
                object page = CreateObject(extension.Extension(EXTENSION_TYPE.EXTENSION_TYPE_TREEITEM_PARAMETER, i));
                ITcSmExtensionPP pp = (ITcSmExtensionPP)page;
                PassRelease(delegate { pp.Init(new SystemManager(), item, extension); });
                Control control = (Control)page;
                Form form = new Form();
                form.Text = ((ITcSmExtensionPP3)page).Caption;
                form.ClientSize = control.Size;
                control.Dock = DockStyle.Fill;
                form.Controls.Add(control);
                form.Shown += delegate { pp.UpdateData(false); };
                form.FormClosing += delegate { pp.UpdateData(true); };
                Application.Run(form);
            }
            return 0;
        }

        /// <summary>Creates the class whose ProgId is given, as the host's COM runtime would.</summary>
        static object CreateObject(string progId)
        {
            foreach (Type type in Assembly.Load("AsiExtensionCtrl").GetTypes())
            {
                ProgIdAttribute attribute = (ProgIdAttribute)Attribute.GetCustomAttribute(type, typeof(ProgIdAttribute));
                if (attribute != null && attribute.Value == progId)
                    return Activator.CreateInstance(type);
            }
            throw new COMException("Class not registered: " + progId, unchecked((int)0x80040154));
        }

        /// <summary>
        /// Runs an Init. The host's objects here are no COM wrappers, so Marshal.ReleaseComObject at
        /// its end refuses them with ArgumentException; that alone passes, as there is nothing to release.
        /// </summary>
        static void PassRelease(Action init)
        {
            try
            {
                init();
            }
            catch (ArgumentException ex)
            {
                if (new System.Diagnostics.StackTrace(ex).GetFrame(0).GetMethod().DeclaringType != typeof(Marshal))
                    throw;
            }
        }
    }
}

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using AsiExtensionCtrl;
using SystemManagerHost;
using TCatSysManagerLib;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Hosts the page as the System Manager does (the host example's steps), on a box file and a
/// device image that the test writes into a temporary folder.
/// </summary>
public class PageHost : IDisposable
{
    public const string NetId = "127.0.0.9.1.1";
    public readonly string Folder = Path.Combine(Path.GetTempPath(), "asi-" + Guid.NewGuid().ToString("N"));
    public readonly string BoxPath, ImagePath;
    public readonly RecordingItem Item;
    public ITcSmExtension2 Extension;
    public ExtensionPP Page;
    public Form Form;
    public readonly List<string> Messages = new List<string>();
    public DialogResult Answer = DialogResult.OK;
    public readonly Queue<DialogResult> Answers = new Queue<DialogResult>();
    private readonly Timer m_MessageBoxWatch = new Timer { Interval = 20 };

    public PageHost(string box, DeviceImage image)
    {
        Directory.CreateDirectory(Folder);
        BoxPath = Path.Combine(Folder, "box.xml");
        ImagePath = Path.Combine(Folder, "device.txt");
        File.WriteAllText(BoxPath, box);
        if (image != null)
            image.Save(ImagePath);
        Environment.SetEnvironmentVariable("ADS_DEVICE_IMAGE", image == null ? null : ImagePath);
        Item = new RecordingItem(new BoxTreeItem(BoxPath));
        m_MessageBoxWatch.Tick += AnswerMessageBoxes;
        m_MessageBoxWatch.Start();
    }

    /// <summary>Creates the extension and its page by ProgId and initializes both, as the host does.</summary>
    public PageHost Init()
    {
        Extension = (ITcSmExtension2)CreateObject("DotNetExtension.Extension");
        PassRelease(() => Extension.Init(Item));
        Page = (ExtensionPP)CreateObject(Extension.Extension(EXTENSION_TYPE.EXTENSION_TYPE_TREEITEM_PARAMETER, 0));
        PassRelease(() => Page.Init(new SystemManager(), Item, Extension));
        return this;
    }

    /// <summary>Init, then the page shown in its window and UpdateData(false).</summary>
    public PageHost Open()
    {
        Init();
        Form = new Form();
        Form.ClientSize = Page.Size;
        Page.Dock = DockStyle.Fill;
        Form.Controls.Add(Page);
        Form.Show();
        Page.UpdateData(false);
        Application.DoEvents();
        return this;
    }

    public static object CreateObject(string progId)
    {
        Type type = typeof(ExtensionPP).Assembly.GetTypes().Single(t =>
            ((ProgIdAttribute)Attribute.GetCustomAttribute(t, typeof(ProgIdAttribute)))?.Value == progId);
        return Activator.CreateInstance(type);
    }

    /// <summary>Marshal.ReleaseComObject refuses the stand-ins, which are no COM wrappers; only that passes.</summary>
    public static void PassRelease(Action init)
    {
        try { init(); }
        catch (ArgumentException ex) when (new System.Diagnostics.StackTrace(ex).GetFrame(0).GetMethod().DeclaringType == typeof(Marshal)) { }
    }

    /// <summary>Answers each message box the page opens with Answers, else Answer, and keeps its text.</summary>
    private void AnswerMessageBoxes(object sender, EventArgs e)
    {
        foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
        {
            FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            if (text == null)
                continue;
            Messages.Add((string)text.GetValue(f));
            f.DialogResult = Answers.Count > 0 ? Answers.Dequeue() : Answer;
            f.Close();
        }
    }

    /// <summary>One pass of the page's 1 s timer.</summary>
    public void Tick() { Call("timer1_Tick", null, EventArgs.Empty); }

    public T Get<T>(string name) { return (T)Field(Page, name); }

    public ExtensionPP.T_AsiSlaveSettings Settings(int tag) { return Get<ExtensionPP.T_SlaveCompactData[]>("m_SlaveData")[tag].SlaveSettings; }

    public object Call(string method, params object[] args)
    {
        return typeof(ExtensionPP).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Page, args);
    }

    public static object Field(object o, string name)
    {
        return o.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
    }

    /// <summary>Raises a control's own event, e.g. Raise(button, "OnClick").</summary>
    public void Raise(object control, string onEvent, EventArgs e = null)
    {
        control.GetType().GetMethod(onEvent, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(EventArgs) }, null)
            .Invoke(control, new object[] { e ?? EventArgs.Empty });
    }

    public void Click(object control) { Raise(control, "OnClick"); }

    public void Select(ComboBox combo, int index)
    {
        combo.SelectedIndex = index;
        Raise(combo, "OnSelectionChangeCommitted");
    }

    /// <summary>A left click on a tree node, as the tree reports it.</summary>
    public void ClickNode(TreeNode node)
    {
        TreeView tree = node.TreeView;
        tree.SelectedNode = node;
        Call("treeView1_NodeMouseClick", tree, new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 1, 0, 0));
    }

    public TreeNode SlaveNode(string text)
    {
        return Get<TreeView>("treeView1").Nodes[2].Nodes.Cast<TreeNode>().Single(n => n.Text == text);
    }

    /// <summary>Opens a slave's node with one view of the selector.</summary>
    public void ShowSlave(string text, int view)
    {
        ClickNode(SlaveNode(text));
        Select(Get<ComboBox>("comboBox_SlaveDataViewSelect"), view);
    }

    public XmlDocument Box()
    {
        XmlDocument doc = new XmlDocument();
        doc.Load(BoxPath);
        return doc;
    }

    public DeviceImage Image() { return DeviceImage.Load(ImagePath); }

    public void Dispose()
    {
        if (Form != null)
        {
            if (Get<Timer>("timer1").Enabled)
                Page.UpdateData(true);
            Form.Dispose();
        }
        m_MessageBoxWatch.Dispose();
        Environment.SetEnvironmentVariable("ADS_DEVICE_IMAGE", null);
        Directory.Delete(Folder, true);
    }
}

/// <summary>The box tree item, keeping the last XML the page hands back.</summary>
public class RecordingItem : ITcSmTreeItem
{
    private readonly BoxTreeItem m_Item;
    public string Consumed;
    public RecordingItem(BoxTreeItem item) { m_Item = item; }
    public int ItemType { get { return m_Item.ItemType; } }
    public string ProduceXml(bool bRecursive) { return m_Item.ProduceXml(bRecursive); }
    public void ConsumeXml(string bstrXml) { Consumed = bstrXml; m_Item.ConsumeXml(bstrXml); }
    public ITcSmTreeItem LookupChild(string bstrName) { return m_Item.LookupChild(bstrName); }
}

// Stand-in for TCatSysManagerLib, the System Manager host's COM interop library, which no
// registry serves. It holds only the types and members that the plug-in and its host example
// call; the host's own objects that implement them are in SystemManagerHost.cs.
namespace TCatSysManagerLib
{
    public enum EXTENSION_TYPE
    {
        EXTENSION_TYPE_TREEITEM_PARAMETER = 1,
    }

    public enum TREEITEMTYPES
    {
        TREEITEMTYPE_BOX = 6,
    }

    public interface ITcSmTreeItem
    {
        int ItemType { get; }
        string ProduceXml(bool bRecursive);
        void ConsumeXml(string bstrXml);
        ITcSmTreeItem LookupChild(string bstrName);
    }

    public interface ITcSysManager2
    {
        string GetTargetNetId();
    }

    #region Extension
    public interface ITcSmExtension
    {
    }

    public interface ITcSmExtension2 : ITcSmExtension
    {
        void Init(ITcSmTreeItem ipItem);
        int ExtensionCount(EXTENSION_TYPE extensionType);
        string Extension(EXTENSION_TYPE extensionType, int extensionIdx);
    }
    #endregion

    #region Property pages
    public interface ITcSmExtensionPP
    {
        void Init(ITcSysManager2 ipSysMan, ITcSmTreeItem ipItem, ITcSmExtension ipExtension);
        void UpdateData(bool bSaveAndValidate);
    }

    public interface ITcSmExtensionPP2
    {
        void SetActivate(bool newActivateState);
    }

    public interface ITcSmExtensionPP3
    {
        string Caption { get; }
    }
    #endregion
}

/*
 * Implements a COM extension for the System Manager that names property pages for parameter tree
 * items and accepts only box items on Init. A host asks ExtensionCount for how many entries a type
 * has, then fetches each by index from Extension.
 */
namespace AsiExtensionCtrl
{
	using TCatSysManagerLib;
	using Microsoft.Win32;
	using System.Runtime.InteropServices;
	using System.Windows.Forms;

	[Guid("FE15DAC1-0A69-454f-8801-F704B10BE3E6"), ComVisible(true), ProgId("DotNetExtension.Extension")]
	public class AsiExtension : ITcSmExtension2
	{
		~AsiExtension()	{}

		#region ITcSmExtension2 Members

		/// <summary>
		/// Any type other than tree-item parameter, or an index other than 0 or 1, raises
		/// E_INVALIDARG.
		/// </summary>
		public string	Extension(EXTENSION_TYPE extensionType, int extensionIdx)
		{
			if (extensionType != EXTENSION_TYPE.EXTENSION_TYPE_TREEITEM_PARAMETER)
				throw new COMException("Invalid Extension index", (int)HRESULT.E_INVALIDARG);
			switch(extensionIdx)
			{
				case 0: return "AsiExtension.ExtensionPP";
				case 1:	return "AsiExtension.ExtensionPP2";
				default:
					throw new COMException("Invalid Extension index", (int)HRESULT.E_INVALIDARG);
			}
		}

		public int		ExtensionCount(EXTENSION_TYPE extensionType)
		{
			// The parameter type reports one entry, so a host that follows this count asks only
			// for index 0.
			return extensionType == EXTENSION_TYPE.EXTENSION_TYPE_TREEITEM_PARAMETER ? 1 : 0;
		}

		public void Init(ITcSmTreeItem ipItem)
		{
			// A non-box item is rejected with E_INVALIDARG before the COM reference is released.
			if (ipItem.ItemType != (int)(TREEITEMTYPES.TREEITEMTYPE_BOX))
				throw new COMException("Invalid item type", (int)HRESULT.E_INVALIDARG);
			Marshal.ReleaseComObject(ipItem);
		}

    #endregion
}
}

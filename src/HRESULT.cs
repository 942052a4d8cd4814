namespace AsiExtensionCtrl
{
    /// <summary>
    /// These codes have the high bit set, so they exceed int.MaxValue and need unchecked casts. The
    /// high bit marks failure, so every member is negative. For example, E_FAIL 0x80004005 equals
    /// -2147467259.
    /// </summary>
    public enum HRESULT : int
    {
        /// <summary>
        ///Catastrophic failure.
        /// </summary>
        E_UNEXPECTED = unchecked((int)0x8000FFFF),
        /// <summary>
        ///Not implemented.
        /// </summary>
        E_NOTIMPL = unchecked((int)0x80004001),
        /// <summary>
        /// Out of memory.
        /// </summary>
        E_OUTOFMEMORY = unchecked((int)0x8007000E),
        /// <summary>
        /// One or more arguments are not valid.
        /// </summary>
        E_INVALIDARG = unchecked((int)0x80070057),
        /// <summary>
        /// No such interface supported.
        /// </summary>
        E_NOINTERFACE = unchecked((int)0x80004002),
        /// <summary>
        /// Invalid pointer.
        /// </summary>
        E_POINTER = unchecked((int)0x80004003),
        /// <summary>
        /// Invalid handle.
        /// </summary>
        E_HANDLE = unchecked((int)0x80070006),
        /// <summary>
        /// Operation aborted.
        /// </summary>
        E_ABORT = unchecked((int)0x80004004),
        /// <summary>
        /// Unspecified error.
        /// </summary>
        E_FAIL = unchecked((int)0x80004005),
        /// <summary>
        /// General access denied error.
        /// </summary>
        E_ACCESSDENIED = unchecked((int)0x80070005),
        /// <summary>
        /// The data necessary to complete this operation is not yet available.
        /// </summary>
        E_PENDING = unchecked((int)0x8000000A),
    }
}

/*
 * Declares managed views of two COM components so .NET code can drive them through the runtime's
 * COM interop: an imported dual interface for a report object and a creatable coclass for a combo
 * box. Neither type has a managed body, so every call crosses into the native server. On the way,
 * the marshaler turns strings into BSTRs, bool into VARIANT_BOOL, object arguments into IUnknown
 * pointers or VARIANTs, and returned interface pointers into runtime callable wrappers. No member
 * uses PreserveSig, so a failing HRESULT surfaces as an exception, and the declared return value
 * is the server's retval. The report hands out combo boxes typed as ooComboBox, which the coclass
 * below implements.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PriviLia.DaldaVo
{
    /// <summary>
    /// The Guid is the IID used in QueryInterface and must match the server's. There is no
    /// InterfaceType attribute, so the runtime treats the interface as dual: its methods take
    /// vtable slots in declaration order after the seven IUnknown and IDispatch slots. Reordering,
    /// inserting or removing a member shifts every later slot and sends early-bound calls to the
    /// wrong native method.
    /// </summary>
    [System.Runtime.InteropServices.Guid("A2F8C062-CE96-44C4-87FF-8D298CE094DC")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.ComImport]
    public interface IooReport
    {
        /// <summary>
        /// The argument reaches the server as an IUnknown pointer; passing a managed object makes
        /// the runtime hand over a COM callable wrapper for it. These two members carry large
        /// explicit ids rather than the small sequence used below. A late-bound caller looks
        /// members up by these exact numbers, so they stay as declared.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743808)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnStartPage([In] [MarshalAs(UnmanagedType.IUnknown)] object piUnk);
        [System.Runtime.InteropServices.DispId(1610743809)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnEndPage();
        /// <summary>
        /// The filename is copied into a temporary BSTR for the call. A false return and a thrown
        /// COMException are separate outcomes: false is the retval, while the exception comes from
        /// a failed HRESULT.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool OpenDoc([In] [MarshalAs(UnmanagedType.BStr)] string bstrFilename);
        [System.Runtime.InteropServices.DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetRowCount();
        [System.Runtime.InteropServices.DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetColCount();
        /// <summary>
        /// Both counts travel as plain 32-bit integers; the interop layer applies no range check,
        /// so any limits on rows and columns are the server's.
        /// </summary>
        [System.Runtime.InteropServices.DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool CreateTable([In] int nRows, [In] int nCols);
        [System.Runtime.InteropServices.DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool SaveAs([In] [MarshalAs(UnmanagedType.BStr)] string bstrFilename);
        /// <summary>
        /// A returned interface pointer is wrapped in a runtime callable wrapper, and a null
        /// pointer comes back as null. The wrapper holds a COM reference until it is finalized or
        /// passed to Marshal.ReleaseComObject.
        /// </summary>
        [System.Runtime.InteropServices.DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Cell GetCell([In] int nRow, [In] int nCol);
        [System.Runtime.InteropServices.DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Cell GetAliasCell([In] [MarshalAs(UnmanagedType.BStr)] string strAliasName);
        [System.Runtime.InteropServices.DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ETSet GetETSet([In] [MarshalAs(UnmanagedType.BStr)] string bstrName);
        [System.Runtime.InteropServices.DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        AliasSet GetAliasSet([In] [MarshalAs(UnmanagedType.BStr)] string bstrName);
        [System.Runtime.InteropServices.DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ETSet AddETSet([In] [MarshalAs(UnmanagedType.BStr)] string bstrName);
        /// <summary>
        /// The XML text crosses as one BSTR, so the whole document is copied into unmanaged memory
        /// for the call.
        /// </summary>
        [System.Runtime.InteropServices.DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool ImportXML([In] [MarshalAs(UnmanagedType.BStr)] string bstrXML);
        /// <summary>
        /// The returned BSTR is copied into a managed string and then freed by the marshaler. This
        /// value comes from the server and has nothing to do with Marshal.GetLastWin32Error.
        /// </summary>
        [System.Runtime.InteropServices.DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetLastError();
        [System.Runtime.InteropServices.DispId(13)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool IsETSetRow([In] int nRow);
        [System.Runtime.InteropServices.DispId(14)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetRowHeight([In] int nRow);
        [System.Runtime.InteropServices.DispId(15)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetColWidth([In] int nCol);
        [System.Runtime.InteropServices.DispId(16)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetBkColorString();
        /// <summary>
        /// ComAliasName only records the type-library alias; the value is marshaled as an ordinary
        /// 32-bit unsigned integer.
        /// </summary>
        [System.Runtime.InteropServices.DispId(17)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetHTMLColorString([In] [ComAliasName("stdole.OLE_COLOR")] uint color);
        [System.Runtime.InteropServices.DispId(18)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool RemoveAll();
        [System.Runtime.InteropServices.DispId(19)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetETSetCount();
        [System.Runtime.InteropServices.DispId(20)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetETSetName([In] int index);
        [System.Runtime.InteropServices.DispId(21)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ETSet GetETSetPtr([In] int index);
        /// <summary>
        /// Ids jump from 21 to 23 here and later from 35 to 38. Each id must equal what the server
        /// reports, so they must not be renumbered to close the gaps.
        /// </summary>
        [System.Runtime.InteropServices.DispId(23)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetDataSetXml([In] [MarshalAs(UnmanagedType.IUnknown)] object piUnk);
        [System.Runtime.InteropServices.DispId(24)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetDataTableXml([In] [MarshalAs(UnmanagedType.IUnknown)] object piUnk);
        /// <summary>
        /// The bool argument is sent as VARIANT_BOOL, so true arrives as -1 and false as 0.
        /// </summary>
        [System.Runtime.InteropServices.DispId(25)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool ResponseHtmlTable([In] bool bEditerReport);
        [System.Runtime.InteropServices.DispId(26)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool ResponseExcel([In] [MarshalAs(UnmanagedType.BStr)] string bstrFilename);
        [System.Runtime.InteropServices.DispId(27)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool ResponseHtml([In] bool bEditerReport);
        [System.Runtime.InteropServices.DispId(28)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool ResponsePDF([In] [MarshalAs(UnmanagedType.BStr)] string bstrFilename);
        /// <summary>
        /// As with OnStartPage, the object crosses as an IUnknown pointer and the server can query
        /// it for whatever interfaces it needs.
        /// </summary>
        [System.Runtime.InteropServices.DispId(29)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool ToAdoXDataset([In] [MarshalAs(UnmanagedType.IUnknown)] object piUnk);
        [System.Runtime.InteropServices.DispId(30)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool DataBind();
        [System.Runtime.InteropServices.DispId(31)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool IsAutoRowHeight();
        [System.Runtime.InteropServices.DispId(32)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ETSet GetRowETSet([In] int Row);
        [System.Runtime.InteropServices.DispId(33)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool SetStyle([In] [MarshalAs(UnmanagedType.BStr)] string bstrStyle);
        [System.Runtime.InteropServices.DispId(34)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetDataBase64();
        [System.Runtime.InteropServices.DispId(35)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetLicensedSN();
        /// <summary>
        /// Returns the ooComboBox interface type that ooComboBoxClass implements, wrapped like the
        /// other interface results.
        /// </summary>
        [System.Runtime.InteropServices.DispId(38)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ooComboBox GetCombobox([In] [MarshalAs(UnmanagedType.BStr)] string bstrShareName);
        [System.Runtime.InteropServices.DispId(39)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ooComboBox AddCombobox([In] [MarshalAs(UnmanagedType.BStr)] string bstrShareName);
        [System.Runtime.InteropServices.DispId(40)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool DeleteCombobox([In] [MarshalAs(UnmanagedType.BStr)] string bstrShareName);
        [System.Runtime.InteropServices.DispId(41)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool SetScript([In] [MarshalAs(UnmanagedType.BStr)] string bstrScript);
        [System.Runtime.InteropServices.DispId(42)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetScript();
        [System.Runtime.InteropServices.DispId(43)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool SetTableStyle([In] [MarshalAs(UnmanagedType.BStr)] string bstrStyle);
        /// <summary>
        /// Input and output are both BSTRs, so each call copies the string in both directions
        /// across the boundary.
        /// </summary>
        [System.Runtime.InteropServices.DispId(44)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string DecodeBase64([In] [MarshalAs(UnmanagedType.BStr)] string bstrDecodeString);
        [System.Runtime.InteropServices.DispId(45)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string EncodeBase64([In] [MarshalAs(UnmanagedType.BStr)] string bstrEncodeString);
        [System.Runtime.InteropServices.DispId(46)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool ImportXmlBase64([In] [MarshalAs(UnmanagedType.BStr)] string bstrDatabase64);
        /// <summary>
        /// The return is the raw 32-bit OLE_COLOR value; the alias is metadata only, just as in
        /// GetHTMLColorString.
        /// </summary>
        [System.Runtime.InteropServices.DispId(48)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: ComAliasName("stdole.OLE_COLOR")]
        uint GetOleColor([In] [MarshalAs(UnmanagedType.BStr)] string bstrHtmlColor);
        [System.Runtime.InteropServices.DispId(49)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetData([In] [MarshalAs(UnmanagedType.BStr)] string bstrDataFormat);
        /// <summary>
        /// This is the last vtable slot the interface declares. A new member belongs wherever the
        /// server's vtable places it, because placing it above this point moves every slot after
        /// it.
        /// </summary>
        [System.Runtime.InteropServices.DispId(50)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool SaveData([In] [MarshalAs(UnmanagedType.BStr)] string bstrFilename);
    }

    /// <summary>
    /// Because this is a ComImport class, new ooComboBoxClass() makes the runtime create the COM
    /// object from this CLSID and wrap it. ClassInterfaceType.None means no class interface is
    /// generated, so callers reach the members through IooComboBox or ooComboBox.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.Guid("AD2C5177-087A-4882-A686-83EA14849C1E")]
    public class ooComboBoxClass : IooComboBox, ooComboBox
    {
        /// <summary>
        /// Members of a ComImport class must be extern with InternalCall; the runtime forwards each
        /// call to the matching member of the implemented interface on the wrapped COM object.
        /// Since the interface members are implemented implicitly, every signature and marshaling
        /// attribute here must match the interface declaration exactly.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int GetItemCount();
        [System.Runtime.InteropServices.DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int GetCurSel();
        [System.Runtime.InteropServices.DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int SetCurSel([In] int index);
        /// <summary>
        /// Both methods pair a 32-bit index with a BSTR; any bounds check on index happens in the
        /// server, not here.
        /// </summary>
        [System.Runtime.InteropServices.DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool SetItemValue([In] int index, [In] [MarshalAs(UnmanagedType.BStr)] string bstrValue);
        [System.Runtime.InteropServices.DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool SetItemText([In] int index, [In] [MarshalAs(UnmanagedType.BStr)] string bstrText);
        /// <summary>
        /// Two BSTRs are built per call, one for the text and one for the value, and both are freed
        /// when the call returns.
        /// </summary>
        [System.Runtime.InteropServices.DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int AppendItem([In] [MarshalAs(UnmanagedType.BStr)] string bstrText, [In] [MarshalAs(UnmanagedType.BStr)] string bstrValue);
        [System.Runtime.InteropServices.DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool DeleteItem([In] int index);
        [System.Runtime.InteropServices.DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool ResetContent();
        /// <summary>
        /// RemoveAll and ResetContent have identical signatures but separate ids, so the server
        /// tells them apart by id or slot, not by shape.
        /// </summary>
        [System.Runtime.InteropServices.DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool RemoveAll();
        [System.Runtime.InteropServices.DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int SelectText([In] [MarshalAs(UnmanagedType.BStr)] string bstrText);
        [System.Runtime.InteropServices.DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int SelectValue([In] [MarshalAs(UnmanagedType.BStr)] string bstrValue);
        /// <summary>
        /// UnmanagedType.Struct on an object sends a VARIANT, whose type follows the managed value:
        /// an int 5 becomes VT_I4, a string becomes VT_BSTR, and null becomes VT_EMPTY.
        /// </summary>
        [System.Runtime.InteropServices.DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool SetItemData([In] int index, [In] [MarshalAs(UnmanagedType.Struct)] object VarValue);
        /// <summary>
        /// The returned VARIANT is converted back by its type tag: VT_I4 yields a boxed int,
        /// VT_BSTR a string, and VT_EMPTY null. Callers must therefore cast the result rather than
        /// assume one type.
        /// </summary>
        [System.Runtime.InteropServices.DispId(13)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetItemData([In] int index);
        [System.Runtime.InteropServices.DispId(14)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetItemText([In] int index);
        [System.Runtime.InteropServices.DispId(15)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetItemValue([In] int index);
        /// <summary>
        /// The event name and script are marshaled independently, each as its own BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispId(16)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool SetEvent([In] [MarshalAs(UnmanagedType.BStr)] string bstrEventName, [In] [MarshalAs(UnmanagedType.BStr)] string bstrEventScript);
        [System.Runtime.InteropServices.DispId(17)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetEventScript([In] [MarshalAs(UnmanagedType.BStr)] string bstrEventName);
        /// <summary>
        /// The id jumps from 17 to 21. DISPIDs are scoped to each interface, so this DataBind's 21
        /// and the report's DataBind 30 do not clash.
        /// </summary>
        [System.Runtime.InteropServices.DispId(21)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool DataBind();
    }
}

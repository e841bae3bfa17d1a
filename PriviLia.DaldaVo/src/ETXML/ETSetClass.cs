/*
 * Declares a runtime-callable wrapper for a registered COM class that stores named fields and
 * records and converts them to and from XML and other formats. Every member is an extern
 * InternalCall stub, so no logic runs in managed code: the runtime forwards each call to the
 * native object through the IETSet/ETSet interfaces. It also converts strings to BSTRs, IUnknown
 * arguments to interface pointers, and returns VARIANTs as managed objects. Field and record state
 * lives only in that native instance, so callers must go through this wrapper to reach it.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PriviLia.ETXML
{
    /// <summary>
    /// Creating an instance with new asks COM for the class under this CLSID, so the class must be
    /// registered on the machine. ClassInterfaceType.None means no class interface is generated,
    /// and calls are routed only through the implemented interfaces.
    /// </summary>
    [ComImport]
    [Guid("FF66C60B-180C-4139-907E-D29511FB6301")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    public class ETSetClass : IETSet, ETSet
    {
        /// <summary>
        /// Like every method here, the DispId must match the identifier the native object reports
        /// through IDispatch, or late-bound callers reach the wrong member. A failed HRESULT
        /// surfaces as an exception rather than as a return value, because PreserveSig is not set.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern String GetFieldValue([In][MarshalAs(UnmanagedType.BStr)] String strFieldName);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern bool SetFieldValue([In][MarshalAs(UnmanagedType.BStr)] String strFieldName, [In][MarshalAs(UnmanagedType.BStr)] String strFieldValue);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern bool AddField([In][MarshalAs(UnmanagedType.BStr)] String strFieldName);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        public virtual extern bool AppendRecord();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern bool DeleteField([In][MarshalAs(UnmanagedType.BStr)] String strFieldName);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        public virtual extern bool DeleteRecord();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        public virtual extern bool MoveFirst();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        public virtual extern bool MoveNext();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        public virtual extern bool MovePrev();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        public virtual extern bool MoveLast();
        /// <summary>
        /// The record identifier crosses as a plain 32-bit integer, so callers must pass the native
        /// object's own identifier scheme unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        public virtual extern bool MoveTo([In] int nRecordID);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        public virtual extern void RemoveAll();
        /// <summary>
        /// The argument crosses as a raw IUnknown pointer, so a managed object passed here reaches
        /// the native side through a COM callable wrapper. The native side then decides which
        /// interface it queries for.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(13)]
        public virtual extern bool xmlAppendToRs([In][MarshalAs(UnmanagedType.IUnknown)] Object pIUnk);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(14)]
        public virtual extern bool xmlUpdateToRs([In][MarshalAs(UnmanagedType.IUnknown)] Object pIUnk);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(15)]
        public virtual extern bool Response();
        /// <summary>
        /// The short type code is marshalled as a 16-bit integer, and widening it would change the
        /// native signature. The VARIANT result becomes a boxed value, a string or null, so callers
        /// must cast or check the result.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(16)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern Object GetFieldValueEx([In][MarshalAs(UnmanagedType.BStr)] String strFieldName, [In] short nFldType);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(17)]
        public virtual extern int GetRecordCount();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(18)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern String GetXML();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(19)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern String GetProperty([In][MarshalAs(UnmanagedType.BStr)] String strName);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(20)]
        public virtual extern bool SetProperty([In][MarshalAs(UnmanagedType.BStr)] String strName, [In][MarshalAs(UnmanagedType.BStr)] String strValue);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(21)]
        public virtual extern bool SetFldProperty([In][MarshalAs(UnmanagedType.BStr)] String strFldName, [In][MarshalAs(UnmanagedType.BStr)] String strPropName, [In][MarshalAs(UnmanagedType.BStr)] String strPropValue);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(22)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern String GetFldProperty([In][MarshalAs(UnmanagedType.BStr)] String strFldName, [In][MarshalAs(UnmanagedType.BStr)] String strPropName);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(23)]
        public virtual extern int GetFieldCount();
        /// <summary>
        /// The index is passed through untouched, so its base and its valid range are whatever the
        /// native object accepts, bounded by the result of the field-count call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(24)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern String GetFieldName([In] int index);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(25)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern String GetName();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(26)]
        public virtual extern bool SetName([In][MarshalAs(UnmanagedType.BStr)] String bstrName);

        /// <summary>
        /// Unlike the string-returning export calls, this one hands its result to a caller-supplied
        /// COM object, and the bool reports the native outcome.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(27)]
        public virtual extern bool ToAdoXDataTable([In][MarshalAs(UnmanagedType.IUnknown)] Object pIUnk);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(28)]
        public virtual extern bool ImportCSV([In][MarshalAs(UnmanagedType.BStr)] String bstrFilename);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(29)]
        public virtual extern bool RenameField([In][MarshalAs(UnmanagedType.BStr)] String strOldFldName, [In][MarshalAs(UnmanagedType.BStr)] String strNewFldName);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(30)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern String GetData();
        /// <summary>
        /// Returns one BSTR, like the call above it, but for a differently encoded form of the
        /// data.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(31)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern String GetDataBase64();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(32)]
        public virtual extern bool ClearData();
        /// <summary>
        /// This takes no field name and no record id, so whatever it changes is chosen by the
        /// native object's current state at the time of the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(33)]
        public virtual extern bool SetRecordNull();
    }
}

/*
 * Declares, inside Excel's own interop namespace, local COM interfaces for Range and Interior, the
 * XlYesNoGuess enum and an empty Workbook. TypeIdentifier lets the runtime treat each as
 * equivalent to Excel's type with the same GUID or scope and name, so Excel's objects can be cast
 * to them. Range and Interior are IDispatch interfaces: each call goes through IDispatch using the
 * member's DispId, so member names and order do not decide which Excel member runs, but the
 * DispIds and enum values must stay as written. Each interface holds only a few of Excel's
 * members.
 */
using Microsoft.Office.Interop.Excel;

namespace Microsoft.Office.Interop.Excel //Bu namespace in külliyatıyla gelmedigi icin mecbur var olanı ekliyruz

{
    #region ####.......Excel...........####
    #region Range
    /// <summary>
    /// The Guid is the interface id that type equivalence keys on; deriving from IEnumerable lets
    /// foreach walk the range through the COM object's own enumerator.
    /// </summary>
    [System.Runtime.InteropServices.Guid("00020846-0000-0000-C000-000000000046")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeIdentifier]
    [System.Runtime.InteropServices.ComImport]
    public interface Range : System.Collections.IEnumerable
    {
        /// <summary>
        /// Cells and Rows return another Range, marshalled as an interface pointer, so calls can
        /// chain.
        /// </summary>
        [System.Runtime.InteropServices.DispId(238)]
        Range Cells
        {
            // PreserveSig keeps the signature exactly as declared rather than letting the runtime
            // reshape it around an HRESULT.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.InteropServices.DispId(238)]
            get;
        }

        /// <summary>
        /// Count comes back as a plain int with no VARIANT wrapper.
        /// </summary>
        [System.Runtime.InteropServices.DispId(118)]
        int Count
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
            [System.Runtime.InteropServices.DispId(118)]
            get;
        }

        /// <summary>
        /// DispId 0 is the COM default member and IndexerName names the indexer _Default; both
        /// indices are marshalled as VARIANTs through UnmanagedType.Struct.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0)]
        [System.Runtime.CompilerServices.IndexerName("_Default")]
        object this[[System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object RowIndex, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object ColumnIndex]
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
            [System.Runtime.InteropServices.DispId(0)]
            [param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
            [System.Runtime.InteropServices.DispId(0)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            get;
        }

        /// <summary>
        /// Interior gives the range's fill, returned as an interface pointer to the Interior
        /// declared below.
        /// </summary>
        [System.Runtime.InteropServices.DispId(129)]
        Interior Interior
        {
            [System.Runtime.InteropServices.DispId(129)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
            get;
        }

        /// <summary>
        /// Item takes arguments, so it is declared as a SpecialName accessor pair rather than a
        /// property; both methods share DispId 170, and ColumnIndex is optional while RowIndex is
        /// required.
        /// </summary>
        [System.Runtime.InteropServices.DispId(170)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object get_Item([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object RowIndex, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object ColumnIndex);
        [System.Runtime.InteropServices.DispId(170)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        void set_Item([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object RowIndex, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object ColumnIndex, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object value);

        /// <summary>
        /// Rows returns the range's rows as another Range.
        /// </summary>
        [System.Runtime.InteropServices.DispId(258)]
        Range Rows
        {
            [System.Runtime.InteropServices.DispId(258)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
            get;
        }

        /// <summary>
        /// Value is likewise an accessor pair under DispId 6 because of its optional
        /// RangeValueDataType argument; set_Value takes that argument before the new value.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(6)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object get_Value([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object RangeValueDataType);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [System.Runtime.InteropServices.DispId(6)]
        [System.Runtime.CompilerServices.SpecialName]
        void set_Value([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object RangeValueDataType, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object value);

        /// <summary>
        /// Value2 has no argument, so it is an ordinary get/set property under its own DispId,
        /// 1388.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1388)]
        object Value2
        {
            [System.Runtime.InteropServices.DispId(1388)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
            get;
            [System.Runtime.InteropServices.DispId(1388)]
            [param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
            set;
        }

        /// <summary>
        /// Columns is an optional VARIANT; Header defaults to xlNo, so a call without it passes 2
        /// and Excel treats the first row as data, not a header.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2492)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        void RemoveDuplicates([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Columns, [System.Runtime.InteropServices.In] XlYesNoGuess Header = XlYesNoGuess.xlNo);
    }
    #endregion
    #region XlYesNoGuess
    /// <summary>
    /// TypeIdentifier names the scope GUID and full type name that make this enum equivalent to
    /// Excel's; the values 0, 1 and 2 cross COM as plain integers, so they must not change.
    /// </summary>
    [System.Runtime.InteropServices.TypeIdentifier("00020813-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Excel.XlYesNoGuess")]
    public enum XlYesNoGuess
    {
        xlGuess = 0,
        xlYes = 1,
        xlNo = 2
    }
    #endregion
    #region Interior
    /// <summary>
    /// Interior's own interface id; it too is called only through IDispatch.
    /// </summary>
    [System.Runtime.InteropServices.Guid("00020870-0000-0000-C000-000000000046")]
    [System.Runtime.InteropServices.TypeIdentifier]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.ComImport]
    public interface Interior
    {
        /// <summary>
        /// Color is a VARIANT both ways, so reads come back as object and need a cast, and any
        /// value Excel accepts can be assigned.
        /// </summary>
        [System.Runtime.InteropServices.DispId(99)]
        object Color
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
            [System.Runtime.InteropServices.DispId(99)]
            [param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
            [System.Runtime.InteropServices.DispId(99)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
            get;
        }
    }
    #endregion
    #region Workbook
    /// <summary>
    /// Local copy of Excel's Workbook interface, declared with no members: nothing calls one.
    /// </summary>
    [System.Runtime.InteropServices.Guid("000208DA-0000-0000-C000-000000000046")]
    [System.Runtime.InteropServices.TypeIdentifier]
    [System.Runtime.InteropServices.ComImport]
    public interface Workbook
    {
    }
    #endregion
    #endregion
}

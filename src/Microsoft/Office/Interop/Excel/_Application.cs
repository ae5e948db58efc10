/*
 * Declares a local COM interface for Excel's Application object with three read-only members,
 * marked with TypeIdentifier and Excel's Guid so the running Application can be treated as this
 * type. No InterfaceType is given, so the runtime default, a dual interface, applies, and member
 * order is part of how calls bind.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Runtime.Versioning;
using System.Security;

namespace Microsoft.Office.Interop.Excel
{
    #region _Application Nesneleri
    [System.Reflection.DefaultMember("_Default")]
    [System.Runtime.InteropServices.TypeIdentifier]
    [System.Runtime.InteropServices.Guid("000208D5-0000-0000-C000-000000000046")]
    [System.Runtime.InteropServices.ComImport]
    public interface _Application
    {
        /// <summary>
        /// ActiveSheet comes back as a bare IDispatch object, so a caller must cast it to a sheet
        /// type.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(307)]
        object ActiveSheet
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [System.Runtime.InteropServices.DispIdAttribute(307)]
            get;
        }

        [System.Runtime.InteropServices.DispIdAttribute(308)]
        Microsoft.Office.Interop.Excel.Workbook ActiveWorkbook
        {

            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.InteropServices.DispIdAttribute(308)]
            get;
        }

        /// <summary>
        /// LCIDConversion(0) has the runtime supply a locale id as the first unmanaged argument;
        /// the result is a bare object to cast.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(147)]
        object Selection
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [System.Runtime.InteropServices.LCIDConversion(0)]
            [System.Runtime.InteropServices.DispId(147)]
            get;
        }
    }
    #endregion
}

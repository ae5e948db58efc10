/*
 * Declares, inside Outlook's interop namespace, local COM types for MAPIFolder, _Application and
 * OlGender, with TypeIdentifier so Outlook's live objects can be treated as them. The alias at the
 * top makes MAPIFolder refer to this local interface. Neither interface names an InterfaceType, so
 * both default to dual and their member order matters.
 */
using MAPIFolder = Microsoft.Office.Interop.Outlook.MAPIFolder;

namespace Microsoft.Office.Interop.Outlook //Bu namespace in külliyatıyla gelmedigi icin mecbur var olanı ekliyruz

{    //iki tane stub'ı lazim, biri Application biri MAPIFolder
    #region MAPIFolder
    [System.Runtime.InteropServices.TypeIdentifier]
    [System.Runtime.InteropServices.Guid("00063006-0000-0000-C000-000000000046")]
    [System.Runtime.InteropServices.ComImport]
    public interface MAPIFolder
    {
        Items Items
        {
            [System.Runtime.InteropServices.DispId(12544)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
    }
    #endregion
    #region Application
    [System.Runtime.InteropServices.TypeIdentifier]
    [System.Runtime.InteropServices.Guid("00063001-0000-0000-C000-000000000046")]
    [System.Runtime.InteropServices.ComImport]
    public interface _Application
    {
        /// <summary>
        /// ActiveExplorer is a method under DispId 273, while Session is a property read through
        /// DispId 61451.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.InteropServices.DispId(273)]
        Microsoft.Office.Interop.Outlook.Explorer ActiveExplorer();
        NameSpace Session
        {
            [System.Runtime.InteropServices.DispId(61451)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
    }
    #endregion
    #region Gender
    /// <summary>
    /// Values are implicit: olUnspecified 0, olFemale 1, olMale 2; reordering them would change
    /// what crosses COM.
    /// </summary>
    [System.Runtime.InteropServices.TypeIdentifier("00062fff-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Outlook.OlGender")]
    public enum OlGender
    {
        olUnspecified,
        olFemale,
        olMale
    }
    #endregion
}

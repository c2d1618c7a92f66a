/*
 * Declares the managed view of the Windows Script Host shortcut COM interface, so .NET code can
 * read, change and save .lnk shortcut files through early-bound calls. A shortcut object gets its
 * values either from Load on an existing file or from its property setters. Nothing reaches disk
 * until Save writes the values to the path in FullName. Every string crosses the COM boundary as a
 * BSTR, and WindowStyle is the only property passed as a plain int.
 */
namespace IWshRuntimeLibrary {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// ComImport and the Guid bind this declaration to the existing COM interface identity, so the
    /// runtime marshals calls to the native object and never expects a managed implementation. With
    /// no InterfaceType attribute the interface is treated as dual and called through its vtable.
    /// Members and their get/set accessors must therefore stay in this exact order: reordering,
    /// removing or inserting one would send calls to the wrong slots. DefaultMember names FullName,
    /// which also carries DispId 0.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("F935DC23-1CF0-11D0-ADB9-00C04FD58A0B")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4304)))]
    [System.Reflection.DefaultMemberAttribute("FullName")]
    public interface IWshShortcut {
        
        /// <summary>
        /// Full path of the shortcut file itself. It is read-only here, and DispId 0 makes it the
        /// value property for late-bound callers.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string FullName {
            [System.Runtime.InteropServices.DispIdAttribute(0)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Command-line arguments handed to the target. They are kept apart from TargetPath, so a
        /// path with arguments must be split across the two properties.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1000)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string Arguments {
            [System.Runtime.InteropServices.DispIdAttribute(1000)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1000)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// Free-text description stored inside the shortcut.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1001)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string Description {
            [System.Runtime.InteropServices.DispIdAttribute(1001)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1001)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// Keyboard shortcut that launches the shortcut, held as text rather than as a numeric key
        /// code.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1002)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string Hotkey {
            [System.Runtime.InteropServices.DispIdAttribute(1002)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1002)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// Icon source as one string holding a file path and an icon index separated by a comma,
        /// for example "app.exe,0".
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1003)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string IconLocation {
            [System.Runtime.InteropServices.DispIdAttribute(1003)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1003)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// Write-only: it declares a set accessor and no get. Adding a getter would change the
        /// vtable layout that the member order depends on.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1004)]
        string RelativePath {
            [System.Runtime.InteropServices.DispIdAttribute(1004)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// File or folder that the shortcut opens.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1005)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string TargetPath {
            [System.Runtime.InteropServices.DispIdAttribute(1005)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1005)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// Plain int with no string marshaling. WSH uses 1 for a normal window, 3 for maximized and
        /// 7 for minimized.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1006)]
        int WindowStyle {
            [System.Runtime.InteropServices.DispIdAttribute(1006)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1006)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// Directory the target is started in.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1007)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string WorkingDirectory {
            [System.Runtime.InteropServices.DispIdAttribute(1007)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1007)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// Reads an existing shortcut file at PathLink into this object's properties. The In
        /// attribute marks the BSTR as input only.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2000)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        void Load([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.In()] string PathLink);
        
        /// <summary>
        /// Writes the current property values to the file named by FullName. Setter changes are
        /// kept only on the object until this is called.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2001)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        void Save();
    }
}

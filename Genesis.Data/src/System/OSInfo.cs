using System;
using System.Runtime.InteropServices;

namespace System
{
    /// <summary>
    /// Some simple system information about platform, OS and processor(s)
    /// </summary>
    public class OSInfo
    {
        #region P/Invoked methods

        // Processor types
        private const int PROCESSOR_INTEL_386 = 386;
        /// <summary>
        /// Processor type codes compared against dwProcessorType in CPUType.
        /// </summary>
        private const int PROCESSOR_INTEL_486 = 486;
        private const int PROCESSOR_INTEL_PENTIUM = 586;
        private const int PROCESSOR_MIPS_R4000 = 4000;
        private const int PROCESSOR_ALPHA_21064 = 21064;

        /****************************************************************************
         *                               GetSystemInfo                               *
         * Retrieves information about the current system to applications running    *
         * under WOW64. If the function is called from a 32-bit application running  *
         * under WOW64 on 64-bit Windows, the GetSystemInfo function returns the     *
         * same information as would the GetNativeSystemInfo function.               *
         * Note that GetNativeSystemInfo and GetSystemInfo retrieve information      *
         * about the current system.                                                 *
         ****************************************************************************/
        [DllImport("kernel32")]
        private static extern void GetSystemInfo(ref SYSTEM_INFO pSI);

        /****************************************************************************
         *                           GlobalMemoryStatus                              *
         * The GlobalMemoryStatus function is obsolete.                              *
         * Retrieves information about current available memory. If the amount of    *
         * physical memory is greater than 2 GB, this function reports 2048 MB to    *
         * avoid overflow. When the return value is used to allocate memory, the     *
         * allocation call might fail because of address-space fragmentation or      *
         * because the page file is not large enough.                                *
         * Not supported. Use GlobalMemoryStatusEx.                                  *
         ****************************************************************************/
        [DllImport("kernel32")]
        private static extern void GlobalMemoryStatus(ref MEMORYSTATUS buf);

        #endregion

        #region P/Invoked Structs

        /***************************************************************************
         *                              MEMORYSTATUS                               *
         * Contains information about current memory availability.                *
         ***************************************************************************/
        private struct MEMORYSTATUS
        {
            /// <summary>
            /// Structs marshal with sequential layout by default, so fields go to native code in
            /// declared order. UIntPtr fields take the pointer width of the process, 4 bytes in a
            /// 32-bit process and 8 in a 64-bit one.
            /// </summary>
            public uint dwLength; // sizeof(MEMORYSTATUS)
            public uint dwMemoryLoad; // percent of memory in use
            public UIntPtr dwTotalPhys; // bytes of physical memory
            public UIntPtr dwAvailPhys; // free physical memory bytes
            public UIntPtr dwTotalPageFile; // bytes of paging file
            public UIntPtr dwAvailPageFile; // free bytes of paging file
            public UIntPtr dwTotalVirtual; // user bytes of address space
            public UIntPtr dwAvailVirtual; // free user bytes
        }

        /***************************************************************************
         *                              SYSTEM_INFO                                *
         * Contains information about the current computer system.                 *
         * This includes the architecture and type of the processor,                *
         * the number of processors in the system, the page size, and other         *
         * such information.                                                        *
         ***************************************************************************/
        private struct SYSTEM_INFO
        {
            /// <summary>
            /// One uint spans the native union of the processor architecture word and a reserved
            /// word, keeping the offsets of later fields in place.
            /// </summary>
            public uint dwOemId; // Unused - use wProcessorArchitecture
            public uint dwPageSize; // page size and granularity
            public UIntPtr lpMinimumApplicationAddress; // Pointer
            public UIntPtr lpMaximumApplicationAddress; // Pointer
            public UIntPtr dwActiveProcessorMask;
            public uint dwNumberOfProcessors;
            public uint dwProcessorType;
            public uint dwAllocationGranularity;
            public ushort dwProcessorLevel;
            public ushort dwProcessorRevision;
        }

        #endregion

        #region Variables

        /// <summary>
        /// Set only by the static constructor; Platform stays null when no branch matches the
        /// reported version.
        /// </summary>
        private static string _Platform;

        /// <summary>
        /// Snapshots taken once, at first use of the class; memory figures are not refreshed
        /// afterwards.
        /// </summary>
        private static MEMORYSTATUS memSt;
        private static SYSTEM_INFO pSI;

        private static bool isWindowsXP;
        private static bool isWindowsVista;
        private static bool isWindowsServer;
        private static bool isOldWindows;

        #endregion

        #region Public Properties

        /// <summary>
        /// Returns true if OS is pre Windows XP or Windows 2003
        /// </summary>
        public static bool IsOldWindows
        {
            // True for the 16-bit family, the Win32Windows family, NT 4, Windows 2000 builds in
            // range, Windows CE and any unlisted platform ID.
            get { return isOldWindows; }
        }

        /// <summary>
        /// Returns true if OS is Windows XP.
        /// </summary>
        public static bool IsWindowsXP
        {
            get { return isWindowsXP; }
        }

        /// <summary>
        /// Returns true if OS is Windows Vista
        /// </summary>
        public static bool IsWindowsVista
        {
            get { return isWindowsVista; }
        }

        /// <summary>
        /// Returns true if OS is a Windows server
        /// </summary>
        public static bool IsWindowsServer
        {
            // Set together with IsWindowsXP for every 5.2 name, and for 6.0 on a server.
            get { return isWindowsServer; }
        }

        #endregion Public Properties

        /// <summary>
        /// Runs once before the first member access. The flags start false and are only ever set to
        /// true, so an unmatched version leaves all four false.
        /// </summary>
        static OSInfo()
        {
            // Update the structure with the current system values
            GetSystemInfo(ref pSI);

            // Update the structure with the current memory values
            GlobalMemoryStatus(ref memSt);

            // Update the structure with the current operatig system values
            OperatingSystem os = System.Environment.OSVersion;

            Version version = os.Version;
            int major = version.Major;
            int minor = version.Minor;
            int build = version.Build;
            int revision = version.Revision;

            // os.Platform picks the family, then major, minor and build choose the name. Example:
            // Win32NT 5.1 build 2600 gives Windows XP and sets IsWindowsXP.
            switch (os.Platform)
            {
                case PlatformID.Win32S:
                    _Platform = "Windows (16-Bit)";
                    isOldWindows = true;
                    break;

                // In this family IsOldWindows is set even when no name matches: version 4.0 build
                // 1300 leaves Platform null.
                case PlatformID.Win32Windows:
                    if (major == 4)
                    {
                        switch (minor)
                        {
                            case 0:
                                // Builds 950 through 1214 take the first name; 1381 is the only
                                // other build named here.
                                if (build > 949 && build < 1215)
                                    _Platform = "Windows 95";
                                else if (build == 1381)
                                    _Platform = "Windows NT 4.0";
                                break;
                            case 10:
                                switch (build)
                                {
                                    case 1998: _Platform = "Windows 98"; break;
                                    case 2222: _Platform = "Windows 98 SE"; break;
                                }
                                break;
                            case 90:
                                if (build == 3000)
                                    _Platform = "Windows ME";
                                break;
                        }
                    }

                    isOldWindows = true;
                    break;

                case PlatformID.Win32NT:
                    switch (major)
                    {
                        // Major 4 under Win32NT always sets IsOldWindows, whatever the minor or
                        // build.
                        case 4:
                            if (minor >= 0 && minor <= 3)
                            {
                                if (build > 949 && build < 1215)
                                    _Platform = "Windows 95";
                                else if (build == 1381)
                                    _Platform = "Windows NT 4.0";
                            }
                            else
                            {
                                switch (minor)
                                {
                                    case 10:
                                        if (build == 1998)
                                            _Platform = "Windows 98";
                                        else if (build == 2222)
                                            _Platform = "Windows 98 SE";
                                        break;
                                    case 90:
                                        if (build == 3000)
                                            _Platform = "Windows ME";
                                        break;
                                }
                            }
                            isOldWindows = true;
                            break;
                        case 5:
                            switch (minor)
                            {
                                case 0:
                                    // Builds outside 2195 to 3700 break out before IsOldWindows is
                                    // set, so 5.0 build 2000 sets no name and no flag.
                                    if (build >= 2195 && build <= 3700)
                                        _Platform = "Windows 2000";
                                    else
                                        break;
                                    isOldWindows = true;
                                    break;
                                case 1:
                                    if (build >= 2250 && build <= 2600)
                                    {
                                        _Platform = "Windows XP";
                                        isWindowsXP = true;
                                    }
                                    break;
                                // All three 5.2 names set both IsWindowsXP and IsWindowsServer.
                                // Build 3790 is tested first, so it never takes the 2600 to 4499
                                // name; builds below 2600 set nothing.
                                case 2:

                                    if (build >= 3790 && build <= 3790)
                                    {
                                        _Platform = "Windows Server 2003";
                                        isWindowsXP = true;
                                        isWindowsServer = true;
                                    }
                                    else if (build >= 2600 && build < 4500)
                                    {
                                        _Platform = "Windows Fundamentals for Legacy PCs";
                                        isWindowsXP = true;
                                        isWindowsServer = true;
                                    }
                                    else if (build >= 4500)
                                    {
                                        _Platform = "Windows Home Server";
                                        isWindowsXP = true;
                                        isWindowsServer = true;
                                    }
                                    break;
                            }
                            break;
                        case 6:
                            // Only builds 6000 and 6001 of 6.0 match. The product type in the
                            // registry is WinNT on a workstation; on a server the Server 2008 name
                            // and the server flag replace the Vista name while IsWindowsVista stays
                            // true.
                            if (minor == 0 && (build == 6000 | build == 6001))
                            {
                                _Platform = "Windows Vista";
                                isWindowsVista = true;
                                if ((Microsoft.Win32.Registry.GetValue(@"HKEY_LOCAL_MACHINE\SYSTEM\CurrentControlSet\Control\ProductOptions", "ProductType", null) as string ?? "WinNT") != "WinNT")
                                {
                                    _Platform = "Windows Server 2008";
                                    isWindowsServer = true;
                                }
                            }
                            break;
                    }
                    break;

                case PlatformID.WinCE:
                    _Platform = "Windows CE";
                    isOldWindows = true;
                    break;
                // Unix sets no flag.
                case PlatformID.Unix:
                    _Platform = "Unix";
                    break;
                // Any other PlatformID value, such as Xbox or MacOSX, is reported as "Windows"
                // with IsOldWindows set.
                default:
                    _Platform = "Windows";
                    isOldWindows = true;
                    break;
            }
        }

        #region Public Properties related to memory

        /// <summary>
        /// Retrieves the size, in bytes, of the memory status structure. 
        /// You must set this member to sizeof(MEMORYSTATUS) before calling the GlobalMemoryStatus function. 
        /// Otherwise, the function fails.
        /// </summary>
        public static uint Length { get { return memSt.dwLength; } }

        /// <summary>
        /// Retrieves a number from 0 to 100 that specifies the approximate percentage 
        /// of physical memory that is in use (0 indicates no memory use and 100 indicates 
        /// full memory use).
        /// </summary>
        public static uint MemoryLoad { get { return memSt.dwMemoryLoad; } }

        /// <summary>
        /// Retrieves the total amount of actual physical memory, in bytes.
        /// </summary>
        public static ulong TotalPhys { get { return memSt.dwTotalPhys.ToUInt64(); } }

        /// <summary>
        /// Retrieves the amount of physical memory currently available, in bytes. 
        /// This is the amount of physical memory that can be immediately reused without 
        /// having to write its contents to disk first. It is the sum of the size of the 
        /// standby, free, and zero lists.
        /// </summary>
        public static ulong AvailPhys { get { return memSt.dwAvailPhys.ToUInt64(); } }

        /// <summary>
        /// Retrieves the current committed memory limit, in bytes. This is physical memory 
        /// plus the size of the page file, minus a small overhead.
        /// </summary>
        public static ulong TotalPageFile { get { return memSt.dwTotalPageFile.ToUInt64(); } }

        /// <summary>
        /// Retrieves the maximum amount of memory the current process can commit, in bytes. 
        /// This value is equal to or smaller than the system-wide available commit value.
        /// </summary>
        public static ulong AvailPageFile { get { return memSt.dwAvailPageFile.ToUInt64(); } }

        /// <summary>
        /// Retrieves the size of the user-mode portion of the virtual address space of the calling process, in bytes.
        /// </summary>
        public static ulong TotalVirtual { get { return memSt.dwTotalVirtual.ToUInt64(); } }

        /// <summary>
        /// Retrieves the amount of unreserved and uncommitted memory currently in the user-mode 
        /// portion of the virtual address space of the calling process, in bytes.
        /// </summary>
        public static ulong AvailVirtual { get { return memSt.dwAvailVirtual.ToUInt64(); } }

        #endregion Public Properties related to memory

        #region Public Properties related to system/processor

        /// <summary>
        /// Platform (Operating system)
        /// </summary>
        public static string Platform { get { return _Platform; } }

        /// <summary>
        /// Processor type.
        /// </summary>
        public static string CPUType
        {
            get
            {
                // Any processor type code not listed here gives "(unknown)".
                switch (pSI.dwProcessorType)
                {
                    case PROCESSOR_INTEL_PENTIUM:
                        return "Intel Pentium";
                    case PROCESSOR_MIPS_R4000:
                        return "MIPS R4000";
                    case PROCESSOR_ALPHA_21064:
                        return "DEC Alpha 21064";
                    case PROCESSOR_INTEL_386:
                        return "Intel 386";
                    case PROCESSOR_INTEL_486:
                        return "Intel 486";
                    default:
                        return "(unknown)";
                }
            }
        }

        /// <summary>
        /// Number of processors in the system
        /// </summary>
        public static uint NumOfProcessors { get { return pSI.dwNumberOfProcessors; } }

        /// <summary>
        /// Processorlevel (x:yyzz) (0x0F06 = Intel family 6, architecture 0xF, 
        /// extended model 0x06 in bigendian notation)
        /// </summary>
        public static uint ProcessorLevel { get { return pSI.dwProcessorLevel; } }

        #endregion Public Properties related to system
    }
}

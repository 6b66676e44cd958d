/*
 * Pairs a device search result with a port, an address and login strings, each string marshalled
 * as a fixed-width inline character buffer.
 */
using System.Runtime.InteropServices;

namespace MS_03ProductionTool.Public
{
    public struct DeviceInfo
    {

        public HI_SEARCH_RES_S SEARCH_RES;
        public ushort wDevPort;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
        public string sIP;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string sUsrName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string sPsw;
    }
}

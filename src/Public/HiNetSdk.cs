/*
 * Declares the entry points of the native device library, with callback delegate types for device
 * search and for exceptions. Init and Cleanup bracket its use. Login fills lUserID, which the
 * config, format and logout calls take, while search and device configuration work from
 * HI_SEARCH_RES_S records instead of a session.
 */
using System;
using System.Runtime.InteropServices;

namespace MS_03ProductionTool.Public
{
    /// <summary>
    /// P/Invoke wrapper of the device SDK library; every call returns 0 on success.
    /// </summary>
    public class HiNetSdk
    {
        const string SdkDll = "HiNetSdk.dll";

        /// <summary>
        /// Delegates handed to native code must stay referenced by the caller for as long as the
        /// library may call them, or the garbage collector can reclaim them.
        /// </summary>
        public delegate void TSearchDevCallBack(int nTotalNum, int nCurIndex, ref HI_SEARCH_RES_S pSearchRes, IntPtr userid);
        public delegate void TExceptionCallBack(uint dwType, int lUserID, int lHandle, IntPtr pUser);

        [DllImport(SdkDll)]
        public static extern int HI_NET_Init();
        [DllImport(SdkDll)]
        public static extern int HI_NET_Cleanup();
        [DllImport(SdkDll)]
        public static extern int HI_NET_SetExceptionCb(IntPtr hWnd, uint uMsg, TExceptionCallBack cbException, IntPtr pUser);

        // 搜索设备，每找到一台设备调用一次回调
        [DllImport(SdkDll)]
        public static extern uint HI_NET_Search_Dev(uint dwTimeOut, TSearchDevCallBack cbSearch, IntPtr userid);

        /// <summary>
        /// String arguments are marshalled as ANSI, the DllImport default.
        /// </summary>
        [DllImport(SdkDll)]
        public static extern int HI_NET_Login(string sIP, ushort wPort, string sUsrName, string sPsw, ref HI_DEV_INFO_S pDevInfo, ref int lUserID);
        [DllImport(SdkDll)]
        public static extern int HI_NET_Logout(int lUserID);

        /// <summary>
        /// Config calls exchange a raw buffer: the caller allocates unmanaged memory of the stated
        /// size and copies the data in or out.
        /// </summary>
        [DllImport(SdkDll)]
        public static extern int HI_NET_GetConfig(int lUserID, uint dwCommand, int lChannel, IntPtr lpOutBuffer, int dwOutBufferSize);
        [DllImport(SdkDll)]
        public static extern int HI_NET_SetConfig(int lUserID, uint dwCommand, int lChannel, IntPtr lpInBuffer, int dwInBufferSize);

        // 按搜索结果配置设备（Mac地址等）
        [DllImport(SdkDll)]
        public static extern uint HI_NET_Config_Dev(string sUsrName, string sPsw, ref HI_SEARCH_RES_S pSearchRes);

        [DllImport(SdkDll)]
        public static extern int HI_NET_FormatDisk(int lUserID, int nDisk);
        [DllImport(SdkDll)]
        public static extern int HI_NET_GetFormatStatus(int lUserID, int nDisk);
        // 已格式化百分比
        [DllImport(SdkDll)]
        public static extern int HI_NET_GetFormatProcess(int lUserID, int nDisk);
    }
}

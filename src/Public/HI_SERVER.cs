/*
 * Defines the fixed-layout records and numeric command codes exchanged with native code. Structs
 * get sequential layout by default, so field order and every SizeConst set the byte layout the
 * native side reads and writes, and reordering a field or changing a size moves every field after
 * it. Records nest by value: the network record holds two Ethernet blocks and a PPPoE block, the
 * disk records hold partition records, and the search result sits inside DeviceInfo.
 */
using System;
using System.Runtime.InteropServices;

namespace MS_03ProductionTool.Public
{
    /// <summary>
    /// Four status bytes and four reserved bytes put the two 64-bit sizes at offset 8, and four
    /// 24-byte partition records follow inline.
    /// </summary>
    public struct HI_DEV_DISK_INFO_S
    {
        public byte byParted;
        public byte byFsType;
        public byte byPartNum;
        public byte byRecStatus;
        /// <summary>
        /// As with every ByValArray here, the elements sit inline in the native record and their
        /// count comes from SizeConst, not from the managed array's length.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] byRes;
        public ulong dw64TotalSize;
        public ulong dw64FreeSize;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        private HI_DEV_PART_INFO_S[] stPart;
    }
    /// <summary>
    /// Embedded twice in HI_DEV_NET_CFG_S; four uints, six MAC bytes, three status bytes and eleven
    /// reserved bytes make 36 bytes per block.
    /// </summary>
    struct HI_DEV_ETHERNET_CFG_S
    {
        public uint dwSize;
        public uint dwIpAddr;
        public uint dwSubMask;
        public uint dwGateWay;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] byMacAddr;
        public byte byDhcpOn;
        public byte byDhcpStatus;
        public byte byEtherStatu;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
        public byte[] byRes;
    }
    public struct HI_DEV_HD_INFO_S
    {
        public uint dwSize;
        public byte byDiskNum;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] byRes;
        /// <summary>
        /// Native space for exactly one disk record, fixed by SizeConst and independent of the
        /// byDiskNum value.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        private HI_DEV_DISK_INFO_S[] stDiskInfo;
    }
    public struct HI_DEV_INFO_S
    {
        public int dwSize;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public byte[] bySerialId;

        public byte byDiNum;
        public byte byDoNum;
        public byte byChnNum;
        public byte byRs232Num;
        public byte byRs485Num;
        public byte byNetCardNum;

        /// <summary>
        /// The six count bytes occupy offsets 36 to 41, so this ushort lands at 42 and dwHwVer at
        /// 44 with no padding needed.
        /// </summary>
        public ushort wDevType;
        public uint dwHwVer;
        public uint dwCoreVer;
        public uint dwSoftVer;
        public uint dwSensorType;

        public byte byHaveIrCut;
        public byte byDevOpen;

        /// <summary>
        /// Fills offsets 62 and 63 after the two flag bytes at 60 and 61, keeping byMinVer at 64
        /// and dwPfType 4-byte aligned at 72.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] byRes;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] byMinVer; //最低可支持软件版本   
        public uint dwPfType;
        public uint dwIvsType;
        public uint dwProtocol; //命令协议类型
    };
    struct HI_DEV_NET_CFG_S
    {
        public uint dwSize;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public HI_DEV_ETHERNET_CFG_S[] struEtherCfg;
        public uint dwAlarmHostIp;
        public ushort wAlarmHostPort;
        public byte byDnsDhcp;
        /// <summary>
        /// Brings dwDnsIp1 to offset 84: 4 for dwSize, 72 for the two Ethernet blocks, 4 for the
        /// alarm IP, 2 for its port and 1 for byDnsDhcp reach 83.
        /// </summary>
        public byte byRes1;
        public uint dwDnsIp1;
        public uint dwDnsIp2;
        public ushort wHttpPort;
        public ushort wStreamPort;
        public uint dwMultiCastIp;
        public ushort wMultiCastPort;
        public ushort wNetPort;
        public HI_DEV_PPPOE_CFG_S struPppoeCfg;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public byte[] byRes2;
    }
    /// <summary>
    /// Shares the disk record's 8-byte prefix of four status and four reserved bytes, so each
    /// partition entry is 24 bytes.
    /// </summary>
    public struct HI_DEV_PART_INFO_S
    {
        public byte byMount;
        public byte byFormat;
        public byte byPartType;
        public byte byUse;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] byRes;
        public ulong dw64TotalSize;
        public ulong dw64FreeSize;
    }
    /// <summary>
    /// Two status bytes, six reserved bytes, two 32-byte strings and two ints make 80 bytes, which
    /// start at offset 104 inside HI_DEV_NET_CFG_S.
    /// </summary>
    public struct HI_DEV_PPPOE_CFG_S
    {
        public byte byPppoeOn;
        public byte byPppoeStatus;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] byRes;
        /// <summary>
        /// With the default Ansi charset this is a 32-byte buffer that holds 31 characters plus the
        /// terminator; longer strings are truncated when marshalled.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public String PppoeUsr;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public String szPppoePsw;
        public int dwPppoeIp;
        public int dwPppoeTimes;
    };

    /// <summary>
    /// Codes fall in bands by value: 0x1001 to 0x100D, configuration reads and writes from 0x2000
    /// to 0x2039 below HI_CMD_CFG_MAX, actions from 0x2101 to 0x2131, 0x2F01 and 0x2F02, and 0x3000
    /// to 0x300C.
    /// </summary>
    enum HI_NET_CMD_TYPE_E
    {
        HI_CMD_LOGON_SERVER = 0x1001,
        HI_CMD_LOGOFF_SERVER = 0x1002, //接收设备断开的信息
        HI_CMD_OPEN_PREVIEW = 0x1003, //打开预览
        HI_CMD_CLOSE_PREVIEW = 0x1004,//关闭预览
        HI_CMD_REQUEST_I_FRAME = 0x1005, //请求一个I帧
        HI_CMD_OPEN_TALK = 0x1006,  //打开对讲
        HI_CMD_CLOSE_TALK = 0x1007,  //关闭对讲
        HI_CMD_START_UPGRADE = 0x1008, //开始升级
        HI_CMD_STOP_UPGRADE = 0x1009, //结束升级
        HI_CMD_START_FIND_FILE = 0x100A,  //开始查找录像文件
        HI_CMD_STOP_FIND_FILE = 0x100B,  //结束查找文件
        HI_CMD_START_REC = 0x100C,   //请求收录像
        HI_CMD_STOP_REC = 0x100D,   //停止收录像

        /// <summary>
        /// Configuration pairs mostly put the get on an even code and the matching set on the next
        /// odd code.
        /// </summary>
        HI_CMD_GET_DEV_CFG = 0x2000,//获取设备参数配置信息
        HI_CMD_SET_DEV_CFG = 0x2001,   // 设置设备信息   
        HI_CMD_GET_NET_CFG = 0x2002,    // 获取网络信息
        HI_CMD_SET_NET_CFG = 0x2003,    // 设置网络信息
        HI_CMD_GET_VIDEO_CFG = 0x2004,  // 获取视屏配置
        HI_CMD_SET_VIDEO_CFG = 0x2005,   // 设置视屏配置
        HI_CMD_GET_OSD_CFG = 0x2006,    // 获取OSD
        HI_CMD_SET_OSD_CFG = 0x2007,    // 设置OSD
        HI_CMD_GET_VMASK_CFG = 0x2008,  // 获取视屏遮挡
        HI_CMD_SET_VMASK_CFG = 0x2009,  // 设置视频遮挡
        HI_CMD_GET_VMD_CFG = 0x200a,    // 获取移动侦测
        HI_CMD_SET_VMD_CFG = 0x200b,    // 设置移动侦测
        HI_CMD_GET_VMAIN_CFG = 0x200c,  // 获取主码流
        HI_CMD_SET_VMAIN_CFG = 0x200d,  // 设置主码流
        HI_CMD_GET_VSUB_CFG = 0x200e,   // 获取辅码流 
        HI_CMD_SET_VSUB_CFG = 0x200f,   // 设置辅码流
        HI_CMD_GET_VCAP_CFG = 0x2010,   // 获取采集
        HI_CMD_SET_VCAP_CFG = 0x2011,   // 设置采集   

        HI_CMD_GET_IMA_CFG = 0x2012,    // 获取图像调节   
        HI_CMD_SET_IMA_CFG = 0x2013,    // 设置图像调节   
        HI_CMD_GET_3A_CFG = 0x2014,     // 获取3A
        HI_CMD_SET_3A_CFG = 0x2015,     // 设置3A
        HI_CMD_GET_AUDIO_CFG = 0x2016,  // 获取音频
        HI_CMD_SET_AUDIO_CFG = 0x2017,  // 设置音频
        HI_CMD_GET_COMM_CFG = 0x2018,   // 获取串口通信   
        HI_CMD_SET_COMM_CFG = 0x2019,   // 设置串口通信

        HI_CMD_GET_FTP_CFG = 0x201a,    // 获取FTP 
        HI_CMD_SET_FTP_CFG = 0x201b,    // 设置FTP 
        HI_CMD_GET_EMAIL_CFG = 0x201c,  // 获取Email       
        HI_CMD_SET_EMAIL_CFG = 0x201d,  // 设置Email
        HI_CMD_GET_DDNS_CFG = 0x201e,   // 获取DDNS     
        HI_CMD_SET_DDNS_CFG = 0x201f,   // 设置DDNS
        HI_CMD_GET_UPNP_CFG = 0x2020,   // 获取UPNP      
        HI_CMD_SET_UPNP_CFG = 0x2021,   // 设置UPNP
        HI_CMD_GET_NTP_CFG = 0x2022,    // 获取NTP
        HI_CMD_SET_NTP_CFG = 0x2023,    // 设置NTP

        HI_CMD_GET_TIME_CFG = 0x2024,    // 获取时间
        HI_CMD_SET_TIME_CFG = 0x2025,    // 设置时间
        HI_CMD_GET_USR_CFG = 0x2026,    // 获取用户信息
        HI_CMD_SET_USR_CFG = 0x2027,    // 设置用户信息
        HI_CMD_GET_DI_CFG = 0x2028,    // 获取报警输入
        HI_CMD_SET_DI_CFG = 0x2029,    // 设置报警输入 
        HI_CMD_GET_REC_CFG = 0x202a,  // 获取录像配置
        HI_CMD_SET_REC_CFG = 0x202b,  // 设置录像配置    
        HI_CMD_GET_HD_CFG = 0x202c,  // 获取磁盘信息
        HI_CMD_GET_PTZ_CFG = 0x202e,  // 获取云台参数
        HI_CMD_SET_PTZ_CFG = 0x202f,//设置云台参数

        HI_CMD_GET_STABLE_CFG = 0x2030,//获取防抖配置
        HI_CMD_SET_STABLE_CFG = 0x2031,//设置防抖配置
        HI_CMD_GET_POWER_CFG = 0x2032,//获取电源设置
        HI_CMD_SET_POWER_CFG = 0x2033,//设置电源设置
        HI_CMD_GET_ZOOM_SQUARE_CFG = 0x2034,//获取电动変倍
        HI_CMD_SET_ZOOM_SQUARE_CFG = 0x2035,//设置电动变倍

        HI_CMD_GET_PLATFORM_CFG = 0X2036,//获取对接平台
        HI_CMD_SET_PLATFORM_CFG = 0X2037,//设置对接平台
        /// <summary>
        /// The order flips here: set is 0x2038 and get 0x2039, so a get code can't be found by
        /// subtracting 1 from a set code.
        /// </summary>
        HI_CMD_SET_UV_THRESHOLD_CFG = 0X2038,//设置紫外阀值
        HI_CMD_GET_UV_THRESHOLD_CFG = 0X2039,//获取紫外阀值
        HI_CMD_CFG_MAX = 0x2100,

        HI_CMD_CTRL_PTZ = 0x2101,//云台控制
        HI_CMD_SEND_SERIAL_DATA = 0x2102, // 发送232数据
        HI_CMD_CTRL_SERIAL = 0x2103, // 控制串口
        HI_CMD_SET_ALARM_OUT = 0x2104, // 开或关报警输出
        HI_CMD_SHOOT = 0x2105, // 设备抓拍
        HI_CMD_SHOOT_PIC = 0x2106, // 设备抓拍图片
        HI_CMD_CTRL_LASER = 0x2107,
        HI_CMD_GET_PHOTON_SIGLE = 0x2108,

        HI_CMD_RESTART_DEV = 0x2110,   // 重新启动设备
        HI_CMD_RESET_DEV = 0x2111,// 恢复出厂值
        HI_CMD_CLEAR_ALARM = 0x2112,   // 清除报警

        HI_CMD_FORMAD_DISK = 0x2120,//格式化磁盘
        HI_CMD_GET_FORMAD_PERCENT = 0x2121,//获取已格式化百分比

        HI_CMD_CLR_UV_PULSE_SUM = 0x2130,//清除紫外脉冲和
        HI_CMD_GET_UV_PULSE_SUM = 0x2131,//获取紫外脉冲和

        HI_CMD_GET_SEARCH_RES = 0x2F01,//获取配置搜索结果
        HI_CMD_SET_SEARCH_CFG = 0x2F02,//设置配置搜索服务器配置
        HI_CMD_KEEP_ALIVE = 0x3000,
        HI_CMD_ALARM_MSG = 0x3001,
        HI_CMD_COMM_DATA_MSG = 0x3002,
        HI_CMD_SEARCH_SERVER_MSG = 0x3003,  // 请求服务器信息（用于设备查找服务器）
        HI_CMD_SEARCH_CONFIG_SERVER = 0x3004,
        HI_CMD_UPDATE_PRECENT = 0x3005,
        HI_CMD_UPDATE_ERR = 0x3006,
        HI_CMD_UPDATE_FINISH = 0x3007,
        HI_CMD_UPDATE_INFO = 0x3008,
        HI_CMD_UPDATE_DATA = 0x3009,
        HI_CMD_FIND_DATA = 0x300A,
        HI_CMD_REC_CTRL = 0x300B,
        HI_CMD_POWER_SWITCH = 0x300C,
    }

    public struct HI_SEARCH_RES_S
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public byte[] bySerialId;
        public uint dwSoftVer;
        public ushort wDevType;
        public ushort wDevPort;
        public uint dwDevIp;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] byMacAddr;
        /// <summary>
        /// The six MAC bytes at 44 to 49 plus byDns and byDHCP fill through 51, so dwDevIpMask
        /// starts aligned at 52 and the record totals 88 bytes.
        /// </summary>
        public byte byDns;
        public byte byDHCP;
        public uint dwDevIpMask;
        public uint dwDevGwAddr;
        public uint dwDevDns1;
        public uint dwDevDns2;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public byte[] byRes;
    }
    /// <summary>
    /// NTP block read and written by the get and set NTP commands; a class, so that
    /// Marshal.PtrToStructure can fill an existing object in place.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public class HI_NTP_CFG_S
    {
        /// <summary>
        /// A char array under the Ansi charset marshals one byte per element, making this a 64-byte
        /// field with nTimeZone at offset 64.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public char[] szNtpServer = new char[64];
        /// <summary>
        /// Seconds east of UTC.
        /// </summary>
        public int nTimeZone;
    }
}

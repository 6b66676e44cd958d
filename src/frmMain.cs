/*
 * Finds devices on the network through the HiNetSdk search, lists them, and works on the selected
 * one: it reads and writes its NTP server and time zone, writes a MAC address, and formats its
 * disk. A search clears DeviceList and starts HI_NET_Search_Dev with m_SearchCb. Each result comes
 * back through SearchDevCallBack, which runs DevCallBack on the UI thread to add a ListView row
 * and a DeviceInfo entry. Selecting a row runs ChangeDevice, which logs in, keeps the session in
 * m_UserId, and loads the NTP settings into m_HI_NTP_CFG_S. The NTP and format buttons use that
 * session. frmMain_Load must call HI_NET_Init before any other SDK call, and frmMain_FormClosed
 * logs out and cleans up.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

using MS_03ProductionTool.Public;

namespace MS_03ProductionTool 
{
	public partial class frmMain : System.Windows.Forms.Form
	{
		#region 成员变量
        /// <summary>
        /// Shared by ChangeDevice, which fills it from the device, and btnDevSet_Click, which
        /// changes only the server and time zone. Any other fields go back to the device exactly as
        /// they were read.
        /// </summary>
        HI_NTP_CFG_S    m_HI_NTP_CFG_S = new HI_NTP_CFG_S();      //NTP对象
        /// <summary>
        /// Holds one entry per search result, in the same order as the rows of lvSerch. Rows are
        /// matched to entries by IP address through FindDevicByIP, not by position.
        /// </summary>
        List<DeviceInfo> DeviceList = new List<DeviceInfo>();

        public frmMain()
		{
			//
			// Windows Form Designer support code
			//
			InitializeComponent();

			MyHiNet = new HiNetSdk();
			m_SearchCb = SearchDevCallBack;
			m_ExceptionCb = ExceptionCallBack;
		}


		#endregion


		#region 初始化
		//初始化设备列表
		public void InitDevList()
		{
            // Empties DeviceList from the end and blanks the detail fields. btnSearch_Click calls
            // this along with clearing lvSerch, so the list and the rows start the new search in
            // step.
            for (int i = DeviceList.Count - 1; i >= 0; i--)
			{
                DeviceList.RemoveAt(i);
			}

            txtMac.Text = "";
            cmbTimeZone.Text = "";
            txtNTPServer.Text = "";
		}
		//查找设备索引
        public DeviceInfo FindDevicByIP(string sIP)
        {
            // Scans in order and returns the first entry whose IP matches. DeviceInfo is a struct,
            // as DevCallBack's field-by-field assignment to an unassigned local shows, so callers
            // get a copy. Changing that copy's fields does not update the stored entry.
            foreach (DeviceInfo DeviceItem in DeviceList)
			{
                if (DeviceItem.sIP == sIP)
				{
                    return DeviceItem;
				}
			}

            // A miss is signalled by an empty sIP. ChangeDevice and btnMac_Click test for that
            // instead of null.
            return new DeviceInfo { sIP = "", sPsw = "" };
        }

        public void AddDevToList(DeviceInfo DeviceItem)
        {
            DeviceList.Add(DeviceItem);
        }
		#endregion


		#region 输出参数
		/// <summary>
		/// Receives each search result from the SDK and forwards it with a synchronous Invoke, so
		/// DevCallBack can touch controls safely. Invoke needs a window handle, so results arriving
		/// before the handle exists, or while the form is hidden, are dropped.
		/// </summary>
		public  void SearchDevCallBack(int nTotalNum,int nCurIndex,ref HI_SEARCH_RES_S pSearchRes,System.IntPtr  userid)
		{
			if (!this.Visible)
			{
				return;
			}

			if (this.IsHandleCreated)
			{
                this.Invoke(new HiNetSdk.TSearchDevCallBack(DevCallBack), new object[] { nTotalNum, nCurIndex, pSearchRes, userid });
			}
		}

        private void DevCallBack(int nTotalNum, int nCurIndex, ref HI_SEARCH_RES_S pSearchRes, System.IntPtr userid)
		{
			//在ListView里显示设备列表
			if (nTotalNum < 0)
			{
                // A negative total is treated as a failed search. No row is added.
                string ErrorInfo = CPubic.GetTextByXML(this.Name, "FindError", "查找失败！");
                MessageBox.Show(ErrorInfo, "Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
			}

            string sEditText;
            DeviceInfo DeviceItem;

			// Sub-items are added in column order: index, serial ID, IP, MAC.
			// lvSerch_ItemSelectionChanged and the button handlers read the IP at index 2 and the
			// MAC at index 3, so this order and initLV's columns must stay in step.
			System.Windows.Forms.ListViewItem item = new ListViewItem(nCurIndex.ToString()); //当前列
            sEditText = System.Text.Encoding.ASCII.GetString(pSearchRes.bySerialId);
            item.SubItems.Add(sEditText);

            sEditText = CPubic.NumberToIP2(pSearchRes.dwDevIp);
            item.SubItems.Add(sEditText);
            DeviceItem.sIP = sEditText;


            // BitConverter.ToString writes bytes as hyphen-separated hex pairs, for example
            // "96-7A-58-E5-6C-00". Replacing the hyphens gives the colon form that AddFormatMac
            // expects.
            sEditText = System.BitConverter.ToString(pSearchRes.byMacAddr).Replace("-", ":");
            item.SubItems.Add(sEditText);

            lvSerch.Items.Add(item);

            // Every found device gets the same fixed login name, password and port. ChangeDevice
            // and btnMac_Click use these values later.
            DeviceItem.sUsrName = "admin";
            DeviceItem.sPsw = "admin";
            DeviceItem.wDevPort = 5032;

            DeviceItem.SEARCH_RES = pSearchRes;

            AddDevToList(DeviceItem);

            CPubic.ListViewAutoResizeColumn(lvSerch);
		}
		#endregion

		#region 工具函数
        /// <summary>
        /// Treats a 12-digit hex MAC as a number and adds one. For example, "967A58E56C00" parses
        /// to 0x967A58E56C00 and becomes 0x967A58E56C01. That value is turned into bytes, then back
        /// into hex with the high bytes on the left. Text that is not hex, or that overflows Int64,
        /// returns "".
        /// </summary>
        public string AddMac(string sHexMac)
        {
            string sMac;
            try
            {
                // 搜索到的设备Mac地址，修改时使用 搜索地址+1  (搜索到的地址含冒号)  
                var data = Int64.Parse(sHexMac, System.Globalization.NumberStyles.HexNumber);
                data += 1;
                byte[] ddr = System.BitConverter.GetBytes(data);      // 将Hex转byte[] 
                sMac = CPubic.ReverseByteToHexStr(ddr);               //  将byte[]转为16进制字符串，大的数据在左边

            }
            catch
            {
                return "";
            }
            // Keeps only the low 48 bits, so "967A58E56C01" is returned. On "FFFFFFFFFFFF", the
            // carry lands outside the kept digits and the result wraps to all zeros.
            sMac = sMac.Substring(sMac.Length-12,12);
                        
            return sMac;
        }

        /// <summary>
        /// Accepts only a MAC that has exactly 12 hex digits once its colons are removed. It
        /// increments the address with AddMac and puts a colon back between each byte pair. For
        /// example, "96:7A:58:E5:6C:00" becomes "96:7A:58:E5:6C:01".
        /// </summary>
        public string AddFormatMac(string sFormatMac)
        {
            string sTemp =  sFormatMac.Replace(":","");
            if (sTemp.Length != 12)
            {
                return "";
            }

            string sAddStr = AddMac(sTemp);
            if (sAddStr.Length != 12)
            {
                return "";
            }

            string sNewStr = sAddStr.Substring(0, 2) + ":"
                           + sAddStr.Substring(2, 2) + ":"
                           + sAddStr.Substring(4, 2) + ":"
                           + sAddStr.Substring(6, 2) + ":"
                           + sAddStr.Substring(8, 2) + ":"
                           + sAddStr.Substring(10, 2);

            return sNewStr;
        }
		#endregion 

		#region 操作函数
		private void btnSearch_Click(object sender, System.EventArgs e)
		{
			InitDevList();
			lvSerch.Items.Clear();

			// The form's window handle is passed as the user value, and the SDK returns it as
			// userid in each callback. Results arrive later through m_SearchCb, not in the return
			// code.
			uint dwRet = HiNetSdk.HI_NET_Search_Dev(5000 ,  m_SearchCb,  this.Handle);            
            if (dwRet != 0)
            {
                MessageBox.Show("Error Code " + dwRet.ToString(),"Error",MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
		}

        private void initLV()
        {
            // The four columns below must match the sub-item order that DevCallBack adds.
            CPubic.InitGridListView(lvSerch);
            string sEditText;

            ColumnHeader chOrder = new ColumnHeader();
            sEditText = CPubic.GetTextByXML(this.Name, "Order", "序号");
            chOrder.Text = sEditText;
            chOrder.TextAlign = HorizontalAlignment.Center;
            lvSerch.Columns.Add(chOrder);


            sEditText = CPubic.GetTextByXML(this.Name, "DeviceID", "设备ID");
            ColumnHeader chDevName = new ColumnHeader();
            chDevName.Text = sEditText;
            chDevName.TextAlign = HorizontalAlignment.Center;
            lvSerch.Columns.Add(chDevName);

            sEditText = CPubic.GetTextByXML(this.Name, "DeviceIP", "设备IP");
            ColumnHeader chDevIP = new ColumnHeader();
            chDevIP.Text = sEditText;
            chDevIP.TextAlign = HorizontalAlignment.Center;
            lvSerch.Columns.Add(chDevIP);

            sEditText = CPubic.GetTextByXML(this.Name, "DeviceMac", "设备Mac");
            ColumnHeader chDevMac = new ColumnHeader();
            chDevMac.Text = sEditText;
            chDevMac.TextAlign = HorizontalAlignment.Center;
            lvSerch.Columns.Add(chDevMac);

            lvSerch.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
        }
		#endregion
		//异常信息回调
        public void ExceptionCallBack(uint dwType, int lUserID, int lHandle, System.IntPtr pUser)
        {
            MessageBox.Show("dwType " + dwType.ToString() + "  Handle " + lHandle.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }


		//初始化时区列表
		private void intiZoneTime()
		{
			cmbTimeZone.Items.Clear();

			// Lists every system time zone by display name. GetTimeDiffUTC later matches the
			// chosen text against these same names.
			ReadOnlyCollection<TimeZoneInfo> Zonelist = TimeZoneInfo.GetSystemTimeZones();
			foreach (TimeZoneInfo Zone in Zonelist)
			{
				cmbTimeZone.Items.Add(Zone.DisplayName);
			}
		}

		//根据点击文本获取时区
		public int GetTimeDiffUTC(string sDisplayName)
		{
			// Returns the zone's standard offset in seconds, ignoring daylight saving. For
			// example, a UTC+08:00 zone gives 28800. Text that matches no display name returns 0,
			// the same value as UTC.
			int iTimeDiff=0;

			ReadOnlyCollection<TimeZoneInfo> Zonelist = TimeZoneInfo.GetSystemTimeZones();
			foreach (TimeZoneInfo Zone in Zonelist)
			{
				if (Zone.DisplayName == sDisplayName)
				{
					TimeSpan ts = Zone.BaseUtcOffset;
					iTimeDiff = Convert.ToInt32(ts.TotalSeconds);
					break;
				}
			}

			return iTimeDiff;
		}


		public string GetZoneNamebyDiffTime(int iTimeDiff)
		{
			// Reverse of GetTimeDiffUTC. The loop does not stop at the first match, so when
			// several zones share an offset, the last one listed wins. With no match, the error
			// text is shown in the combo box.
			string s = "Get TimeZone Error " + iTimeDiff.ToString();

			ReadOnlyCollection<TimeZoneInfo> Zonelist = TimeZoneInfo.GetSystemTimeZones();
			foreach (TimeZoneInfo Zone in Zonelist)
			{
				TimeSpan ts = Zone.BaseUtcOffset;
				if (iTimeDiff == ts.TotalSeconds)
				{
                    s = Zone.DisplayName;
				}
			}

            return s;
		}

		private void frmMain_Load(object sender, System.EventArgs e)
		{
			this.Text =  CPubic.GetTextByXML(this.Name,this.Name,this.Text) +" Ver:"  + Application.ProductVersion ;
			CPubic.LoadLangToFrom(this);

            // A failed HI_NET_Init is reported, but loading continues. The exception callback is
            // still registered afterwards.
            string sEditText = CPubic.GetTextByXML(this.Name, "InitDeviceFailure", "初始化设备失败！");

            initLV();
            intiZoneTime();
            int iRet = HiNetSdk.HI_NET_Init();
            if (iRet != 0)
			{
                MessageBox.Show("Error Code " + iRet.ToString() + sEditText, "Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}

            // Registered after HI_NET_Init. ExceptionCallBack shows SDK error reports in a message
            // box.
            HiNetSdk.HI_NET_SetExceptionCb(this.Handle, 0,  m_ExceptionCb,   System.IntPtr.Zero);

		}

        HiNetSdk MyHiNet;
        // SDK保存并稍后调用这两个回调，委托须一直被引用，以免被垃圾回收
        HiNetSdk.TSearchDevCallBack m_SearchCb;
        HiNetSdk.TExceptionCallBack m_ExceptionCb;
		private void frmMain_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
            // A non-zero m_UserId marks an open session. HI_NET_Cleanup comes after the logout.
            if (m_UserId != 0)
            {
                HiNetSdk.HI_NET_Logout(m_UserId);
            }

            HiNetSdk.HI_NET_Cleanup();
		}


        /// <summary>
        /// Session handle from the latest HI_NET_Login, shared by the NTP and format handlers. Zero
        /// means no login has been made.
        /// </summary>
        int m_UserId = 0;
        string m_IP = "";
        string m_Mac = "";

        private void ChangeDevice(string sIP, string sMac)
        {
            // Lookup is by the IP shown in the selected row. If no DeviceList entry matches,
            // nothing changes.
            DeviceInfo CurDevice = FindDevicByIP(sIP);
            // 未找到设备返回
            if (CurDevice.sIP == "")
            {
                return;
            }

            // 如果已登录先退出登录
            if (m_UserId != 0)
            {
                HiNetSdk.HI_NET_Logout(m_UserId);
            }

            String ErrorInfo = CPubic.GetTextByXML(this.Name, "LoginFailure", "登录设备失败！");

            // 登录设备
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            HI_DEV_INFO_S DevInfo = new HI_DEV_INFO_S();
            int iRet = HiNetSdk.HI_NET_Login(sIP, CurDevice.wDevPort, CurDevice.sUsrName, CurDevice.sPsw, ref DevInfo, ref m_UserId);
            if (iRet != 0)
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                MessageBox.Show("Error Code " + iRet.ToString() + ErrorInfo, "LoginError", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }


            // 读取NTP配置
            HI_NET_CMD_TYPE_E emCmd = HI_NET_CMD_TYPE_E.HI_CMD_GET_NTP_CFG;
            // The unmanaged buffer is sized from the managed layout of the NTP structure. It is
            // freed on both the error path and the success path.
            int iSize = Marshal.SizeOf(m_HI_NTP_CFG_S);
            IntPtr GetBuf = Marshal.AllocHGlobal(iSize);
            iRet = HiNetSdk.HI_NET_GetConfig(m_UserId, Convert.ToUInt32(emCmd), 0, GetBuf, iSize);

            ErrorInfo = CPubic.GetTextByXML(this.Name, "GetNTPInfoError", " 获取NTP信息失败！");
            if (iRet != 0)
            {
                Marshal.FreeHGlobal(GetBuf);
                this.Cursor = System.Windows.Forms.Cursors.Default;
                MessageBox.Show("Error Code " + iRet.ToString() + ErrorInfo, "Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Fills the shared m_HI_NTP_CFG_S, so a later btnDevSet_Click sends back every field
            // the device returned.
            Marshal.PtrToStructure(GetBuf, m_HI_NTP_CFG_S);  //读取信息放入NTP 对象、
            Marshal.FreeHGlobal(GetBuf);

            int iTimeZone = m_HI_NTP_CFG_S.nTimeZone;                               // 得到时区 
            // The fixed char array is copied whole, so any unused characters after the server name
            // are also in the resulting string.
            txtNTPServer.Text = new string(m_HI_NTP_CFG_S.szNtpServer);             // NTP服务器
            cmbTimeZone.Text = GetZoneNamebyDiffTime(iTimeZone);                    // 显示时区

            this.Cursor = System.Windows.Forms.Cursors.Default;
        }

        private void lvSerch_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            // The event also fires for the row losing selection. Only the newly selected row
            // triggers a login.
            if (!e.Item.Selected)
            {
                return;
            }

            m_IP = e.Item.SubItems[2].Text.Trim();
            m_Mac = e.Item.SubItems[3].Text.Trim();

            txtMac.Text = m_Mac;

            ChangeDevice(m_IP, m_Mac);
        }

        private void grpDevInfo_Enter(object sender, EventArgs e)
        {

        }

        private void btnMac_Click(object sender, EventArgs e)
        {
            if (lvSerch.SelectedItems.Count < 1)
            {
                return;
            }

            m_IP = lvSerch.SelectedItems[0].SubItems[2].Text.Trim();

            DeviceInfo CurDevice = FindDevicByIP(m_IP);
            if (CurDevice.sIP == "")
            {
                return;
            }

            // The text box MAC is turned into bytes with its colons removed. Only as many bytes as
            // byMacAddr holds are copied in. Extra bytes are ignored, and a shorter input leaves
            // the remaining bytes as the search returned them.
            string sTemp = txtMac.Text.Replace(":", "");

            byte[] bMac = CPubic.strToToHexByte(sTemp);

            // 页面设置的Mac填入搜索信息数据
            for (int i = 0; i < bMac.Length; i++)
            {
                if (i < CurDevice.SEARCH_RES.byMacAddr.Length)
                {
                    CurDevice.SEARCH_RES.byMacAddr[i] = bMac[i];
                }
            }

            string ErrorInfo = CPubic.GetTextByXML(this.Name, "SetMacError", "  设置Mac地址失败！");

            // 设置开始
            uint iRet = HiNetSdk.HI_NET_Config_Dev(CurDevice.sUsrName, CurDevice.sPsw, ref CurDevice.SEARCH_RES);
            if (iRet != 0)
            {
                MessageBox.Show("Error Code " + iRet.ToString() + ErrorInfo, "Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            ErrorInfo = CPubic.GetTextByXML(this.Name, "SetMacSuccess", " 设置Mac地址成功！");
            // On success, the address is saved. btnGetMac_Click then proposes this saved value
            // plus one, so consecutive devices get consecutive addresses.
            CPubic.WriteConfigValue("System", "Mac", txtMac.Text.Trim());      // 保存Mac地址到配置文件
            MessageBox.Show(ErrorInfo, "Hint", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void btnDevSet_Click(object sender, EventArgs e)
        {
            if (lvSerch.SelectedItems.Count < 1)
            {
                return;
            }

            m_IP = lvSerch.SelectedItems[0].SubItems[2].Text.Trim();

            //NTP Server
            CPubic.StringToCharArray(txtNTPServer.Text.Trim(), ref m_HI_NTP_CFG_S.szNtpServer);

            // Time Zone
            m_HI_NTP_CFG_S.nTimeZone = GetTimeDiffUTC(cmbTimeZone.Text.Trim());

            // 写配置开始
            HI_NET_CMD_TYPE_E dwCmd = HI_NET_CMD_TYPE_E.HI_CMD_SET_NTP_CFG;
            int iSize = Marshal.SizeOf(m_HI_NTP_CFG_S);
            IntPtr SetBuf = Marshal.AllocHGlobal(iSize);
            // The buffer is newly allocated, so false is passed; no previous contents need
            // freeing.
            Marshal.StructureToPtr(m_HI_NTP_CFG_S, SetBuf, false);
            int iRet = HiNetSdk.HI_NET_SetConfig(m_UserId, Convert.ToUInt32(dwCmd), 0, SetBuf, iSize);
            Marshal.FreeHGlobal(SetBuf);

            String ErrorInfo;
            if (iRet != 0)
            {
                ErrorInfo = CPubic.GetTextByXML(this.Name, "SetNTPError", " 设置NTP信息失败！");
                MessageBox.Show("Ret " + iRet.ToString() + ErrorInfo, "Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            ErrorInfo = CPubic.GetTextByXML(this.Name, "SetNTPSuccess", " 设置NTP信息成功！");
            ErrorInfo = "TimeZone=" + m_HI_NTP_CFG_S.nTimeZone.ToString() + " " + ErrorInfo;

            MessageBox.Show(ErrorInfo, "Hint", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        // 获取程序配置中的Mac
        private void btnGetMac_Click(object sender, EventArgs e)
        {
            // Reads the last MAC saved by btnMac_Click, falling back to a built-in default, and
            // shows the next address.
            string sMac = CPubic.GetConfigValue("System", "Mac", "96:7A:58:E5:6C:00");
            txtMac.Text = AddFormatMac(sMac);
        }

        private void btnForMat_Click(object sender, EventArgs e)
        {
            if (lvSerch.SelectedItems.Count < 1)
            {
                return;
            }

            string ErrorInfo = CPubic.GetTextByXML(this.Name, "FormatDisk", "你确定要格式化此磁盘吗?");
            if (MessageBox.Show(ErrorInfo, "Hint", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.Cancel)
            {
                return;
            }

            const int DiskNo = 1;
            // The format request uses the session opened by the last row selection.
            int iRet = HiNetSdk.HI_NET_FormatDisk(m_UserId, DiskNo);
            if (iRet != 0)
            {
                ErrorInfo = CPubic.GetTextByXML(this.Name, "FormatError", " 格式化磁盘失败！");
                MessageBox.Show("Ret " + iRet.ToString() + ErrorInfo, "Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            progressBar1.Visible = true;

            int iTryCnt = 0;
            int iPos1 = 0;
            int iStatus = 0;
            int iPos2 = 0;

            this.Cursor = Cursors.WaitCursor;
            lblFormatInfo.Visible = true;
            // Polls every 500 ms on the UI thread. The loop stops once the reported position
            // reaches 100, or after 100 polls in a row without progress, about 50 seconds. A
            // negative return never exceeds the previous position, so it counts as no progress.
            while ((iTryCnt < 100) && (iPos1 < 100))
            {
                iStatus = HiNetSdk.HI_NET_GetFormatStatus(m_UserId, DiskNo);
                iPos2 = HiNetSdk.HI_NET_GetFormatProcess(m_UserId, DiskNo);
                lblFormatInfo.Text = "status " + iStatus.ToString() + " Pos " + iPos2.ToString() + "  TryCnt " + iTryCnt.ToString();
                // Refresh repaints the label at once, because the blocked UI thread does not
                // process paint messages during the loop.
                lblFormatInfo.Refresh();

                if (iPos2 <= iPos1)
                {
                    iTryCnt++;
                }
                else
                {
                    iTryCnt = 0;
                }

                iPos1 = iPos2;
                // A value outside the bar's range (an error code, or above 100) would throw; the bar
                // shows the nearest end.
                progressBar1.Value = Math.Max(progressBar1.Minimum, Math.Min(progressBar1.Maximum, iPos2));
                Thread.Sleep(500);
            }

            this.Cursor = Cursors.Default;

            // A loop that ends by reaching 100 has just reset iTryCnt to 0, so only a stall gets
            // here. The next branch is taken only when the position jumped past 100 without
            // equalling it.
            if (iTryCnt >= 30)
            {
                ErrorInfo = CPubic.GetTextByXML(this.Name, "ForMatTimeError", " 格式化磁盘失败,等待超时！");
                MessageBox.Show("pos " + iPos2.ToString() + ErrorInfo, "Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (iPos1 != 100)
            {
                ErrorInfo = CPubic.GetTextByXML(this.Name, "ForMatError", " 格式化磁盘失败！");
                MessageBox.Show("pos " + iPos2.ToString() + ErrorInfo, "Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                ErrorInfo = CPubic.GetTextByXML(this.Name, "ForMatSuccess", " 格式化磁盘成功！");
                MessageBox.Show(ErrorInfo, "Hint", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            lblFormatInfo.Visible =false;
            progressBar1.Visible = false;
        }
	}		// End of Class frmMain
}		// End Of  NameSpace

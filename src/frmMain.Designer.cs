namespace MS_03ProductionTool
{
    partial class frmMain
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox grpDevList;
        private System.Windows.Forms.ListView lvSerch;
        private System.Windows.Forms.Panel pnlSearch;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Panel pnlContainer;
        private System.Windows.Forms.Label lblMac;
        private System.Windows.Forms.TextBox txtMac;
        private System.Windows.Forms.Button btnGetMac;
        private System.Windows.Forms.Button btnMac;
        private System.Windows.Forms.GroupBox grpDevInfo;
        private System.Windows.Forms.Button btnDevSet;
        private System.Windows.Forms.ComboBox cmbTimeZone;
        private System.Windows.Forms.Label lblNTPServer;
        private System.Windows.Forms.Label lblTimeZone;
        private System.Windows.Forms.TextBox txtNTPServer;
        private System.Windows.Forms.Button btnForMat;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label lblFormatInfo;


        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.grpDevList = new System.Windows.Forms.GroupBox();
            this.lvSerch = new System.Windows.Forms.ListView();
            this.pnlSearch = new System.Windows.Forms.Panel();
            this.btnSearch = new System.Windows.Forms.Button();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.pnlContainer = new System.Windows.Forms.Panel();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.btnForMat = new System.Windows.Forms.Button();
            this.grpDevInfo = new System.Windows.Forms.GroupBox();
            this.txtNTPServer = new System.Windows.Forms.TextBox();
            this.btnDevSet = new System.Windows.Forms.Button();
            this.cmbTimeZone = new System.Windows.Forms.ComboBox();
            this.lblNTPServer = new System.Windows.Forms.Label();
            this.lblTimeZone = new System.Windows.Forms.Label();
            this.btnGetMac = new System.Windows.Forms.Button();
            this.btnMac = new System.Windows.Forms.Button();
            this.txtMac = new System.Windows.Forms.TextBox();
            this.lblMac = new System.Windows.Forms.Label();
            this.lblFormatInfo = new System.Windows.Forms.Label();
            this.grpDevList.SuspendLayout();
            this.pnlSearch.SuspendLayout();
            this.pnlContainer.SuspendLayout();
            this.grpDevInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpDevList
            // 
            this.grpDevList.Controls.Add(this.lvSerch);
            this.grpDevList.Controls.Add(this.pnlSearch);
            this.grpDevList.Dock = System.Windows.Forms.DockStyle.Left;
            this.grpDevList.Location = new System.Drawing.Point(0, 0);
            this.grpDevList.Margin = new System.Windows.Forms.Padding(5);
            this.grpDevList.Name = "grpDevList";
            this.grpDevList.Padding = new System.Windows.Forms.Padding(5);
            this.grpDevList.Size = new System.Drawing.Size(498, 646);
            this.grpDevList.TabIndex = 0;
            this.grpDevList.TabStop = false;
            this.grpDevList.Text = "设备列表";
            // 
            // lvSerch
            // 
            this.lvSerch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvSerch.Location = new System.Drawing.Point(5, 123);
            this.lvSerch.Margin = new System.Windows.Forms.Padding(5);
            this.lvSerch.Name = "lvSerch";
            this.lvSerch.Size = new System.Drawing.Size(488, 518);
            this.lvSerch.TabIndex = 1;
            this.lvSerch.UseCompatibleStateImageBehavior = false;
            this.lvSerch.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.lvSerch_ItemSelectionChanged);
            // 
            // pnlSearch
            // 
            this.pnlSearch.Controls.Add(this.btnSearch);
            this.pnlSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSearch.Location = new System.Drawing.Point(5, 27);
            this.pnlSearch.Margin = new System.Windows.Forms.Padding(5);
            this.pnlSearch.Name = "pnlSearch";
            this.pnlSearch.Size = new System.Drawing.Size(488, 96);
            this.pnlSearch.TabIndex = 0;
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(159, 19);
            this.btnSearch.Margin = new System.Windows.Forms.Padding(5);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(125, 54);
            this.btnSearch.TabIndex = 1;
            this.btnSearch.Text = "搜索";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(498, 0);
            this.splitter1.Margin = new System.Windows.Forms.Padding(5);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(5, 646);
            this.splitter1.TabIndex = 1;
            this.splitter1.TabStop = false;
            // 
            // pnlContainer
            // 
            this.pnlContainer.Controls.Add(this.lblFormatInfo);
            this.pnlContainer.Controls.Add(this.progressBar1);
            this.pnlContainer.Controls.Add(this.btnForMat);
            this.pnlContainer.Controls.Add(this.grpDevInfo);
            this.pnlContainer.Controls.Add(this.btnGetMac);
            this.pnlContainer.Controls.Add(this.btnMac);
            this.pnlContainer.Controls.Add(this.txtMac);
            this.pnlContainer.Controls.Add(this.lblMac);
            this.pnlContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContainer.Location = new System.Drawing.Point(503, 0);
            this.pnlContainer.Margin = new System.Windows.Forms.Padding(5);
            this.pnlContainer.Name = "pnlContainer";
            this.pnlContainer.Size = new System.Drawing.Size(577, 646);
            this.pnlContainer.TabIndex = 2;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(27, 380);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(522, 39);
            this.progressBar1.TabIndex = 20;
            this.progressBar1.Visible = false;
            // 
            // btnForMat
            // 
            this.btnForMat.Location = new System.Drawing.Point(228, 427);
            this.btnForMat.Name = "btnForMat";
            this.btnForMat.Size = new System.Drawing.Size(119, 48);
            this.btnForMat.TabIndex = 5;
            this.btnForMat.Text = "格式化";
            this.btnForMat.UseVisualStyleBackColor = true;
            this.btnForMat.Click += new System.EventHandler(this.btnForMat_Click);
            // 
            // grpDevInfo
            // 
            this.grpDevInfo.Controls.Add(this.txtNTPServer);
            this.grpDevInfo.Controls.Add(this.btnDevSet);
            this.grpDevInfo.Controls.Add(this.cmbTimeZone);
            this.grpDevInfo.Controls.Add(this.lblNTPServer);
            this.grpDevInfo.Controls.Add(this.lblTimeZone);
            this.grpDevInfo.Location = new System.Drawing.Point(27, 186);
            this.grpDevInfo.Name = "grpDevInfo";
            this.grpDevInfo.Size = new System.Drawing.Size(513, 171);
            this.grpDevInfo.TabIndex = 4;
            this.grpDevInfo.TabStop = false;
            this.grpDevInfo.Text = "设备配置";
            this.grpDevInfo.Enter += new System.EventHandler(this.grpDevInfo_Enter);
            // 
            // txtNTPServer
            // 
            this.txtNTPServer.Location = new System.Drawing.Point(142, 101);
            this.txtNTPServer.MaxLength = 64;
            this.txtNTPServer.Name = "txtNTPServer";
            this.txtNTPServer.Size = new System.Drawing.Size(274, 29);
            this.txtNTPServer.TabIndex = 5;
            // 
            // btnDevSet
            // 
            this.btnDevSet.Location = new System.Drawing.Point(432, 97);
            this.btnDevSet.Name = "btnDevSet";
            this.btnDevSet.Size = new System.Drawing.Size(75, 38);
            this.btnDevSet.TabIndex = 4;
            this.btnDevSet.Text = "设置";
            this.btnDevSet.UseVisualStyleBackColor = true;
            this.btnDevSet.Click += new System.EventHandler(this.btnDevSet_Click);
            // 
            // cmbTimeZone
            // 
            this.cmbTimeZone.FormattingEnabled = true;
            this.cmbTimeZone.Location = new System.Drawing.Point(139, 48);
            this.cmbTimeZone.Name = "cmbTimeZone";
            this.cmbTimeZone.Size = new System.Drawing.Size(322, 27);
            this.cmbTimeZone.TabIndex = 2;
            // 
            // lblNTPServer
            // 
            this.lblNTPServer.Location = new System.Drawing.Point(14, 102);
            this.lblNTPServer.Name = "lblNTPServer";
            this.lblNTPServer.Size = new System.Drawing.Size(122, 28);
            this.lblNTPServer.TabIndex = 1;
            this.lblNTPServer.Text = "NTP Server";
            this.lblNTPServer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTimeZone
            // 
            this.lblTimeZone.Location = new System.Drawing.Point(10, 48);
            this.lblTimeZone.Name = "lblTimeZone";
            this.lblTimeZone.Size = new System.Drawing.Size(114, 33);
            this.lblTimeZone.TabIndex = 0;
            this.lblTimeZone.Text = "时区";
            this.lblTimeZone.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnGetMac
            // 
            this.btnGetMac.Location = new System.Drawing.Point(463, 126);
            this.btnGetMac.Name = "btnGetMac";
            this.btnGetMac.Size = new System.Drawing.Size(75, 36);
            this.btnGetMac.TabIndex = 3;
            this.btnGetMac.Text = "获取";
            this.btnGetMac.UseVisualStyleBackColor = true;
            this.btnGetMac.Visible = false;
            this.btnGetMac.Click += new System.EventHandler(this.btnGetMac_Click);
            // 
            // btnMac
            // 
            this.btnMac.Location = new System.Drawing.Point(365, 123);
            this.btnMac.Name = "btnMac";
            this.btnMac.Size = new System.Drawing.Size(75, 39);
            this.btnMac.TabIndex = 2;
            this.btnMac.Text = "设置";
            this.btnMac.UseVisualStyleBackColor = true;
            this.btnMac.Visible = false;
            this.btnMac.Click += new System.EventHandler(this.btnMac_Click);
            // 
            // txtMac
            // 
            this.txtMac.Location = new System.Drawing.Point(154, 133);
            this.txtMac.Name = "txtMac";
            this.txtMac.Size = new System.Drawing.Size(193, 29);
            this.txtMac.TabIndex = 1;
            // 
            // lblMac
            // 
            this.lblMac.Location = new System.Drawing.Point(48, 126);
            this.lblMac.Name = "lblMac";
            this.lblMac.Size = new System.Drawing.Size(100, 39);
            this.lblMac.TabIndex = 0;
            this.lblMac.Text = "Mac:";
            this.lblMac.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblFormatInfo
            // 
            this.lblFormatInfo.Location = new System.Drawing.Point(103, 485);
            this.lblFormatInfo.Name = "lblFormatInfo";
            this.lblFormatInfo.Size = new System.Drawing.Size(385, 39);
            this.lblFormatInfo.TabIndex = 21;
            this.lblFormatInfo.Visible = false;
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1080, 646);
            this.Controls.Add(this.pnlContainer);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.grpDevList);
            this.Font = new System.Drawing.Font("新宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MS-03 Production Tool";
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmMain_FormClosed);
            this.grpDevList.ResumeLayout(false);
            this.pnlSearch.ResumeLayout(false);
            this.pnlContainer.ResumeLayout(false);
            this.pnlContainer.PerformLayout();
            this.grpDevInfo.ResumeLayout(false);
            this.grpDevInfo.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion
	}
}

/*
 * Dialog that edits up to eight control-area rows kept in the driver settings, plus one shared
 * choice of whether each row gets its own local port. The caller passes the port control, the
 * settings store, the number of areas in use and the auto-port flag. On Load the rows are built,
 * filled from the store and stacked in the panel, and then the checkbox state is read. OK checks
 * every in-use row before writing any of them back, then saves the checkbox and closes. The rows
 * exist only after Load, so the indexer returns null before then.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using BradeVel.BaseClasses.EditDriver;
namespace BradeVel.Drivers.DIG_GENE
{
	/// <summary>
	/// ControlAreaSetting の概要の説明です。
	/// </summary>
	public class ControlAreaSetting : System.Windows.Forms.Form
	{
		/// <summary>
		/// Rows are always created up to this count, but only the first ulCtrlAreaCnt are enabled
		/// and saved.
		/// </summary>
		private const	UInt16				DIG_GENE_MAX_CONTROL_AREA_NUM = 8;//制御エリアの最大数
		public const	string				DIG_GENE_PORT_KEY_USE_EACH_MYPORT = "UseEachMyPortNo";
		private			System.Windows.Forms.Button			bnOK;
		private			System.Windows.Forms.Button			bnCancel;
		private			System.Windows.Forms.Label			lbPortNo;
		private			System.Windows.Forms.Label			lbDestIpAddress;
		private			System.Windows.Forms.Label			lbCtrlAddr;
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private			System.ComponentModel.Container	components;
		private			System.Windows.Forms.Label lbMyPortNo;
		private			System.Windows.Forms.CheckBox cbSetEachMyPort;
		private			System.Windows.Forms.Panel pnlCtrlSetting;

		private			string strGroup;	/* グループ種別 */
		private			ControlAreaSetting_DIG_GENE[] m_CtrlAreaSetting;//制御エリア設定
		/* コントロール定義 */
		private			PortLANControl_DIG_GENE		pPortControl;
		private			IDriverAPIs					api;
		private			ulong						m_ulCtrlAreaCnt;
		private bool						bMyPortAuto;
		public ControlAreaSetting(PortLANControl_DIG_GENE PortControl,IDriverAPIs api,ulong ulCtrlAreaCnt,string strGroup, bool bMyPortAuto)
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
			this.m_CtrlAreaSetting = new ControlAreaSetting_DIG_GENE[DIG_GENE_MAX_CONTROL_AREA_NUM];//制御エリア設定
			this.pPortControl = PortControl;
			this.api = api;
			this.strGroup = strGroup;
			this.m_ulCtrlAreaCnt = ulCtrlAreaCnt;
			this.bMyPortAuto = bMyPortAuto;
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// このメソッドの内容をコード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(BradeVel.Drivers.DIG_GENE.ControlAreaSetting));
			this.lbPortNo = new System.Windows.Forms.Label();
			this.lbDestIpAddress = new System.Windows.Forms.Label();
			this.lbCtrlAddr = new System.Windows.Forms.Label();
			this.bnOK = new System.Windows.Forms.Button();
			this.bnCancel = new System.Windows.Forms.Button();
			this.lbMyPortNo = new System.Windows.Forms.Label();
			this.cbSetEachMyPort = new System.Windows.Forms.CheckBox();
			this.pnlCtrlSetting = new System.Windows.Forms.Panel();
			this.SuspendLayout();
			// 
			// lbPortNo
			// 
			this.lbPortNo.AccessibleDescription = resources.GetString("lbPortNo.AccessibleDescription");
			this.lbPortNo.AccessibleName = resources.GetString("lbPortNo.AccessibleName");
			this.lbPortNo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbPortNo.Anchor")));
			this.lbPortNo.AutoSize = ((bool)(resources.GetObject("lbPortNo.AutoSize")));
			this.lbPortNo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbPortNo.Dock")));
			this.lbPortNo.Enabled = ((bool)(resources.GetObject("lbPortNo.Enabled")));
			this.lbPortNo.Font = ((System.Drawing.Font)(resources.GetObject("lbPortNo.Font")));
			this.lbPortNo.Image = ((System.Drawing.Image)(resources.GetObject("lbPortNo.Image")));
			this.lbPortNo.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbPortNo.ImageAlign")));
			this.lbPortNo.ImageIndex = ((int)(resources.GetObject("lbPortNo.ImageIndex")));
			this.lbPortNo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbPortNo.ImeMode")));
			this.lbPortNo.Location = ((System.Drawing.Point)(resources.GetObject("lbPortNo.Location")));
			this.lbPortNo.Name = "lbPortNo";
			this.lbPortNo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbPortNo.RightToLeft")));
			this.lbPortNo.Size = ((System.Drawing.Size)(resources.GetObject("lbPortNo.Size")));
			this.lbPortNo.TabIndex = ((int)(resources.GetObject("lbPortNo.TabIndex")));
			this.lbPortNo.Text = resources.GetString("lbPortNo.Text");
			this.lbPortNo.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbPortNo.TextAlign")));
			this.lbPortNo.Visible = ((bool)(resources.GetObject("lbPortNo.Visible")));
			// 
			// lbDestIpAddress
			// 
			this.lbDestIpAddress.AccessibleDescription = resources.GetString("lbDestIpAddress.AccessibleDescription");
			this.lbDestIpAddress.AccessibleName = resources.GetString("lbDestIpAddress.AccessibleName");
			this.lbDestIpAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbDestIpAddress.Anchor")));
			this.lbDestIpAddress.AutoSize = ((bool)(resources.GetObject("lbDestIpAddress.AutoSize")));
			this.lbDestIpAddress.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbDestIpAddress.Dock")));
			this.lbDestIpAddress.Enabled = ((bool)(resources.GetObject("lbDestIpAddress.Enabled")));
			this.lbDestIpAddress.Font = ((System.Drawing.Font)(resources.GetObject("lbDestIpAddress.Font")));
			this.lbDestIpAddress.Image = ((System.Drawing.Image)(resources.GetObject("lbDestIpAddress.Image")));
			this.lbDestIpAddress.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbDestIpAddress.ImageAlign")));
			this.lbDestIpAddress.ImageIndex = ((int)(resources.GetObject("lbDestIpAddress.ImageIndex")));
			this.lbDestIpAddress.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbDestIpAddress.ImeMode")));
			this.lbDestIpAddress.Location = ((System.Drawing.Point)(resources.GetObject("lbDestIpAddress.Location")));
			this.lbDestIpAddress.Name = "lbDestIpAddress";
			this.lbDestIpAddress.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbDestIpAddress.RightToLeft")));
			this.lbDestIpAddress.Size = ((System.Drawing.Size)(resources.GetObject("lbDestIpAddress.Size")));
			this.lbDestIpAddress.TabIndex = ((int)(resources.GetObject("lbDestIpAddress.TabIndex")));
			this.lbDestIpAddress.Text = resources.GetString("lbDestIpAddress.Text");
			this.lbDestIpAddress.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbDestIpAddress.TextAlign")));
			this.lbDestIpAddress.Visible = ((bool)(resources.GetObject("lbDestIpAddress.Visible")));
			// 
			// lbCtrlAddr
			// 
			this.lbCtrlAddr.AccessibleDescription = resources.GetString("lbCtrlAddr.AccessibleDescription");
			this.lbCtrlAddr.AccessibleName = resources.GetString("lbCtrlAddr.AccessibleName");
			this.lbCtrlAddr.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbCtrlAddr.Anchor")));
			this.lbCtrlAddr.AutoSize = ((bool)(resources.GetObject("lbCtrlAddr.AutoSize")));
			this.lbCtrlAddr.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbCtrlAddr.Dock")));
			this.lbCtrlAddr.Enabled = ((bool)(resources.GetObject("lbCtrlAddr.Enabled")));
			this.lbCtrlAddr.Font = ((System.Drawing.Font)(resources.GetObject("lbCtrlAddr.Font")));
			this.lbCtrlAddr.Image = ((System.Drawing.Image)(resources.GetObject("lbCtrlAddr.Image")));
			this.lbCtrlAddr.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbCtrlAddr.ImageAlign")));
			this.lbCtrlAddr.ImageIndex = ((int)(resources.GetObject("lbCtrlAddr.ImageIndex")));
			this.lbCtrlAddr.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbCtrlAddr.ImeMode")));
			this.lbCtrlAddr.Location = ((System.Drawing.Point)(resources.GetObject("lbCtrlAddr.Location")));
			this.lbCtrlAddr.Name = "lbCtrlAddr";
			this.lbCtrlAddr.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbCtrlAddr.RightToLeft")));
			this.lbCtrlAddr.Size = ((System.Drawing.Size)(resources.GetObject("lbCtrlAddr.Size")));
			this.lbCtrlAddr.TabIndex = ((int)(resources.GetObject("lbCtrlAddr.TabIndex")));
			this.lbCtrlAddr.Text = resources.GetString("lbCtrlAddr.Text");
			this.lbCtrlAddr.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbCtrlAddr.TextAlign")));
			this.lbCtrlAddr.Visible = ((bool)(resources.GetObject("lbCtrlAddr.Visible")));
			// 
			// bnOK
			// 
			this.bnOK.AccessibleDescription = resources.GetString("bnOK.AccessibleDescription");
			this.bnOK.AccessibleName = resources.GetString("bnOK.AccessibleName");
			this.bnOK.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("bnOK.Anchor")));
			this.bnOK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bnOK.BackgroundImage")));
			this.bnOK.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("bnOK.Dock")));
			this.bnOK.Enabled = ((bool)(resources.GetObject("bnOK.Enabled")));
			this.bnOK.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("bnOK.FlatStyle")));
			this.bnOK.Font = ((System.Drawing.Font)(resources.GetObject("bnOK.Font")));
			this.bnOK.Image = ((System.Drawing.Image)(resources.GetObject("bnOK.Image")));
			this.bnOK.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("bnOK.ImageAlign")));
			this.bnOK.ImageIndex = ((int)(resources.GetObject("bnOK.ImageIndex")));
			this.bnOK.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("bnOK.ImeMode")));
			this.bnOK.Location = ((System.Drawing.Point)(resources.GetObject("bnOK.Location")));
			this.bnOK.Name = "bnOK";
			this.bnOK.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("bnOK.RightToLeft")));
			this.bnOK.Size = ((System.Drawing.Size)(resources.GetObject("bnOK.Size")));
			this.bnOK.TabIndex = ((int)(resources.GetObject("bnOK.TabIndex")));
			this.bnOK.Text = resources.GetString("bnOK.Text");
			this.bnOK.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("bnOK.TextAlign")));
			this.bnOK.Visible = ((bool)(resources.GetObject("bnOK.Visible")));
			this.bnOK.Click += new System.EventHandler(this.bnOK_Click);
			// 
			// bnCancel
			// 
			this.bnCancel.AccessibleDescription = resources.GetString("bnCancel.AccessibleDescription");
			this.bnCancel.AccessibleName = resources.GetString("bnCancel.AccessibleName");
			this.bnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("bnCancel.Anchor")));
			this.bnCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bnCancel.BackgroundImage")));
			this.bnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.bnCancel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("bnCancel.Dock")));
			this.bnCancel.Enabled = ((bool)(resources.GetObject("bnCancel.Enabled")));
			this.bnCancel.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("bnCancel.FlatStyle")));
			this.bnCancel.Font = ((System.Drawing.Font)(resources.GetObject("bnCancel.Font")));
			this.bnCancel.Image = ((System.Drawing.Image)(resources.GetObject("bnCancel.Image")));
			this.bnCancel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("bnCancel.ImageAlign")));
			this.bnCancel.ImageIndex = ((int)(resources.GetObject("bnCancel.ImageIndex")));
			this.bnCancel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("bnCancel.ImeMode")));
			this.bnCancel.Location = ((System.Drawing.Point)(resources.GetObject("bnCancel.Location")));
			this.bnCancel.Name = "bnCancel";
			this.bnCancel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("bnCancel.RightToLeft")));
			this.bnCancel.Size = ((System.Drawing.Size)(resources.GetObject("bnCancel.Size")));
			this.bnCancel.TabIndex = ((int)(resources.GetObject("bnCancel.TabIndex")));
			this.bnCancel.Text = resources.GetString("bnCancel.Text");
			this.bnCancel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("bnCancel.TextAlign")));
			this.bnCancel.Visible = ((bool)(resources.GetObject("bnCancel.Visible")));
			// 
			// lbMyPortNo
			// 
			this.lbMyPortNo.AccessibleDescription = resources.GetString("lbMyPortNo.AccessibleDescription");
			this.lbMyPortNo.AccessibleName = resources.GetString("lbMyPortNo.AccessibleName");
			this.lbMyPortNo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbMyPortNo.Anchor")));
			this.lbMyPortNo.AutoSize = ((bool)(resources.GetObject("lbMyPortNo.AutoSize")));
			this.lbMyPortNo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbMyPortNo.Dock")));
			this.lbMyPortNo.Enabled = ((bool)(resources.GetObject("lbMyPortNo.Enabled")));
			this.lbMyPortNo.Font = ((System.Drawing.Font)(resources.GetObject("lbMyPortNo.Font")));
			this.lbMyPortNo.Image = ((System.Drawing.Image)(resources.GetObject("lbMyPortNo.Image")));
			this.lbMyPortNo.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbMyPortNo.ImageAlign")));
			this.lbMyPortNo.ImageIndex = ((int)(resources.GetObject("lbMyPortNo.ImageIndex")));
			this.lbMyPortNo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbMyPortNo.ImeMode")));
			this.lbMyPortNo.Location = ((System.Drawing.Point)(resources.GetObject("lbMyPortNo.Location")));
			this.lbMyPortNo.Name = "lbMyPortNo";
			this.lbMyPortNo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbMyPortNo.RightToLeft")));
			this.lbMyPortNo.Size = ((System.Drawing.Size)(resources.GetObject("lbMyPortNo.Size")));
			this.lbMyPortNo.TabIndex = ((int)(resources.GetObject("lbMyPortNo.TabIndex")));
			this.lbMyPortNo.Text = resources.GetString("lbMyPortNo.Text");
			this.lbMyPortNo.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbMyPortNo.TextAlign")));
			this.lbMyPortNo.Visible = ((bool)(resources.GetObject("lbMyPortNo.Visible")));
			// 
			// cbSetEachMyPort
			// 
			this.cbSetEachMyPort.AccessibleDescription = resources.GetString("cbSetEachMyPort.AccessibleDescription");
			this.cbSetEachMyPort.AccessibleName = resources.GetString("cbSetEachMyPort.AccessibleName");
			this.cbSetEachMyPort.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cbSetEachMyPort.Anchor")));
			this.cbSetEachMyPort.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("cbSetEachMyPort.Appearance")));
			this.cbSetEachMyPort.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cbSetEachMyPort.BackgroundImage")));
			this.cbSetEachMyPort.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("cbSetEachMyPort.CheckAlign")));
			this.cbSetEachMyPort.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cbSetEachMyPort.Dock")));
			this.cbSetEachMyPort.Enabled = ((bool)(resources.GetObject("cbSetEachMyPort.Enabled")));
			this.cbSetEachMyPort.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("cbSetEachMyPort.FlatStyle")));
			this.cbSetEachMyPort.Font = ((System.Drawing.Font)(resources.GetObject("cbSetEachMyPort.Font")));
			this.cbSetEachMyPort.Image = ((System.Drawing.Image)(resources.GetObject("cbSetEachMyPort.Image")));
			this.cbSetEachMyPort.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("cbSetEachMyPort.ImageAlign")));
			this.cbSetEachMyPort.ImageIndex = ((int)(resources.GetObject("cbSetEachMyPort.ImageIndex")));
			this.cbSetEachMyPort.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cbSetEachMyPort.ImeMode")));
			this.cbSetEachMyPort.Location = ((System.Drawing.Point)(resources.GetObject("cbSetEachMyPort.Location")));
			this.cbSetEachMyPort.Name = "cbSetEachMyPort";
			this.cbSetEachMyPort.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cbSetEachMyPort.RightToLeft")));
			this.cbSetEachMyPort.Size = ((System.Drawing.Size)(resources.GetObject("cbSetEachMyPort.Size")));
			this.cbSetEachMyPort.TabIndex = ((int)(resources.GetObject("cbSetEachMyPort.TabIndex")));
			this.cbSetEachMyPort.Text = resources.GetString("cbSetEachMyPort.Text");
			this.cbSetEachMyPort.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("cbSetEachMyPort.TextAlign")));
			this.cbSetEachMyPort.Visible = ((bool)(resources.GetObject("cbSetEachMyPort.Visible")));
			this.cbSetEachMyPort.CheckedChanged += new System.EventHandler(this.cbSetEachMyPort_CheckedChanged);
			// 
			// pnlCtrlSetting
			// 
			this.pnlCtrlSetting.AccessibleDescription = resources.GetString("pnlCtrlSetting.AccessibleDescription");
			this.pnlCtrlSetting.AccessibleName = resources.GetString("pnlCtrlSetting.AccessibleName");
			this.pnlCtrlSetting.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnlCtrlSetting.Anchor")));
			this.pnlCtrlSetting.AutoScroll = ((bool)(resources.GetObject("pnlCtrlSetting.AutoScroll")));
			this.pnlCtrlSetting.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnlCtrlSetting.AutoScrollMargin")));
			this.pnlCtrlSetting.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnlCtrlSetting.AutoScrollMinSize")));
			this.pnlCtrlSetting.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlCtrlSetting.BackgroundImage")));
			this.pnlCtrlSetting.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnlCtrlSetting.Dock")));
			this.pnlCtrlSetting.Enabled = ((bool)(resources.GetObject("pnlCtrlSetting.Enabled")));
			this.pnlCtrlSetting.Font = ((System.Drawing.Font)(resources.GetObject("pnlCtrlSetting.Font")));
			this.pnlCtrlSetting.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnlCtrlSetting.ImeMode")));
			this.pnlCtrlSetting.Location = ((System.Drawing.Point)(resources.GetObject("pnlCtrlSetting.Location")));
			this.pnlCtrlSetting.Name = "pnlCtrlSetting";
			this.pnlCtrlSetting.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnlCtrlSetting.RightToLeft")));
			this.pnlCtrlSetting.Size = ((System.Drawing.Size)(resources.GetObject("pnlCtrlSetting.Size")));
			this.pnlCtrlSetting.TabIndex = ((int)(resources.GetObject("pnlCtrlSetting.TabIndex")));
			this.pnlCtrlSetting.Text = resources.GetString("pnlCtrlSetting.Text");
			this.pnlCtrlSetting.Visible = ((bool)(resources.GetObject("pnlCtrlSetting.Visible")));
			// 
			// ControlAreaSetting
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.ControlBox = false;
			this.Controls.Add(this.pnlCtrlSetting);
			this.Controls.Add(this.cbSetEachMyPort);
			this.Controls.Add(this.lbMyPortNo);
			this.Controls.Add(this.bnCancel);
			this.Controls.Add(this.bnOK);
			this.Controls.Add(this.lbPortNo);
			this.Controls.Add(this.lbDestIpAddress);
			this.Controls.Add(this.lbCtrlAddr);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximizeBox = false;
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimizeBox = false;
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "ControlAreaSetting";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.ShowInTaskbar = false;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.TopMost = true;
			this.Load += new System.EventHandler(this.ControlAreaSetting_Load);
			this.ResumeLayout(false);
		}
		#endregion

		public virtual ControlAreaSetting_DIG_GENE this[int iIndex]
		{
			get
			{
				return this.m_CtrlAreaSetting[iIndex];
			}
		}
		public virtual ulong ulCtrlAreaCnt
		{
			get
			{
				return this.m_ulCtrlAreaCnt;
			}
		}
		public virtual PortLANControl_DIG_GENE PortControl
		{
			get
			{
				return this.pPortControl;
			}
		}
		private void ControlAreaSetting_Load(object sender, System.EventArgs e)
		{
			this.SuspendLayout();
			this.UpdataControlAreaSetting();
			this.UpdataUseEachMyPortCtrl();
			this.ResumeLayout(false);
		}
		private void UpdataControlAreaSetting()
		{
			for(ulong i=0;i<ControlAreaSetting.DIG_GENE_MAX_CONTROL_AREA_NUM;i++)
			{
				this.m_CtrlAreaSetting[i] = new ControlAreaSetting_DIG_GENE(this,i);

				// Each row reads its stored string under its own key and pushes it into its
				// controls with DoDataExchange(false).
				this.m_CtrlAreaSetting[i].Value = (string)this.api[this.m_CtrlAreaSetting[i].PropertyName];
				this.m_CtrlAreaSetting[i].DoDataExchange(false);
				// Rows stack by their own height, so with height h row 3 sits at y = 3h.
				this.m_CtrlAreaSetting[i].Location = new System.Drawing.Point(0,this.m_CtrlAreaSetting[i].Height*(int)i);
				if(i==0)
				{

					// Only row 0 takes its port from the port control; rows 1 to 7 copy or replace
					// it through the checkbox handling.
					this.m_CtrlAreaSetting[i].udMyPortNo.Value = Convert.ToDecimal(this.pPortControl.GetMyPort());
					// With one area there is nothing to share, so per-row ports and automatic
					// allocation are switched off.
					if(this.m_ulCtrlAreaCnt == 1)
					{
						this.cbSetEachMyPort.Checked = this.cbSetEachMyPort.Enabled = this.m_CtrlAreaSetting[i].chAutoAlloc.Enabled =false;
					}
					this.m_CtrlAreaSetting[i].chAutoAlloc.Visible = true;
				}

				// For example, with a count of 3, rows 0 to 2 are enabled and rows 3 to 7 are
				// disabled.
				if(i < this.m_ulCtrlAreaCnt)
				{
					this.m_CtrlAreaSetting[i].Enabled = true;
				}else
				{
					this.m_CtrlAreaSetting[i].Enabled = false;
				}
				this.m_CtrlAreaSetting[i].SetMyPortAuto(this.bMyPortAuto);
			}
			this.pnlCtrlSetting.Controls.AddRange(this.m_CtrlAreaSetting);
		}
		private void UpdataUseEachMyPortCtrl()
		{
			string strUseEachMyPortNo = (string)this.api[string.Format("[lan],{0}",DIG_GENE_PORT_KEY_USE_EACH_MYPORT)];
			// Only the exact string "0" means a shared port, and any other value, null included,
			// checks the box. The copy is called here because setting Checked to the value it
			// already holds raises no CheckedChanged.
			if(strUseEachMyPortNo == "0"){
				this.cbSetEachMyPort.Checked = false;
				this.UpdataMyPortNo();
			}else
			{
				this.cbSetEachMyPort.Checked = true;
			}
			// Automatic port allocation, or a single area, overrides the stored choice.
			if(this.bMyPortAuto || this.m_ulCtrlAreaCnt == 1)
			{
				this.cbSetEachMyPort.Checked = this.cbSetEachMyPort.Enabled = false;
			}
		}
		
		private void bnOK_Click(object sender, System.EventArgs e)
		{
			for(ulong i=0;i<this.m_ulCtrlAreaCnt;i++)
			{
				// All rows are validated before any is written, so a failing row leaves the dialog
				// open and the store unchanged.
				if(this.m_CtrlAreaSetting[i].DoDataExchange(true)!= 0u)
				{
					return;
				}
			}
			for(ulong i=0;i<this.m_ulCtrlAreaCnt;i++)
			{
				this.api[this.m_CtrlAreaSetting[i].PropertyName] = this.m_CtrlAreaSetting[i].Value;
			}
			this.pPortControl.DDX_Check(true,this.cbSetEachMyPort,string.Format("[lan],{0}",DIG_GENE_PORT_KEY_USE_EACH_MYPORT));
			this.Close();
		}

		private void cbSetEachMyPort_CheckedChanged(object sender, System.EventArgs e)
		{
			// This also runs whenever Load changes Checked, so rows 1 to 7 follow the stored
			// choice from the start.
			this.EnableMyPortNo(this.cbSetEachMyPort.Checked);
			if(!this.cbSetEachMyPort.Checked){
				this.UpdataMyPortNo();
			}
		}
		private void EnableMyPortNo(bool bEnable)
		{
			// The loop starts at 1 because row 0 is the source port and is left alone here.
			for(ulong i=1;i<DIG_GENE_MAX_CONTROL_AREA_NUM;i++)
			{
				this.m_CtrlAreaSetting[i].udMyPortNo.Enabled = bEnable;
			}
		}
		private void UpdataMyPortNo()
		{
			for(ulong i=1;i<DIG_GENE_MAX_CONTROL_AREA_NUM;i++)
			{
				this.m_CtrlAreaSetting[i].udMyPortNo.Value = this.m_CtrlAreaSetting[0].udMyPortNo.Value;
			}
		}
	}
}

/*
 * Edits one control area as a row of inputs (area address, destination IP, destination port, own
 * port) and keeps them as one comma-separated record in Value, fields in DIG_GENE_CTRL_AREA_INDEX
 * order. DoDataExchange moves all four fields between the controls and that record, checking and
 * zero-padding the numeric ones on save. Leaving a spin box or pressing Enter in it runs
 * CheckSpin, which refuses empty text, text with too many decimal places or out-of-range values,
 * reports through the parent's PortControl and puts back the stored field. For the first area
 * only, the auto-allocation check box rewrites every later area's address in the parent to the
 * first address plus 40 per step, and a manual change to a later area's address clears that box.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using System.Reflection;
using BradeVel.BaseClasses.EditDriver;
using System.Text;
using EditDriver;

namespace BradeVel.Drivers.DIG_GENE
{
	/// <summary>
	/// 制御エリア設定用ユーザコントロール
	/// </summary>
	public class ControlAreaSetting_DIG_GENE : System.Windows.Forms.UserControl
	{
		public System.Windows.Forms.CheckBox chAutoAlloc;
		public System.Windows.Forms.Label lbNumber;
		private System.ComponentModel.IContainer components = null;

		//*--* データビンディング対応済 *--*
		//	2002/07/25　工事中にリリース

		public ExtendedNumericUpDown udCtrlArea;
		public IPControl ipControl;
		public System.Windows.Forms.NumericUpDown udDestPortNo;

		/// <summary>
		/// Owning container; indexed by area number to reach sibling rows, and supplies
		/// ulCtrlAreaCnt and PortControl for messages.
		/// </summary>
		private ControlAreaSetting m_Parent;
		/// <summary>
		/// Zero-based number of this area; 0 marks the first row, the only one whose
		/// auto-allocation box acts.
		/// </summary>
		private ulong m_ulCtrlAreaNo;

		/// <summary>
		/// Positions of the fields in Value and the index MyControl maps to a control; CTRL_MAX_CNT
		/// (4) is the field count that every loop here runs to.
		/// </summary>
		public enum DIG_GENE_CTRL_AREA_INDEX
		{
			DIG_GENE_CTRL_AREA_INDEX_CTRL_ADD = 0,
			DIG_GENE_CTRL_AREA_INDEX_DST_IPADDRESS,
			DIG_GENE_CTRL_AREA_INDEX_CTRL_DEST_PORT_NO,
			DIG_GENE_CTRL_AREA_INDEX_CTRL_MY_PORT_NO,
			DIG_GENE_CTRL_AREA_INDEX_CTRL_MAX_CNT,
			DIG_GENE_CTRL_AREA_INDEX_CTRL_UNKNOWN,
		}
		public System.Windows.Forms.NumericUpDown udMyPortNo;
		public System.Windows.Forms.DomainUpDown dupAutoPort;
		/// <summary>
		/// Set to true while AutoSetControlAreaAddress rewrites other rows' addresses, and back to
		/// false when no row needed a change or after the check box handler finishes.
		/// </summary>
		public bool m_bAutoClick;

		/// <summary>
		/// Record of the four fields; empty until the first SetValue or an outside assignment to
		/// Value.
		/// </summary>
		string		m_strValue		= "";

		public ControlAreaSetting_DIG_GENE(ControlAreaSetting Parent, ulong ulCtrlAreaNo)
		{
			InitializeComponent();
			m_Parent = Parent;
			m_ulCtrlAreaNo = ulCtrlAreaNo;
			// The area number must already be stored here, because InitControl derives the label
			// text and tab order from it.
			InitControl();

			//	IP Tag対応
			udCtrlArea.InitComponent(this);

		}

		public virtual string Value
		{
			get	{ return m_strValue; }
			set { m_strValue = value; }
		}

		public virtual string Address
		{
			get { return GetValue(0); }
			set { SetValue(0, value); }
		}
		public virtual string IpAddress
		{
			get { return GetValue(1); }
			set { SetValue(1, value); }
		}
		public virtual string PortNo
		{
			get { return GetValue(2); }
			set { SetValue(2, value); }
		}
		public virtual string MyPortNo
		{
			get { return GetValue(3); }
			set { SetValue(3, value); }
		}

		private string GetValue(int i)
		{
			// An empty record gives null, so callers such as udCtrlArea_Leave test for null before
			// parsing.
			if(m_strValue == null || m_strValue.Length == 0)
				return null;
			CsvRecord csv = new CsvRecord(m_strValue);
			return csv[i];
		}

		/// <summary>
		/// コントロールのプロパティフィールドにプロパティ値を保存します。
		/// </summary>
		public void SetValue(int i, string strVal)
		{
			// Rebuilds the whole record, keeping the other three fields as they are; e.g. with
			// Value empty, SetValue(0, "0020") gives "0020,,," because the null fields concatenate
			// as empty text.
			string	strTemp	= "";

			for (int iCnt = 0; iCnt < (int)DIG_GENE_CTRL_AREA_INDEX.DIG_GENE_CTRL_AREA_INDEX_CTRL_MAX_CNT; iCnt++)
			{
				if (iCnt != 0)
				{
					strTemp	+= ",";
				}
				if (iCnt == i)
				{
					strTemp	+= strVal;
				}
				else
				{
					strTemp	+= GetValue(iCnt);
				}
			}
			Value = strTemp;
		}

		public string PropertyName
		{
			get
			{
				String	sCtrlArea = "CtrlArea";
				if (m_ulCtrlAreaNo > 0)
				{
					// Area 0 yields "[lan],CtrlArea", area 1 "[lan],CtrlArea2", area 2
					// "[lan],CtrlArea3"; no name ends in 1.
					sCtrlArea += (m_ulCtrlAreaNo + 1).ToString();
				}

				return String.Format("[lan],{0}", sCtrlArea);
			}
		}

		private Control MyControl(uint uiIndex)
		{
			switch(uiIndex)
			{
				case (uint)DIG_GENE_CTRL_AREA_INDEX.DIG_GENE_CTRL_AREA_INDEX_CTRL_ADD :
					return udCtrlArea;
				case (uint)DIG_GENE_CTRL_AREA_INDEX.DIG_GENE_CTRL_AREA_INDEX_DST_IPADDRESS :
					return ipControl;
				case (uint)DIG_GENE_CTRL_AREA_INDEX.DIG_GENE_CTRL_AREA_INDEX_CTRL_DEST_PORT_NO :
					return udDestPortNo;
				case (uint)DIG_GENE_CTRL_AREA_INDEX.DIG_GENE_CTRL_AREA_INDEX_CTRL_MY_PORT_NO :
					return udMyPortNo;
				// Any index from CTRL_MAX_CNT upward has no control.
				default:
					return null;
			}
		}

		/// <summary> 
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region コンポーネント デザイナ生成のコード 
		/// <summary> 
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ControlAreaSetting_DIG_GENE));
			this.lbNumber = new System.Windows.Forms.Label();
			this.udCtrlArea = new ExtendedNumericUpDown();
			this.ipControl = new BradeVel.BaseClasses.EditDriver.IPControl();
			this.chAutoAlloc = new System.Windows.Forms.CheckBox();
			this.udDestPortNo = new System.Windows.Forms.NumericUpDown();
			this.udMyPortNo = new System.Windows.Forms.NumericUpDown();
			this.dupAutoPort = new System.Windows.Forms.DomainUpDown();
			((System.ComponentModel.ISupportInitialize)(this.udCtrlArea)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.udDestPortNo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.udMyPortNo)).BeginInit();
			this.SuspendLayout();
			// 
			// lbNumber
			// 
			this.lbNumber.AccessibleDescription = resources.GetString("lbNumber.AccessibleDescription");
			this.lbNumber.AccessibleName = resources.GetString("lbNumber.AccessibleName");
			this.lbNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbNumber.Anchor")));
			this.lbNumber.AutoSize = ((bool)(resources.GetObject("lbNumber.AutoSize")));
			this.lbNumber.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbNumber.Dock")));
			this.lbNumber.Enabled = ((bool)(resources.GetObject("lbNumber.Enabled")));
			this.lbNumber.Font = ((System.Drawing.Font)(resources.GetObject("lbNumber.Font")));
			this.lbNumber.Image = ((System.Drawing.Image)(resources.GetObject("lbNumber.Image")));
			this.lbNumber.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbNumber.ImageAlign")));
			this.lbNumber.ImageIndex = ((int)(resources.GetObject("lbNumber.ImageIndex")));
			this.lbNumber.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbNumber.ImeMode")));
			this.lbNumber.Location = ((System.Drawing.Point)(resources.GetObject("lbNumber.Location")));
			this.lbNumber.Name = "lbNumber";
			this.lbNumber.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbNumber.RightToLeft")));
			this.lbNumber.Size = ((System.Drawing.Size)(resources.GetObject("lbNumber.Size")));
			this.lbNumber.TabIndex = ((int)(resources.GetObject("lbNumber.TabIndex")));
			this.lbNumber.Text = resources.GetString("lbNumber.Text");
			this.lbNumber.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbNumber.TextAlign")));
			this.lbNumber.Visible = ((bool)(resources.GetObject("lbNumber.Visible")));
			// 
			// udCtrlArea
			// 
			this.udCtrlArea.AccessibleDescription = resources.GetString("udCtrlArea.AccessibleDescription");
			this.udCtrlArea.AccessibleName = resources.GetString("udCtrlArea.AccessibleName");
			this.udCtrlArea.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("udCtrlArea.Anchor")));
			this.udCtrlArea.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("udCtrlArea.Dock")));
			this.udCtrlArea.Enabled = ((bool)(resources.GetObject("udCtrlArea.Enabled")));
			this.udCtrlArea.Font = ((System.Drawing.Font)(resources.GetObject("udCtrlArea.Font")));
			this.udCtrlArea.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("udCtrlArea.ImeMode")));
			this.udCtrlArea.Location = ((System.Drawing.Point)(resources.GetObject("udCtrlArea.Location")));
			this.udCtrlArea.Maximum = new System.Decimal(new int[] {
																	   9960,
																	   0,
																	   0,
																	   0});
			this.udCtrlArea.Minimum = new System.Decimal(new int[] {
																	   20,
																	   0,
																	   0,
																	   0});
			this.udCtrlArea.Name = "udCtrlArea";
			this.udCtrlArea.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("udCtrlArea.RightToLeft")));
			this.udCtrlArea.Size = ((System.Drawing.Size)(resources.GetObject("udCtrlArea.Size")));
			this.udCtrlArea.TabIndex = ((int)(resources.GetObject("udCtrlArea.TabIndex")));
			this.udCtrlArea.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("udCtrlArea.TextAlign")));
			this.udCtrlArea.ThousandsSeparator = ((bool)(resources.GetObject("udCtrlArea.ThousandsSeparator")));
			this.udCtrlArea.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("udCtrlArea.UpDownAlign")));
			this.udCtrlArea.Value = new System.Decimal(new int[] {
																	 20,
																	 0,
																	 0,
																	 0});
			this.udCtrlArea.Visible = ((bool)(resources.GetObject("udCtrlArea.Visible")));
			// 
			// ipControl
			// 
			this.ipControl.AccessibleDescription = resources.GetString("ipControl.AccessibleDescription");
			this.ipControl.AccessibleName = resources.GetString("ipControl.AccessibleName");
			this.ipControl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ipControl.Anchor")));
			this.ipControl.AutoScroll = ((bool)(resources.GetObject("ipControl.AutoScroll")));
			this.ipControl.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ipControl.AutoScrollMargin")));
			this.ipControl.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ipControl.AutoScrollMinSize")));
			this.ipControl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ipControl.BackgroundImage")));
			this.ipControl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ipControl.Dock")));
			this.ipControl.Enabled = ((bool)(resources.GetObject("ipControl.Enabled")));
			this.ipControl.Font = ((System.Drawing.Font)(resources.GetObject("ipControl.Font")));
			this.ipControl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ipControl.ImeMode")));
			this.ipControl.Location = ((System.Drawing.Point)(resources.GetObject("ipControl.Location")));
			this.ipControl.Name = "ipControl";
			this.ipControl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ipControl.RightToLeft")));
			this.ipControl.Size = ((System.Drawing.Size)(resources.GetObject("ipControl.Size")));
			this.ipControl.TabIndex = ((int)(resources.GetObject("ipControl.TabIndex")));
			this.ipControl.Visible = ((bool)(resources.GetObject("ipControl.Visible")));
			// 
			// chAutoAlloc
			// 
			this.chAutoAlloc.AccessibleDescription = resources.GetString("chAutoAlloc.AccessibleDescription");
			this.chAutoAlloc.AccessibleName = resources.GetString("chAutoAlloc.AccessibleName");
			this.chAutoAlloc.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chAutoAlloc.Anchor")));
			this.chAutoAlloc.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chAutoAlloc.Appearance")));
			this.chAutoAlloc.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chAutoAlloc.BackgroundImage")));
			this.chAutoAlloc.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chAutoAlloc.CheckAlign")));
			this.chAutoAlloc.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chAutoAlloc.Dock")));
			this.chAutoAlloc.Enabled = ((bool)(resources.GetObject("chAutoAlloc.Enabled")));
			this.chAutoAlloc.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chAutoAlloc.FlatStyle")));
			this.chAutoAlloc.Font = ((System.Drawing.Font)(resources.GetObject("chAutoAlloc.Font")));
			this.chAutoAlloc.Image = ((System.Drawing.Image)(resources.GetObject("chAutoAlloc.Image")));
			this.chAutoAlloc.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chAutoAlloc.ImageAlign")));
			this.chAutoAlloc.ImageIndex = ((int)(resources.GetObject("chAutoAlloc.ImageIndex")));
			this.chAutoAlloc.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chAutoAlloc.ImeMode")));
			this.chAutoAlloc.Location = ((System.Drawing.Point)(resources.GetObject("chAutoAlloc.Location")));
			this.chAutoAlloc.Name = "chAutoAlloc";
			this.chAutoAlloc.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chAutoAlloc.RightToLeft")));
			this.chAutoAlloc.Size = ((System.Drawing.Size)(resources.GetObject("chAutoAlloc.Size")));
			this.chAutoAlloc.TabIndex = ((int)(resources.GetObject("chAutoAlloc.TabIndex")));
			this.chAutoAlloc.Text = resources.GetString("chAutoAlloc.Text");
			this.chAutoAlloc.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chAutoAlloc.TextAlign")));
			this.chAutoAlloc.Visible = ((bool)(resources.GetObject("chAutoAlloc.Visible")));
			this.chAutoAlloc.CheckedChanged += new System.EventHandler(this.chAutoAlloc_CheckedChanged);
			// 
			// udDestPortNo
			// 
			this.udDestPortNo.AccessibleDescription = resources.GetString("udDestPortNo.AccessibleDescription");
			this.udDestPortNo.AccessibleName = resources.GetString("udDestPortNo.AccessibleName");
			this.udDestPortNo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("udDestPortNo.Anchor")));
			this.udDestPortNo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("udDestPortNo.Dock")));
			this.udDestPortNo.Enabled = ((bool)(resources.GetObject("udDestPortNo.Enabled")));
			this.udDestPortNo.Font = ((System.Drawing.Font)(resources.GetObject("udDestPortNo.Font")));
			this.udDestPortNo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("udDestPortNo.ImeMode")));
			this.udDestPortNo.Location = ((System.Drawing.Point)(resources.GetObject("udDestPortNo.Location")));
			this.udDestPortNo.Maximum = new System.Decimal(new int[] {
																		 65535,
																		 0,
																		 0,
																		 0});
			this.udDestPortNo.Minimum = new System.Decimal(new int[] {
																		 1,
																		 0,
																		 0,
																		 0});
			this.udDestPortNo.Name = "udDestPortNo";
			this.udDestPortNo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("udDestPortNo.RightToLeft")));
			this.udDestPortNo.Size = ((System.Drawing.Size)(resources.GetObject("udDestPortNo.Size")));
			this.udDestPortNo.TabIndex = ((int)(resources.GetObject("udDestPortNo.TabIndex")));
			this.udDestPortNo.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("udDestPortNo.TextAlign")));
			this.udDestPortNo.ThousandsSeparator = ((bool)(resources.GetObject("udDestPortNo.ThousandsSeparator")));
			this.udDestPortNo.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("udDestPortNo.UpDownAlign")));
			this.udDestPortNo.Value = new System.Decimal(new int[] {
																	   1024,
																	   0,
																	   0,
																	   0});
			this.udDestPortNo.Visible = ((bool)(resources.GetObject("udDestPortNo.Visible")));
			// 
			// udMyPortNo
			// 
			this.udMyPortNo.AccessibleDescription = resources.GetString("udMyPortNo.AccessibleDescription");
			this.udMyPortNo.AccessibleName = resources.GetString("udMyPortNo.AccessibleName");
			this.udMyPortNo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("udMyPortNo.Anchor")));
			this.udMyPortNo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("udMyPortNo.Dock")));
			this.udMyPortNo.Enabled = ((bool)(resources.GetObject("udMyPortNo.Enabled")));
			this.udMyPortNo.Font = ((System.Drawing.Font)(resources.GetObject("udMyPortNo.Font")));
			this.udMyPortNo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("udMyPortNo.ImeMode")));
			this.udMyPortNo.Location = ((System.Drawing.Point)(resources.GetObject("udMyPortNo.Location")));
			this.udMyPortNo.Maximum = new System.Decimal(new int[] {
																	   65535,
																	   0,
																	   0,
																	   0});
			this.udMyPortNo.Minimum = new System.Decimal(new int[] {
																	   1024,
																	   0,
																	   0,
																	   0});
			this.udMyPortNo.Name = "udMyPortNo";
			this.udMyPortNo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("udMyPortNo.RightToLeft")));
			this.udMyPortNo.Size = ((System.Drawing.Size)(resources.GetObject("udMyPortNo.Size")));
			this.udMyPortNo.TabIndex = ((int)(resources.GetObject("udMyPortNo.TabIndex")));
			this.udMyPortNo.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("udMyPortNo.TextAlign")));
			this.udMyPortNo.ThousandsSeparator = ((bool)(resources.GetObject("udMyPortNo.ThousandsSeparator")));
			this.udMyPortNo.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("udMyPortNo.UpDownAlign")));
			this.udMyPortNo.Value = new System.Decimal(new int[] {
																	 1024,
																	 0,
																	 0,
																	 0});
			this.udMyPortNo.Visible = ((bool)(resources.GetObject("udMyPortNo.Visible")));
			// 
			// dupAutoPort
			// 
			this.dupAutoPort.AccessibleDescription = resources.GetString("dupAutoPort.AccessibleDescription");
			this.dupAutoPort.AccessibleName = resources.GetString("dupAutoPort.AccessibleName");
			this.dupAutoPort.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("dupAutoPort.Anchor")));
			this.dupAutoPort.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("dupAutoPort.Dock")));
			this.dupAutoPort.Enabled = ((bool)(resources.GetObject("dupAutoPort.Enabled")));
			this.dupAutoPort.Font = ((System.Drawing.Font)(resources.GetObject("dupAutoPort.Font")));
			this.dupAutoPort.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("dupAutoPort.ImeMode")));
			this.dupAutoPort.Location = ((System.Drawing.Point)(resources.GetObject("dupAutoPort.Location")));
			this.dupAutoPort.Name = "dupAutoPort";
			this.dupAutoPort.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("dupAutoPort.RightToLeft")));
			this.dupAutoPort.Size = ((System.Drawing.Size)(resources.GetObject("dupAutoPort.Size")));
			this.dupAutoPort.TabIndex = ((int)(resources.GetObject("dupAutoPort.TabIndex")));
			this.dupAutoPort.Text = resources.GetString("dupAutoPort.Text");
			this.dupAutoPort.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("dupAutoPort.TextAlign")));
			this.dupAutoPort.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("dupAutoPort.UpDownAlign")));
			this.dupAutoPort.Visible = ((bool)(resources.GetObject("dupAutoPort.Visible")));
			this.dupAutoPort.Wrap = ((bool)(resources.GetObject("dupAutoPort.Wrap")));
			// 
			// ControlAreaSetting_DIG_GENE
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.dupAutoPort);
			this.Controls.Add(this.udMyPortNo);
			this.Controls.Add(this.udDestPortNo);
			this.Controls.Add(this.chAutoAlloc);
			this.Controls.Add(this.ipControl);
			this.Controls.Add(this.udCtrlArea);
			this.Controls.Add(this.lbNumber);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "ControlAreaSetting_DIG_GENE";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			((System.ComponentModel.ISupportInitialize)(this.udCtrlArea)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.udDestPortNo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.udMyPortNo)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		public uint DoDataExchange(bool bSave)
		{
			// Returns 0 when every field was exchanged, or 65535 at the first field that failed.
			if(!SetControlArea(bSave))
				return 65535;
			return 0;
		}

		private bool SetControlArea(bool bSave)
		{
			// Stops at the first failing field, so on save the later fields keep their old values
			// in Value.
			for(uint i = 0; i < (uint)DIG_GENE_CTRL_AREA_INDEX.DIG_GENE_CTRL_AREA_INDEX_CTRL_MAX_CNT; i++)
			{
				if(!DIG_GENE_DDX_Text(bSave,i))
					return false;
			}
			return true;
		}

		// スピンボタンで設定された情報は即時反映されないので，Leaveイベントで処理する．
		// 自動割り当ての場合にフォーカスが移りかねないので，ここでチェックの必要あり
		private bool AutoSetControlAreaAddress()
		{
			// Only the first row drives auto allocation; for other rows, or with the box clear,
			// nothing changes and the result is true.
			if(chAutoAlloc.Checked  && m_ulCtrlAreaNo == 0)
			{
				bool bCorrect = true;
				int length;
				ulong ulOverFlow = 0;

				length = udCtrlArea.Text.Length;
				// Address text must have 2 to 4 characters, the digit counts of the 20 to 9960
				// range.
				if(2 <= length && length <= 4)
				{
					for(ulong i = 1; i < m_Parent.ulCtrlAreaCnt; i++)
					{
						// Each later row i gets the first address plus 40*i; e.g. first 9900 with
						// three rows: row 1 is 9940, row 2 would be 9980, past 9960, so the loop
						// stops with that overflow.
						if(9960 < udCtrlArea.Value + 40 * i)
						{
							ulOverFlow = (ulong)(udCtrlArea.Value + 40 * i);
							bCorrect = false;
							break;
						}
					}
				}
				else
				{
					bCorrect = false;
				}

				if(bCorrect == true)	//アドレス割り当て、範囲エラーなし
				{
					decimal iInc;
					ulong ulSet = 0;

					m_bAutoClick = true;
					for(ulong i = 1; i < m_Parent.ulCtrlAreaCnt; i++)
					{
						iInc = udCtrlArea.Value + 40 * i;
						// Rows that already hold the right address are counted instead of
						// rewritten.
						if(m_Parent[(int)i].udCtrlArea.Value != iInc )	//アドレスが変わっていたら
							m_Parent[(int)i].udCtrlArea.Value = udCtrlArea.Value + 40 * i;
						else
							ulSet++;
					}
					// If no row needed a new value, m_bAutoClick is cleared again at once.
					if(m_Parent.ulCtrlAreaCnt - 1 <= ulSet)
						m_bAutoClick = false;
				}
				else	//エラー
				{
					this.DispWarningMsg(this.udCtrlArea, (uint)ulOverFlow);	//エラー表示
					// Clearing the box raises CheckedChanged, which runs this method again with
					// the box clear and restores the 9960 maximum.
					this.chAutoAlloc.Checked = false;	//自動割り当てチェック無効
					// The spin returns to the last stored address field.
					this.udCtrlArea.Value = decimal.Parse(this.Address); //制御エリア番号をもとに戻す
					return false;
				}
			}
			return true;
		}

		// エラーメッセージの表示
		private void DispWarningMsg(object sender, uint uiValue)
		{
			#region	**デバッグメッセージ/エラーメッセージ**
			uint	uiMin, uiMax;
			uiMin	= (uint)udCtrlArea.Minimum;
			// The range shown runs from the address spin's minimum to the fixed ceiling 9960.
			uiMax	= 9960;

//VER2 SPIN対応
			String strRange;
			strRange	= string.Format(m_Parent.PortControl.GetRangeFormat(), uiMin.ToString(), uiMax.ToString());

			System.Windows.Forms.MessageBox.Show(this.FindForm(),
				m_Parent.PortControl.m_rmString.GetString("MsgRange1")	+ "\n"
				+ string.Format(m_Parent.PortControl.m_rmString.GetString("MsgRange2"), strRange),
				m_Parent.PortControl.m_rmString.GetString("TitleRange"),
				System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
			#endregion
		}
		private bool DIG_GENE_DDX_Text(bool bSave, uint uiIndex)
		{
			// On save, checks the control's text and writes it into field uiIndex; on load, copies
			// the field into the control's Text. Returns false when the saved text was refused,
			// after the control was reset.
			Control obj = MyControl(uiIndex);
			if (bSave)
			{
				String	strValue;
				strValue	= "";

				if (obj is NumericUpDown)
				{
					NumericUpDown spin = obj as NumericUpDown;
					// A range or format error here has already been reported and the spin restored
					// to its stored field.
					if (EventLeaveSpin(obj) == false)	{return false;}

					//*-----* 変更箇所 *-----*
					//	CSV保存時に6桁とか5桁になるのを防ぐ。
					try
					{
						uint		uiMaxKeta,uiMinKeta;
						uint		uiCnt;

						//	最大値桁数取得
						uiMaxKeta	= (uint)spin.Maximum.ToString().Length;

						//	最小値桁数取得
						uiMinKeta	= (uint)spin.Minimum.ToString().Length;
						if (uiMinKeta > uiMaxKeta)
						{
							// Pad width is the digit count of the longer of Maximum and Minimum: 4
							// for the address (9960), 5 for both ports (65535).
							uiMaxKeta	= (uint)spin.Minimum.ToString().Length;
						}

						//	値の大きさチェック
						if(Decimal.Parse(obj.Text) <= spin.Maximum &&
							Decimal.Parse(obj.Text) >= spin.Minimum)
						{
							//	OK
						}
						else
						{
							//	範囲外
							switch(uiIndex)
							{
								case (uint)DIG_GENE_CTRL_AREA_INDEX.DIG_GENE_CTRL_AREA_INDEX_CTRL_ADD:
									// Default addresses space rows 40 apart from 20: row 0 gets
									// 20, row 2 gets 100.
									udCtrlArea.Value	= 20 + m_ulCtrlAreaNo * 40;
									break;

								case (uint)DIG_GENE_CTRL_AREA_INDEX.DIG_GENE_CTRL_AREA_INDEX_DST_IPADDRESS:
									ipControl.Text	= "0.0.0.0";
									break;

								case (uint)DIG_GENE_CTRL_AREA_INDEX.DIG_GENE_CTRL_AREA_INDEX_CTRL_DEST_PORT_NO:
									udDestPortNo.Value	= 1024;
									break;

								case (uint)DIG_GENE_CTRL_AREA_INDEX.DIG_GENE_CTRL_AREA_INDEX_CTRL_MY_PORT_NO:
									udMyPortNo.Value	= 1024;
									break;
							}
							// The reset value is not written to the record; this field keeps its
							// old value and the exchange stops here.
							return false;
						}
						
							//	'01	不足分を0で埋める
							for (uiCnt = (uint)spin.Value.ToString().Length; uiCnt < uiMaxKeta; uiCnt++)
							{
								// Leading zeros fill to the pad width; e.g. port 1024 is stored as
								// "01024", address 20 as "0020".
								strValue	+= "0";
							}

							//	'02	値をテキストボックスに値をセット
							strValue	+= spin.Value.ToString();
					}
					catch
					{
						//	形式エラー
						switch(uiIndex)
						{
							// A parse failure resets the control the same way as an out-of-range
							// value.
							case (uint)DIG_GENE_CTRL_AREA_INDEX.DIG_GENE_CTRL_AREA_INDEX_CTRL_ADD:
								udCtrlArea.Value	= 20 + m_ulCtrlAreaNo * 40;
								break;

							case (uint)DIG_GENE_CTRL_AREA_INDEX.DIG_GENE_CTRL_AREA_INDEX_DST_IPADDRESS:
								ipControl.Text	= "0.0.0.0";
								break;

							case (uint)DIG_GENE_CTRL_AREA_INDEX.DIG_GENE_CTRL_AREA_INDEX_CTRL_DEST_PORT_NO:
								udDestPortNo.Value	= 1024;
								break;

							case (uint)DIG_GENE_CTRL_AREA_INDEX.DIG_GENE_CTRL_AREA_INDEX_CTRL_MY_PORT_NO:
								udMyPortNo.Value	= 1024;
								break;
						}
						return false;
					}
				}
				else
				{
					//	文字列のため、そのままセット 
					strValue	= obj.Text;
				}

				SetValue((int)uiIndex, strValue);
			}
			else
			{
				// The load path copies the stored field as it is, leading zeros included.
				obj.Text = GetValue((int)uiIndex);
			}
			return true;
		}
		private void chAutoAlloc_CheckedChanged(object sender, System.EventArgs e)
		{
			if( m_ulCtrlAreaNo == 0)
			{
				// Runs before the maximum changes, so its own overflow check guards the current
				// value.
				AutoSetControlAreaAddress();
				m_bAutoClick = false;

				if(chAutoAlloc.Checked)
				{
					// Lowers the first address's limit so the last row stays within 9960: with
					// four rows the maximum is 10000-160 = 9840, and row 3 lands at 9840+120 =
					// 9960.
					udCtrlArea.Maximum	= 10000 - m_Parent.ulCtrlAreaCnt * 40;
				}
				else
				{
					udCtrlArea.Maximum	= 9960;
				}
			}
		}

		private bool udCtrlArea_Leave()
		{
			// Whether auto allocation is on is read from the first row, whichever row is leaving.
			if(m_Parent[0].chAutoAlloc.Checked )
			{
				if( m_ulCtrlAreaNo == 0)
				{
					// For the first row the result of auto allocation is returned, and the address
					// is not written back here.
					return AutoSetControlAreaAddress();
				}
				else if((GetValue(0) == null || udCtrlArea.Value != Decimal.Parse(GetValue(0))) && m_Parent[0].chAutoAlloc.Checked)
				{
					// A later row whose spin no longer matches its stored address turns auto
					// allocation off for all rows.
					m_Parent[0].chAutoAlloc.Checked = false;
				}
			}
			// Stores the address into the record; its result is not passed on, so this path always
			// returns true.
			DIG_GENE_DDX_Text(true, (uint)DIG_GENE_CTRL_AREA_INDEX.DIG_GENE_CTRL_AREA_INDEX_CTRL_ADD);
			return true;
		}

		/// <summary>
		/// Spinに移動(Enterキー、Tabキー)したときの処理を行います。
		/// </summary>
		public void LeaveSpin(object sender, System.EventArgs e)
		{
			if (this.Disposing)	return;
			// Hidden spins are not checked.
			if (!((Control)sender).Visible) return;
			if (sender is NumericUpDown)
			{
				CheckSpin(sender);
			}
		}

		/// <summary>
		/// Spinに移動(Enterキー、Tabキー)したときの処理を行います。
		/// </summary>
		public virtual bool CheckSpin(object sender)
		{
			//*** 変更箇所 ***
			if (this.CheckSpinInput(sender, true) == true && this.EventLeaveSpin(sender) == false ||			// SPIN入力用 
				 sender == this.MyControl((uint)DIG_GENE_CTRL_AREA_INDEX.DIG_GENE_CTRL_AREA_INDEX_CTRL_ADD) && this.udCtrlArea_Leave() == false)	// 独自
			{
				// Reached when the text passed CheckSpinInput but failed EventLeaveSpin, or when
				// the address spin's leave handling failed; || short-circuits, so udCtrlArea_Leave
				// only runs when the first test is false.
				for (uint i = 0; i < (uint)DIG_GENE_CTRL_AREA_INDEX.DIG_GENE_CTRL_AREA_INDEX_CTRL_MAX_CNT; i++)
				{
					NumericUpDown spin = sender as NumericUpDown;
					if (this.MyControl(i) == spin)
					{
						spin.Text = GetValue((int)i);
						break;
					}
				}
				// True reports that an error was handled; false that the value was accepted.
				return true;
			}
			return false;
		}

		/// <summary>
		/// Spinがフォーカスを失うときに呼び出された場合の独自の処理を記述してください。
		/// </summary>
		public virtual bool EventLeaveSpin(object sender)
		{
			//	エラーチェック
			NumericUpDown	spin = sender as NumericUpDown;
			// bRet true marks an error; the method returns its negation, true for a value inside
			// Minimum..Maximum.
			bool	bRet = false;

			try
			{
				if (spin.Hexadecimal)
				{
					// Hexadecimal spins parse the text base 16, e.g. "FF" is 255.
					uint ui	= System.Convert.ToUInt32(spin.Text, 16);
					if (ui > spin.Maximum ||
						ui < spin.Minimum)
					{
						bRet	= true;
					}
				}
				else
				{
					if (Decimal.Parse(spin.Text) > spin.Maximum ||
						Decimal.Parse(spin.Text) < spin.Minimum)
					{
						bRet = true;
					}
				}
			}
			catch
			{
				// Unparsable text counts as out of range.
				bRet = true;
			}

			//	エラーの場合表示数値セット
			if (bRet == true)
			{
				string	strMin, strMax;

				try
				{
					if (spin.Hexadecimal)
					{
						// Limits are shown in uppercase hex for hexadecimal spins, e.g. 255 as
						// "FF".
						strMin	= ((uint)spin.Minimum).ToString("X");
					}
					else
					{
						strMin	= spin.Minimum.ToString();
					}

					if (spin.Hexadecimal)
					{
						strMax	= ((uint)spin.Maximum).ToString("X");
					}
					else
					{
						strMax	= spin.Maximum.ToString();
					}

					// Any exception while reporting is swallowed, and the finally block still
					// restores the field.
					m_Parent.PortControl.ShowRangeError(strMin, strMax, spin.Hexadecimal);
					//VER2
					this.Focus();

				}
				catch
				{
				}
				finally
				{
					// E.g. "70000" in the destination port spin reports 1 to 65535, and the spin
					// returns to its stored field such as "01024", with Value 1024.
					for (uint i = 0; i < (uint)DIG_GENE_CTRL_AREA_INDEX.DIG_GENE_CTRL_AREA_INDEX_CTRL_MAX_CNT ; i++)
					{
						if (this.MyControl(i) == spin)
						{
							spin.Text	= GetValue((int)i);
							// The spin keeps the value it parsed from the rejected text, so the saved value goes back too.
							decimal	dSaved;
							if (Decimal.TryParse(GetValue((int)i), out dSaved))	spin.Value	= dSaved;
							break;
						}
					}
				}
			}

			if (bRet == false)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Spinにフォーカスがあるとき、高速化タグ入り数値がセットされる。
		/// このため、正規化数値入力になっているかチェックする。
		/// </summary>
		public virtual bool CheckSpinInput(object sender, bool bShowMsg)
		{
			//	Default実装済
			NumericUpDown	spin = sender as NumericUpDown;
			Control			cntrl= sender as Control;
			// Returns true when the text is usable; empty text, or decimal text that breaks the
			// rules below, returns false.
			bool	bRet = false;

			// 値が入っていない場合
			if (cntrl.Text.Length == 0)
			{
				bRet	= true;
			}
			else
			// double型判定
			if (cntrl.Text.IndexOf('.') != -1)
			{
				string strIncValue;
				int iDecimalIndex1;
				int iDecimalIndex2;

				// The decimal places allowed are those of Increment: with Increment 0.5, "12.5"
				// passes but "12.25" and "12." fail, and with Increment 1 any text containing '.'
				// fails.
				strIncValue	= spin.Increment.ToString();
				iDecimalIndex1	= strIncValue.IndexOf('.');
				iDecimalIndex2	= cntrl.Text.IndexOf('.');

				// 入力範囲外判定
				if (iDecimalIndex1 == -1 ||								// 入力文字列にdouble記号がない
					iDecimalIndex2 == cntrl.Text.Length - 1 ||			// 入力文字列に小数点以下がない
					strIncValue.Length - iDecimalIndex1 < cntrl.Text.Length - iDecimalIndex2)	// 改変値の小数点以下と比較
				{
					bRet	= true;
				}
			}
			if (bRet == true)
			{
				// Without bShowMsg the error is only returned; the spin keeps its text.
				if (bShowMsg == true)
				{
					try
					{
						//VER2
						m_Parent.PortControl.ShowInputError();
						this.Focus();
					}
					catch
					{
					}
					finally
					{
						for (uint i = 0; i < (uint)DIG_GENE_CTRL_AREA_INDEX.DIG_GENE_CTRL_AREA_INDEX_CTRL_MAX_CNT; i++)
						{
							if (this.MyControl(i) == spin)
							{
								spin.Text = GetValue((int)i);
								decimal	dSaved;
								if (Decimal.TryParse(GetValue((int)i), out dSaved))	spin.Value	= dSaved;
								break;
							}
						}
					}
				}
			}

			if (bRet == false)
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// Spinに移動(Enterキー、Tabキー)したときの処理を行います。
		/// </summary>
		public void EnterControl(object sender, System.EventArgs e)
		{
			//*** 変更箇所 ***
			if(this.Disposing)	return;	//	this->need at Dispose Method then, Disposed Flag that I control undefine.
			this.EventEnterControl(sender);
		}

		public virtual void EventEnterControl(object sender)
		{
			Control cntrl;
			try
			{
				cntrl = sender as Control;
			}
			catch
			{
				return;
			}
			if (sender is NumericUpDown)
			{
				try
				{
					NumericUpDown spin = sender as NumericUpDown;
					// Selects the whole text on entry, so typing replaces the value.
					spin.Select(0, cntrl.Text.Length);
				}
				catch
				{
				}
				finally
				{
					cntrl.Focus();
				}
			}
			if (sender is TextBox)
			{
				try
				{
					TextBox tbox = sender as TextBox;
					tbox.Select(0, cntrl.Text.Length);
				}
				catch
				{
				}
				finally
				{
					cntrl.Focus();
				}
			}
		}

		/// <summary>
		/// Spinでキーが押されたときの処理を記述してください。
		/// </summary>
		public void SpinKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			//*** 変更箇所 ***
			if (this.Disposing)	return;

			//Enterキーチェック
			if (e.KeyValue == (int)Keys.Enter)
			{
				// Enter checks the spin the same way as leaving it.
				this.CheckSpin(sender);
			}
		}

		public void SetMyPortAuto(bool bMyPortAuto)
		{
			if (bMyPortAuto)
			{
				dupAutoPort.Items.Clear();
				// Resource base name is this type's namespace plus ".String", looked up in the
				// running assembly.
				string strRes = string.Format("{0}.String",this.GetType().Namespace);
				ResourceManager resManager = new ResourceManager(strRes,Assembly.GetExecutingAssembly());
				dupAutoPort.Items.Add(resManager.GetString("MyPortAuto"));
				dupAutoPort.SelectedIndex = 0;
				// dupAutoPort sits at the own-port spin's place (see InitControl) and shows the
				// single auto item there.
				dupAutoPort.Visible = true;
			}
			else
			{
				dupAutoPort.Visible = false;
			}
		}

		private void InitControl()
		{
			// Label shows the one-based row number.
			lbNumber.Text = (m_ulCtrlAreaNo + 1).ToString();

			// TabStopの設定
			udCtrlArea.TabIndex = 1 + (int)(5 * m_ulCtrlAreaNo);
			// Each row takes a block of five tab indexes, row 0 using 1-5 and row 1 using 6-10, in
			// the order address, auto box, own port, IP, destination port.
			chAutoAlloc.TabIndex = 2 + (int)(5 * m_ulCtrlAreaNo);
			udMyPortNo.TabIndex = 3 + (int)(5 * m_ulCtrlAreaNo);
			ipControl.TabIndex = 4 + (int)(5 * m_ulCtrlAreaNo);
			udDestPortNo.TabIndex = 5 + (int)(5 * m_ulCtrlAreaNo);

			// Spinイベント設定用 
			udCtrlArea.Leave += new System.EventHandler(this.LeaveSpin);
			// Only the three spin boxes get these handlers; leaving or pressing Enter runs
			// CheckSpin, entering selects the text.
			udCtrlArea.Enter += new System.EventHandler(this.EnterControl);
			udCtrlArea.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SpinKeyDown);

			udDestPortNo.Leave += new System.EventHandler(this.LeaveSpin);
			udDestPortNo.Enter += new System.EventHandler(this.EnterControl);
			udDestPortNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SpinKeyDown);

			udMyPortNo.Leave += new System.EventHandler(this.LeaveSpin);
			udMyPortNo.Enter += new System.EventHandler(this.EnterControl);
			udMyPortNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SpinKeyDown);

			// The auto-port box takes the same bounds as the own-port spin and starts with no
			// items.
			dupAutoPort.Location = udMyPortNo.Location;
			dupAutoPort.Size = udMyPortNo.Size;
			dupAutoPort.Items.Clear();
		}

		//**追加 2002/10/01	サーチ修正
		public void UpdateControlArea()
		{
			// Re-applies the address leave handling: auto allocation for the first row, or for
			// other rows storing the address and possibly clearing auto allocation.
			udCtrlArea_Leave();
		}
	}
}

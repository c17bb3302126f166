/*
 * Edits a driver's LAN port settings in a WinForms panel derived from PortLANControl. It adds a
 * control-area count, a port auto-allocation checkbox with a text overlay, and a button that opens
 * a ControlAreaSetting dialog. DoDataExchange passes each setting between a control and an m_api
 * key of the form "[lan],name" through DDX_Check and DDX_Text, in a fixed order. When m_IsSummary
 * is set, the same pass appends text to m_strSummary. m_bUseEachMyPort is set during the exchange
 * and read later by the summary code and by AddSummary. m_ControlAreaSettingForm is non-null only
 * while the dialog is open, and error messages are then shown over it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;

using EditDriver;
using BradeVel.BaseClasses.EditDriver;

namespace BradeVel.Drivers.DIG_GENE
{
    /// <summary>
    /// LAN用編集コントロールクラスです。
    /// </summary>
	public class PortLANControl_DIG_GENE : PortLANControl
	{

		//---- コメスコン向け記載 -----------------------------------------------------
		//
		//	使用comsysキー
		//	                                          [] --> DataExchange対象
		//		< 名称 >                   			 ! --> Summary記載対象
		//      アドレス                            * --> IntegrityCheck対象
		//		timeout                             |
		//      [lan],txwait                        |
		//      [lan],CtrlAreaCnt                   |
		//      [lan],CtrlArea                      |
		//
		//------------------------------------------------------------------------------
		private const String DIG_GENE_COMSYS_KEY_CTRL_AREA         = "CtrlArea";
		/// <summary>
		/// Key for the area count: it is exchanged with udCtrlAreaCnt, parsed in SetControlArea to
		/// bound the per-area loop, and used as a title-table key in the constructor.
		/// </summary>
		private const String DIG_GENE_COMSYS_KEY_CTRL_AREA_CNT     = "CtrlAreaCnt";


	
		/// <summary>
		/// Opens the ControlAreaSetting dialog in bnDitail_Click.
		/// </summary>
		Button bnDitail;
		/// <summary>
		/// Limited to 1..8 by the designer code; EventSetDriverAPI sets the maximum to 8 again
		/// after the base handler runs.
		/// </summary>
		NumericUpDown udCtrlAreaCnt;
		System.Windows.Forms.Label lbCtrlAreaCnt;
        private System.Windows.Forms.Label lbMyPortNo;
        private NumericUpDown nudMyPort;
        private CheckBox chPortAutoAlloc;
        /// <summary>
        /// Placed over nudMyPort with the same size and a single item equal to the checkbox text,
        /// so while visible it shows that text in place of the port number.
        /// </summary>
        private System.Windows.Forms.DomainUpDown dupAutoPort;
        private IContainer components;

        //  複数の MyPortNo の使用の有無
        bool m_bUseEachMyPort;

        /// <summary>
        /// Non-null only between dialog creation and disposal in bnDitail_Click; ShowRangeError and
        /// ShowInputError test it to choose the message owner.
        /// </summary>
        ControlAreaSetting m_ControlAreaSettingForm;

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
		public PortLANControl_DIG_GENE()
			: base()
		{
            // Must run before UpdataControlLocation, which moves these controls and copies
            // chPortAutoAlloc.Text into dupAutoPort.
            InitializeComponent();
            // Also hides and rearranges controls inherited from the base, which it finds by name
            // through ControlGet.
            UpdataControlLocation();
            // タイトルテーブルにタイトルを追加
            m_TitleTbl[String.Format("[lan],{0}",
                    DIG_GENE_COMSYS_KEY_CTRL_AREA_CNT)] = lbCtrlAreaCnt.Text;

            m_bUseEachMyPort = false;

            m_ControlAreaSettingForm=null;
		}

        /// <summary>
        /// コントロール内で使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit dispose, not from a finalizer path.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナ生成のコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PortLANControl_DIG_GENE));
            this.udCtrlAreaCnt = new System.Windows.Forms.NumericUpDown();
            this.lbCtrlAreaCnt = new System.Windows.Forms.Label();
            this.bnDitail = new System.Windows.Forms.Button();
            this.chPortAutoAlloc = new System.Windows.Forms.CheckBox();
            this.nudMyPort = new System.Windows.Forms.NumericUpDown();
            this.lbMyPortNo = new System.Windows.Forms.Label();
            this.dupAutoPort = new System.Windows.Forms.DomainUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.udCtrlAreaCnt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMyPort)).BeginInit();
            this.SuspendLayout();
            // 
            // udCtrlAreaCnt
            // 
            this.udCtrlAreaCnt.AccessibleDescription = resources.GetString("udCtrlAreaCnt.AccessibleDescription");
            this.udCtrlAreaCnt.AccessibleName = resources.GetString("udCtrlAreaCnt.AccessibleName");
            this.udCtrlAreaCnt.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("udCtrlAreaCnt.Anchor")));
            this.udCtrlAreaCnt.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("udCtrlAreaCnt.Dock")));
            this.udCtrlAreaCnt.Enabled = ((bool)(resources.GetObject("udCtrlAreaCnt.Enabled")));
            this.udCtrlAreaCnt.Font = ((System.Drawing.Font)(resources.GetObject("udCtrlAreaCnt.Font")));
            this.udCtrlAreaCnt.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("udCtrlAreaCnt.ImeMode")));
            this.udCtrlAreaCnt.Location = ((System.Drawing.Point)(resources.GetObject("udCtrlAreaCnt.Location")));
            this.udCtrlAreaCnt.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.udCtrlAreaCnt.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.udCtrlAreaCnt.Name = "udCtrlAreaCnt";
            this.udCtrlAreaCnt.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("udCtrlAreaCnt.RightToLeft")));
            this.udCtrlAreaCnt.Size = ((System.Drawing.Size)(resources.GetObject("udCtrlAreaCnt.Size")));
            this.udCtrlAreaCnt.TabIndex = ((int)(resources.GetObject("udCtrlAreaCnt.TabIndex")));
            this.udCtrlAreaCnt.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("udCtrlAreaCnt.TextAlign")));
            this.udCtrlAreaCnt.ThousandsSeparator = ((bool)(resources.GetObject("udCtrlAreaCnt.ThousandsSeparator")));
            this.udCtrlAreaCnt.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("udCtrlAreaCnt.UpDownAlign")));
            this.udCtrlAreaCnt.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.udCtrlAreaCnt.Visible = ((bool)(resources.GetObject("udCtrlAreaCnt.Visible")));
            // 
            // lbCtrlAreaCnt
            // 
            this.lbCtrlAreaCnt.AccessibleDescription = resources.GetString("lbCtrlAreaCnt.AccessibleDescription");
            this.lbCtrlAreaCnt.AccessibleName = resources.GetString("lbCtrlAreaCnt.AccessibleName");
            this.lbCtrlAreaCnt.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbCtrlAreaCnt.Anchor")));
            this.lbCtrlAreaCnt.AutoSize = ((bool)(resources.GetObject("lbCtrlAreaCnt.AutoSize")));
            this.lbCtrlAreaCnt.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbCtrlAreaCnt.Dock")));
            this.lbCtrlAreaCnt.Enabled = ((bool)(resources.GetObject("lbCtrlAreaCnt.Enabled")));
            this.lbCtrlAreaCnt.Font = ((System.Drawing.Font)(resources.GetObject("lbCtrlAreaCnt.Font")));
            this.lbCtrlAreaCnt.Image = ((System.Drawing.Image)(resources.GetObject("lbCtrlAreaCnt.Image")));
            this.lbCtrlAreaCnt.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbCtrlAreaCnt.ImageAlign")));
            this.lbCtrlAreaCnt.ImageIndex = ((int)(resources.GetObject("lbCtrlAreaCnt.ImageIndex")));
            this.lbCtrlAreaCnt.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbCtrlAreaCnt.ImeMode")));
            this.lbCtrlAreaCnt.Location = ((System.Drawing.Point)(resources.GetObject("lbCtrlAreaCnt.Location")));
            this.lbCtrlAreaCnt.Name = "lbCtrlAreaCnt";
            this.lbCtrlAreaCnt.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbCtrlAreaCnt.RightToLeft")));
            this.lbCtrlAreaCnt.Size = ((System.Drawing.Size)(resources.GetObject("lbCtrlAreaCnt.Size")));
            this.lbCtrlAreaCnt.TabIndex = ((int)(resources.GetObject("lbCtrlAreaCnt.TabIndex")));
            this.lbCtrlAreaCnt.Text = resources.GetString("lbCtrlAreaCnt.Text");
            this.lbCtrlAreaCnt.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbCtrlAreaCnt.TextAlign")));
            this.lbCtrlAreaCnt.Visible = ((bool)(resources.GetObject("lbCtrlAreaCnt.Visible")));
            // 
            // bnDitail
            // 
            this.bnDitail.AccessibleDescription = resources.GetString("bnDitail.AccessibleDescription");
            this.bnDitail.AccessibleName = resources.GetString("bnDitail.AccessibleName");
            this.bnDitail.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("bnDitail.Anchor")));
            this.bnDitail.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bnDitail.BackgroundImage")));
            this.bnDitail.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("bnDitail.Dock")));
            this.bnDitail.Enabled = ((bool)(resources.GetObject("bnDitail.Enabled")));
            this.bnDitail.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("bnDitail.FlatStyle")));
            this.bnDitail.Font = ((System.Drawing.Font)(resources.GetObject("bnDitail.Font")));
            this.bnDitail.Image = ((System.Drawing.Image)(resources.GetObject("bnDitail.Image")));
            this.bnDitail.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("bnDitail.ImageAlign")));
            this.bnDitail.ImageIndex = ((int)(resources.GetObject("bnDitail.ImageIndex")));
            this.bnDitail.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("bnDitail.ImeMode")));
            this.bnDitail.Location = ((System.Drawing.Point)(resources.GetObject("bnDitail.Location")));
            this.bnDitail.Name = "bnDitail";
            this.bnDitail.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("bnDitail.RightToLeft")));
            this.bnDitail.Size = ((System.Drawing.Size)(resources.GetObject("bnDitail.Size")));
            this.bnDitail.TabIndex = ((int)(resources.GetObject("bnDitail.TabIndex")));
            this.bnDitail.Text = resources.GetString("bnDitail.Text");
            this.bnDitail.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("bnDitail.TextAlign")));
            this.bnDitail.Visible = ((bool)(resources.GetObject("bnDitail.Visible")));
            this.bnDitail.Click += new System.EventHandler(this.bnDitail_Click);
            // 
            // chPortAutoAlloc
            // 
            this.chPortAutoAlloc.AccessibleDescription = resources.GetString("chPortAutoAlloc.AccessibleDescription");
            this.chPortAutoAlloc.AccessibleName = resources.GetString("chPortAutoAlloc.AccessibleName");
            this.chPortAutoAlloc.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chPortAutoAlloc.Anchor")));
            this.chPortAutoAlloc.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chPortAutoAlloc.Appearance")));
            this.chPortAutoAlloc.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chPortAutoAlloc.BackgroundImage")));
            this.chPortAutoAlloc.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chPortAutoAlloc.CheckAlign")));
            this.chPortAutoAlloc.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chPortAutoAlloc.Dock")));
            this.chPortAutoAlloc.Enabled = ((bool)(resources.GetObject("chPortAutoAlloc.Enabled")));
            this.chPortAutoAlloc.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chPortAutoAlloc.FlatStyle")));
            this.chPortAutoAlloc.Font = ((System.Drawing.Font)(resources.GetObject("chPortAutoAlloc.Font")));
            this.chPortAutoAlloc.Image = ((System.Drawing.Image)(resources.GetObject("chPortAutoAlloc.Image")));
            this.chPortAutoAlloc.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chPortAutoAlloc.ImageAlign")));
            this.chPortAutoAlloc.ImageIndex = ((int)(resources.GetObject("chPortAutoAlloc.ImageIndex")));
            this.chPortAutoAlloc.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chPortAutoAlloc.ImeMode")));
            this.chPortAutoAlloc.Location = ((System.Drawing.Point)(resources.GetObject("chPortAutoAlloc.Location")));
            this.chPortAutoAlloc.Name = "chPortAutoAlloc";
            this.chPortAutoAlloc.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chPortAutoAlloc.RightToLeft")));
            this.chPortAutoAlloc.Size = ((System.Drawing.Size)(resources.GetObject("chPortAutoAlloc.Size")));
            this.chPortAutoAlloc.TabIndex = ((int)(resources.GetObject("chPortAutoAlloc.TabIndex")));
            this.chPortAutoAlloc.Text = resources.GetString("chPortAutoAlloc.Text");
            this.chPortAutoAlloc.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chPortAutoAlloc.TextAlign")));
            this.chPortAutoAlloc.Visible = ((bool)(resources.GetObject("chPortAutoAlloc.Visible")));
            this.chPortAutoAlloc.CheckedChanged += new System.EventHandler(this.chPortAutoAlloc_CheckedChanged);
            // 
            // nudMyPort
            // 
            this.nudMyPort.AccessibleDescription = resources.GetString("nudMyPort.AccessibleDescription");
            this.nudMyPort.AccessibleName = resources.GetString("nudMyPort.AccessibleName");
            this.nudMyPort.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("nudMyPort.Anchor")));
            this.nudMyPort.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("nudMyPort.Dock")));
            this.nudMyPort.Enabled = ((bool)(resources.GetObject("nudMyPort.Enabled")));
            this.nudMyPort.Font = ((System.Drawing.Font)(resources.GetObject("nudMyPort.Font")));
            this.nudMyPort.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("nudMyPort.ImeMode")));
            this.nudMyPort.Location = ((System.Drawing.Point)(resources.GetObject("nudMyPort.Location")));
            this.nudMyPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudMyPort.Minimum = new decimal(new int[] {
            1024,
            0,
            0,
            0});
            this.nudMyPort.Name = "nudMyPort";
            this.nudMyPort.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("nudMyPort.RightToLeft")));
            this.nudMyPort.Size = ((System.Drawing.Size)(resources.GetObject("nudMyPort.Size")));
            this.nudMyPort.TabIndex = ((int)(resources.GetObject("nudMyPort.TabIndex")));
            this.nudMyPort.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("nudMyPort.TextAlign")));
            this.nudMyPort.ThousandsSeparator = ((bool)(resources.GetObject("nudMyPort.ThousandsSeparator")));
            this.nudMyPort.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("nudMyPort.UpDownAlign")));
            this.nudMyPort.Value = new decimal(new int[] {
            1024,
            0,
            0,
            0});
            this.nudMyPort.Visible = ((bool)(resources.GetObject("nudMyPort.Visible")));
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
            // PortLANControl_DIG_GENE
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.dupAutoPort);
            this.Controls.Add(this.bnDitail);
            this.Controls.Add(this.udCtrlAreaCnt);
            this.Controls.Add(this.lbCtrlAreaCnt);
            this.Controls.Add(this.chPortAutoAlloc);
            this.Controls.Add(this.nudMyPort);
            this.Controls.Add(this.lbMyPortNo);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "PortLANControl_DIG_GENE";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.Controls.SetChildIndex(this.lbMyPortNo, 0);
            this.Controls.SetChildIndex(this.nudMyPort, 0);
            this.Controls.SetChildIndex(this.chPortAutoAlloc, 0);
            this.Controls.SetChildIndex(this.lbCtrlAreaCnt, 0);
            this.Controls.SetChildIndex(this.udCtrlAreaCnt, 0);
            this.Controls.SetChildIndex(this.bnDitail, 0);
            this.Controls.SetChildIndex(this.dupAutoPort, 0);
            ((System.ComponentModel.ISupportInitialize)(this.udCtrlAreaCnt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMyPort)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

		//-----------------------------------------------------------
        /// <summary>
        /// API設定時のイベントです。
        /// </summary>
		//-----------------------------------------------------------
		public override void EventSetDriverAPI()
		{
            // The base runs first, so the count maximum set here is the final value.
            base.EventSetDriverAPI();
            this.udCtrlAreaCnt.Maximum = 8;
		}
		//-------------------------------------------
        // TCPかどうか
        //
        // return
        //   true : TCP
        //   false: UDP
        //-------------------------------------------
        private bool IsTcp_DIG_GENE() 
        {
            // Returns true only when the "[lan],lantype" value prints as "2". Any exception, for
            // example from a missing value, is swallowed, and the link is then treated as UDP.
            try
            {
                //  TCP
                return (m_api[string.Format("[lan],{0}",
                        "lantype")].ToString() == 
                        "2");

            }
            catch 
            {
            }
            return false;
        }

		//-----------------------------------------------------------
        /// <summary>
        /// データ交換します。
        /// </summary>
        /// <param name="bSave">true,データ取得 / false,データ設定</param>
        /// <returns>0:正常終了 / 0以外:異常終了</returns> 
		//-----------------------------------------------------------
		public override uint DoDataExchange(bool bSave)
		{
			// Port-auto runs before MyPortNo so that for UDP the checkbox is cleared before it is
			// exchanged; SetUseEachMyPort must run before MyPortNo and SetControlArea because the
			// myport summary line and the area summary read m_bUseEachMyPort.
			this.CheckPortAuto(bSave); // PortAutoチェックBOX設定
            // Reads m_api only and ignores bSave, so it runs in both directions and on every
            // summary pass.
            this.SetUseEachMyPort();    // MyPortNo使用
			this.SetMyPortNo(bSave); // MyPortNo設定
			this.SetTimeoutValue(bSave); // タイムアウト設定
			this.SetTxWaitValue(bSave); // TX WAIT設定
            this.SetControlAreaCnt(bSave); // 制御エリア数
            this.SetControlArea();
			// Always returns 0; the steps above report no failure through the return value.
			return 0;
		}

        /// <summary>
        /// PorutAutoチェックBOX設定します。
        /// </summary>
        /// <param name="bSave">true,データ取得 / false,データ設定</param>
        private void CheckPortAuto(bool bSave)
        {
            // Found by name through ControlGet rather than through the field.
            CheckBox chPortAutoAlloc = (CheckBox)ControlGet("chPortAutoAlloc");   // PortNo自動取得

            // For UDP the box is unchecked before the exchange, so the portauto value that is
            // exchanged is unchecked. Unchecking also raises CheckedChanged, which hides
            // dupAutoPort.
            if (IsTcp_DIG_GENE() == false)
            {
                chPortAutoAlloc.Checked = false;
            }

            DDX_Check(bSave, chPortAutoAlloc, String.Format("[lan],{0}",
                    "portauto"));
        }

        /// <summary>
        /// MyPortNo設定します。
        /// </summary>
        /// <param name="bSave">true,データ取得 / false,データ設定</param>
        private void SetMyPortNo(bool bSave)
        {
            // For UDP the overlay is hidden so the numeric port stays visible; for TCP its
            // visibility follows the checkbox handler.
            if ( !IsTcp_DIG_GENE() )
            {
                this.dupAutoPort.Hide();
            }

            // The designer-created nudMyPort, which replaces the base's hidden udMyPort.
            NumericUpDown udMyPort = (NumericUpDown)ControlGet("nudMyPort");              // 自局No
            
            DDX_Text(bSave, udMyPort, String.Format("[lan],{0}",
                "myport"));
        }

        /// <summary>
        /// タイムアウト設定します。
        /// </summary>
        /// <param name="bSave">true,データ取得 / false,データ設定</param>
        private void SetTimeoutValue( bool bSave ) 
        {
            // Base control found by name; UpdateTabIndex gives it tab position 2.
            NumericUpDown udTimeout = (NumericUpDown)ControlGet("udTimeout");  // 応答タイムアウト

            DDX_Text(bSave, udTimeout, String.Format("[lan],{0}",
                "timeout"));

        }

        /// <summary>
        /// TX WAIT設定します。
        /// </summary>
        /// <param name="bSave">true,データ取得 / false,データ設定</param>
        private void SetTxWaitValue( bool bSave ) 
        {
            // Base control that UpdataControlLocation moved into the retry slot.
            NumericUpDown udTxWait = (NumericUpDown)ControlGet("udTxWait");  // 送信待ち

            DDX_Text(bSave, udTxWait, String.Format("[lan],{0}", 
                "txwait"));
        }

        /// <summary>
        /// Runs before SetControlArea, which reads the same key back from m_api to get the area
        /// count.
        /// </summary>
        private void SetControlAreaCnt(bool bSave)
        {
            this.DDX_Text(bSave, this.udCtrlAreaCnt,
                            String.Format("[lan],{0}", DIG_GENE_COMSYS_KEY_CTRL_AREA_CNT));
        }

        /// <summary>
        /// A null or "0" value gives false; any other string, including an empty one, gives true.
        /// The (string) cast throws if m_api holds a non-string.
        /// </summary>
        private void SetUseEachMyPort() 
        {
            // MyPortNo使用の有無
            string strUseEachMyPortNo = (string)m_api[String.Format("[lan],{0}",
                    "UseEachMyPortNo")];


            if (strUseEachMyPortNo == "0" || strUseEachMyPortNo == null)
            {
                m_bUseEachMyPort = false;
            }
            else
            {
                m_bUseEachMyPort = true;
            }

            // サマリ文字列作成
            if (m_IsSummary)
            {
                // Labels come from the "<namespace>.String" resource set in the executing
                // assembly.
                string strResFile = String.Format("{0}.String", this.GetType().Namespace);
                ResourceManager rm = new ResourceManager(strResFile, Assembly.GetExecutingAssembly());

                m_strSummary += String.Format(",{0}={1}",
                        rm.GetString("UseEachMyPort"), (m_bUseEachMyPort ? rm.GetString("Yes") : rm.GetString("No")));
            }
        }

        /// <summary>
        /// Appends one summary block per control area; it does nothing unless a summary is being
        /// built.
        /// </summary>
        private void SetControlArea()
        {
            // サマリ文字列作成
            if (!m_IsSummary)
            {
                return;
            }

            // Convert.ToUInt16 turns a null value into 0, so the loop is skipped. A non-numeric
            // value throws FormatException.
            string strOneLANCtrlArea=(string)m_api[string.Format("[lan],{0}",DIG_GENE_COMSYS_KEY_CTRL_AREA_CNT)];

            ushort nLANCtrlArea=Convert.ToUInt16(strOneLANCtrlArea);
            for (ushort i = 0; i < nLANCtrlArea; i++)
            {                
                // 制御エリアキー
                string strKey = String.Format("[lan],{0}", DIG_GENE_COMSYS_KEY_CTRL_AREA);
                // The first area uses the bare key and later areas add a 1-based suffix: i=0 gives
                // "[lan],CtrlArea" and i=1 gives "[lan],CtrlArea2".
                if (i != 0)
                {
                    // 1以外は番号付ける
                    strKey += (i + 1).ToString();
                }

                // 制御エリア情報取得
                string strProValue;
                strProValue = (string)m_api[strKey];
                string strCtrolAreaAddress;
                string strDestIPAddress;
                string strDestPortNo;
                

                string strMyPortNo;
                // These defaults are summarized when the key is missing or its value is empty.
                strCtrolAreaAddress = "20";
                strDestIPAddress = "000.000.000.000";
                strDestPortNo = "1024";
                strMyPortNo = "1024";

                // A missing area is still listed, with the defaults.
                if(strProValue!=null)
                {
                    GetSummayStringCtrlArea(strProValue,
                        ref strCtrolAreaAddress,
                        ref strMyPortNo,
                        ref strDestIPAddress,
                        ref strDestPortNo);
                }

                // サマリ文字列作成
                SetControlInfoToSummary(i,
                                        strCtrolAreaAddress,
                                        strMyPortNo,
                                        strDestIPAddress,
                                        strDestPortNo);
            }

        }

        /// <summary>
        /// Takes a 0-based index and prints it 1-based: index 0 starts with
        /// ",&lt;ControlArea&gt;1=" followed by the address, the optional own port, the destination
        /// IP and the destination port.
        /// </summary>
        private void SetControlInfoToSummary(ushort usIndex,
                                     string strCtrolAreaAddress,
                                     string strMyPortNo,
                                     string strDestIPAddress,
                                     string strDestPortNo)
        {
            string strResFile = String.Format("{0}.String", this.GetType().Namespace);
            ResourceManager rm = new ResourceManager(strResFile, Assembly.GetExecutingAssembly());

            m_strSummary += String.Format(",{0}{1}=", rm.GetString("ControlArea"), (usIndex + 1));
            m_strSummary += String.Format(",{0}={1}", rm.GetString("ControlAreaAddress"), strCtrolAreaAddress);
            // The per-area own port is listed only when m_bUseEachMyPort is set; AddSummary drops
            // the single myport line in that case.
            if (strMyPortNo != null && m_bUseEachMyPort)
            {
                m_strSummary += String.Format(",{0}={1}", rm.GetString("MyPortNo"), strMyPortNo);
            }
            m_strSummary += String.Format(",{0}={1}", rm.GetString("DestIPAddress"), strDestIPAddress);
            m_strSummary += String.Format(",{0}={1}", rm.GetString("DestPortNo"), strDestPortNo);
        }

        private bool GetSummayStringCtrlArea(string strCtrlAreaPropertyValue,
                                     ref string strCtrolAreaAddress,
                                     ref string strMyPortNo,
                                     ref string strDestIPAddress,
                                     ref string strDestPortNo)
        {
            // An empty value returns false and leaves every ref argument unchanged.
            if (strCtrlAreaPropertyValue.Length == 0)
            {
                return false;
            }

            // 3B/0010(16),IPアドレス,1024,1024(port)
            CsvRecord       objCsv = new CsvRecord(strCtrlAreaPropertyValue);
            strCtrolAreaAddress = objCsv[0];
            strDestIPAddress = objCsv[1];
            strDestPortNo = objCsv[2];
            if (objCsv.Cols.Length == 4)
            {
                strMyPortNo = objCsv[3];
            }

            return true;
        }

		/// <summary>
		/// Runs an exchange with bSave true before the dialog is built from m_api. The count comes
		/// from udCtrlAreaCnt.Text, and UInt32.Parse throws on non-numeric text.
		/// </summary>
		private void bnDitail_Click(object sender, System.EventArgs e)
		{
            DoDataExchange(true);
            m_ControlAreaSettingForm = new ControlAreaSetting(this, m_api, UInt32.Parse(udCtrlAreaCnt.Text), m_strGroup,chPortAutoAlloc.Checked);
            // The field stays set during the modal call so that error messages raised meanwhile
            // are owned by the dialog. It is disposed and cleared afterwards.
            m_ControlAreaSettingForm.ShowDialog();
            m_ControlAreaSettingForm.Dispose();
            m_ControlAreaSettingForm=null;
		}

        /// <summary>
        /// 画面切り替え(TCP/UDP)
        /// </summary>
        /// <param name="bTcp">true,TCP / false,UDP</param>
        public override void ChangeModeDisp(bool bTcp)
        {
            // The checkbox is visible only in TCP mode; the overlay is not changed here.
            base.ChangeModeDisp(bTcp);
            this.chPortAutoAlloc.Visible = bTcp;
        }

        private void chPortAutoAlloc_CheckedChanged(object sender, EventArgs e)
        {
            // The overlay tracks the checkbox, covering the port number while auto allocation is
            // on.
            this.dupAutoPort.Visible = this.chPortAutoAlloc.Checked;
        }
        // ｻﾏﾘｰ桁数確認用
        public string GetMyPort()
        {
            // Returns the decimal value as text, for example "1024".
            return nudMyPort.Value.ToString();
        }
        //----------------------------------------------
        private void UpdataControlLocation()
        {
            // Own-port and retry fields of the base are hidden: nudMyPort stands in for udMyPort,
            // and the retry slot is reused.
            ControlShow("udMyPort", false);
            ControlShow("label10", false);
            ControlShow("udRetry", false);

            Label lbRetry = (Label)ControlGet("label10");
            NumericUpDown udRetry = (NumericUpDown)ControlGet("udRetry");

            // Captured before any move, because tx wait takes over these positions.
            Point ptRetryLabel = new Point(lbRetry.Location.X, lbRetry.Location.Y);
            
            Point ptRetry = new Point(udRetry.Location.X, udRetry.Location.Y);

            Label lbTxWait = (Label)ControlGet("label7");
            NumericUpDown nudTxWait = (NumericUpDown)ControlGet("udTxWait");
            Label lbTxWaitUnit = (Label)ControlGet("label4");
            Point ptTxWaitLabel = new Point(lbTxWait.Location.X, lbTxWait.Location.Y);
            Point ptTxWait = new Point(nudTxWait.Location.X, nudTxWait.Location.Y);
            // The unit label keeps its own X but takes the retry label's Y, so it lines up with
            // the moved tx-wait row.
            Point ptTxWaitUnit = new Point(lbTxWaitUnit.Location.X, lbRetry.Location.Y);
            lbTxWait.Location = ptRetryLabel;
            
            nudTxWait.Location = ptRetry;
            
            lbTxWaitUnit.Location = ptTxWaitUnit;
            
            // The count row takes the tx-wait row's old place, read before the move.
            lbCtrlAreaCnt.Location = ptTxWaitLabel;
            udCtrlAreaCnt.Location = ptTxWait;
            
            Button bnDefault = (Button)ControlGet("bnDefault");
            // Pins the button to the bottom-right corner: a 400x300 panel and a 75x23 button give
            // (325,277).
            Point ptDefault = new Point(this.Size.Width - bnDefault.Size.Width,
                                        this.Size.Height - bnDefault.Size.Height);

            bnDefault.Location = ptDefault;
            // The overlay is the same size as nudMyPort and at the same place, so it covers the
            // number completely.
            this.dupAutoPort.Location = this.nudMyPort.Location;
            this.dupAutoPort.Size = this.nudMyPort.Size;
            this.dupAutoPort.Items.Clear();
            this.dupAutoPort.Items.Add(this.chPortAutoAlloc.Text);
            // With only one item, index 0 always shows the checkbox text.
            dupAutoPort.SelectedIndex = 0;
            UpdateTabIndex();
        }

        /// <summary>
        /// Sets the tab order nudMyPort 0, checkbox 1, timeout 2, tx wait 3, count 4, detail button
        /// 5; the hidden udMyPort and udRetry are taken out of the tab order.
        /// </summary>
        private void UpdateTabIndex()
        {
            this.nudMyPort.TabIndex = 0;
            this.chPortAutoAlloc.TabIndex = this.nudMyPort.TabIndex + 1;
            NumericUpDown udMyPort = (NumericUpDown)ControlGet("udMyPort");
            udMyPort.TabStop = false;
            NumericUpDown udRetry = (NumericUpDown)ControlGet("udRetry");
            udRetry.TabStop = false;
            NumericUpDown udTimeout = (NumericUpDown)ControlGet("udTimeout");
            udTimeout.TabIndex = this.chPortAutoAlloc.TabIndex + 1;
            NumericUpDown udTxWait = (NumericUpDown)ControlGet("udTxWait");
            udTxWait.TabIndex = udTimeout.TabIndex + 1;
            this.udCtrlAreaCnt.TabIndex = udTxWait.TabIndex + 1;
            this.bnDitail.TabIndex = this.udCtrlAreaCnt.TabIndex + 1;
        }

        public override void AddSummary(string strTitle, string strValue)
        {
            // With per-area ports, the single myport line is dropped because each area block lists
            // its own port.
            if (m_bUseEachMyPort && strTitle == String.Format("[lan],{0}", "myport"))
            {
                return;
            }
            // Drops any line titled with the checkbox text.
            if (strTitle == chPortAutoAlloc.Text)
                return;
            // While auto allocation is checked, the myport value is shown as the checkbox text
            // instead of the number.
            if (this.chPortAutoAlloc.Checked && strTitle == String.Format("[lan],{0}", "myport"))
            {
                strValue = this.chPortAutoAlloc.Text;
            }
           base.AddSummary(strTitle, strValue);
        }

        public override void ShowRangeError(string strRange)
        {
            //  制御エリア設定ダイアログが表示されている場合
            if (m_ControlAreaSettingForm != null)
            {
               
                // While the dialog is open, the message is owned by it so that it appears in front
                // of the dialog.
                MessageBox.Show(m_ControlAreaSettingForm,
                            m_rmString.GetString("MsgRange1") + "\n" +
                            string.Format(m_rmString.GetString("MsgRange2"), strRange),
                            m_rmString.GetString("TitleRange"),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Exclamation);
            }
            else
            {
                base.ShowRangeError(strRange);
            }
        }

        public override void ShowInputError()
        {
            //  制御エリア設定ダイアログが表示されている場合
            if (m_ControlAreaSettingForm != null)
            {
               
                // Same dialog-owner rule as ShowRangeError, for the input error message.
                MessageBox.Show(m_ControlAreaSettingForm,
                            m_rmString.GetString("MsgInput"),
                            m_rmString.GetString("TitleInput"),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Exclamation);
            }
            else
            {
                base.ShowInputError();
            }
        }
	}
}

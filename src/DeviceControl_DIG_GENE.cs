/*
 * Device-address editor for the driver. ControlInitialize fills a one-entry device table for the
 * system, bit and word groups. DoDataExchange moves an address between the text box and the
 * "dev,address" setting. Addresses are normalized by converting the string to a device item and
 * back through the driver API. The method returns 0 on success and uint.MaxValue on any failure.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using BradeVel.BaseClasses.EditDriver;
namespace BradeVel.Drivers.DIG_GENE
{
	/// <summary>
	/// DeviceControl_DIG_GENE の概要の説明です。
	/// </summary>
	public class DeviceControl_DIG_GENE : BradeVel.BaseClasses.EditDriver.DeviceControl
	{
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components; 

		public DeviceControl_DIG_GENE() : base()
		{
			/// この呼び出しは、Windows.Forms フォーム デザイナで必要です。
			InitializeComponent();
			m_Tbl = new Hashtable();
		}
		/// <summary>
		/// 使用されているリソースに後処理を実行します。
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

		#region コンポーネント デザイナで生成されたコード 

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}

		#endregion

		#region DeviceControl_DIG_GENE メンバ 

		public override void ControlInitialize(string strGroup, ushort usModel, string strAddress)
		{
			// The combo is disabled for every group. For groups other than the three listed the
			// table stays empty, so DoDataExchange fails at once.
			ComboBox combo = (ComboBox)this.ControlGet("ComboDeviceType");
			switch (strGroup)
			{
				case "guidsystemdevice":
				case "guibitdevice":
				case "guiworddevice":
					combo.Items.Add("...");
					m_Tbl[0] = "...";
					break;
			}
			combo.Enabled = false;
		}

		public override uint DoDataExchange(bool bSave)
		{
			TextBox			editAddress = (TextBox)ControlGet("EditAddress");
			ComboBox		ComboDeviceType = (ComboBox)ControlGet("ComboDeviceType");
			if (m_Tbl.Count == 0)
				return uint.MaxValue;
			byte[]			item = null;
			try
			{
				object modelobj = this.m_api["dev,model"];
				ushort usModel = Convert.ToUInt16(modelobj);
				if (bSave)
				{
					if (ComboDeviceType.SelectedIndex == -1 || editAddress.Text.Length <= 0)
						return uint.MaxValue;
					String address = editAddress.Text;
					bool bBit = false;
					if (Group == "guibitdevice")
						bBit = true;
					// Saving needs an address of at most 32 characters that survives the round
					// trip, and the text that is stored is the normalized form from
					// DeviceItemToString.
					if (address.Length <= 32 && m_api.StringToDeviceItem(usModel, address, ref item, bBit) == 0u && m_api.DeviceItemToString(usModel, item, ref address, bBit) == 0u)
					{ // 文字列 -> アドレスOK
						m_api["dev,address"] = address;
						return 0u;
					}
					// On failure the text is selected and focused, and the method falls through to
					// return uint.MaxValue.
					editAddress.SelectAll();
					editAddress.Focus();
				}
				else
				{
					String address = (string)m_api["dev,address"];
					bool bBit = false;
					if (Group == "guibitdevice")
						bBit = true;
					if (m_api.StringToDeviceItem(usModel, address, ref item, bBit) == 0u)
					{
						m_api.DeviceItemToString(usModel, item, ref address, bBit);
						// Bytes 2 and 3 of the item form the device code, low byte first, so 0x01
						// and 0x00 give code 1.
						ushort code = item[2];
						code |= (ushort)(item[3] << 8);
						String device = (string)m_Tbl[(int)code];
						if (device != null && device != "")
						{
							ComboDeviceType.Text = device;
							editAddress.Text = address;
							return 0u;
						}
					}
					// An address that cannot be parsed or has an unknown code is replaced by the
					// model's default, kind 1 for the bit group and 2 otherwise. That default is
					// stored and then loaded again by the recursive call.
					switch (Group)
					{
						case "guibitdevice":
							m_api.GetDefaultAddress(usModel, 1, ref item);
							break;
						case "guiworddevice":
							m_api.GetDefaultAddress(usModel, 2, ref item);
							break;
						default:
							m_api.GetDefaultAddress(usModel, 2, ref item);
							break;
					}
					m_api.DeviceItemToString(usModel, item, ref address, bBit);
					m_api["dev,address"] = address;
					return DoDataExchange(bSave);
				}
			}
			catch
			{
				return uint.MaxValue;
			}
			return uint.MaxValue;
		}
		#endregion
	}
}

/*
 * Holds one record's fields as properties over private backing fields, with no logic. Being
 * serializable, its instances can be serialized whole.
 */
using System;

namespace TalteLix.Model
{
	/// <summary>
	/// SellInfo:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class SellInfo
	{
		public SellInfo()
		{}
		#region Model
		private int _s_id;
		private string _p_businessid;
		/// <summary>
		/// Nullable fields can hold a missing column value. The non-nullable S_ID, P_ID and S_Price
		/// are 0 when unset.
		/// </summary>
		private int? _s_count;
		private string _s_cliectid;
		/// <summary>
		/// A float stores only single precision, so a price such as 0.1 is kept approximately.
		/// </summary>
		private float _s_price;
		private string _s_cliectname;
		private int? _s_type;
		private int? _s_state;
		private int? _s_serverid;
		private DateTime? _s_time;
		private int? _s_day;
		private int? _a_admin_id;
		private int _p_id;
		public int P_ID
		{
			set{ _p_id = value;}
			get{return _p_id;}
		}
		public int S_ID
		{
			set{ _s_id = value;}
			get{return _s_id;}
		}
		public string P_BusinessID
		{
			set{ _p_businessid = value;}
			get{return _p_businessid;}
		}
		public int? S_Count
		{
			set{ _s_count = value;}
			get{return _s_count;}
		}
		public string S_CliectID
		{
			set{ _s_cliectid = value;}
			get{return _s_cliectid;}
		}
		public float S_Price
		{
			set{ _s_price = value;}
			get{return _s_price;}
		}
		public string S_CliectName
		{
			set{ _s_cliectname = value;}
			get{return _s_cliectname;}
		}
		public int? S_Type
		{
			set{ _s_type = value;}
			get{return _s_type;}
		}
		public int? S_State
		{
			set{ _s_state = value;}
			get{return _s_state;}
		}
		public int? S_ServerID
		{
			set{ _s_serverid = value;}
			get{return _s_serverid;}
		}
		public DateTime? S_Time
		{
			set{ _s_time = value;}
			get{return _s_time;}
		}
		public int? S_Day
		{
			set{ _s_day = value;}
			get{return _s_day;}
		}
		public int? A_Admin_ID
		{
			set{ _a_admin_id = value;}
			get{return _a_admin_id;}
		}
		#endregion Model

	}
}

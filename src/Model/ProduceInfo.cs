/*
 * Holds one record as plain get/set properties over private fields, with no logic or validation.
 * Until they are set, int fields read 0, strings null and P_Time DateTime.MinValue.
 */
using System;

namespace TalteLix.Model
{
    /// <summary>
    /// ProduceInfo 的摘要说明
    /// </summary>
    public partial class ProduceInfo
    {
        /// <summary>
        /// The empty constructor leaves every field at its default.
        /// </summary>
        public ProduceInfo()
        {
        }

        #region Model

        private int _id;
        private int _p_id;
        private int _s_serverid;
        private string _p_skill;
        private string _p_monture;
        private int _p_value;
        private int _p_lose;
        private string _p_job;
        private DateTime _p_time;
        private string _p_businessid;
        private string _P_Grade;
        /// <summary>
        /// PersonnelUse_All_Add queries the Produce table by A_Admin_ID, using either the chosen
        /// leader's id or the session login id.
        /// </summary>
        private int _A_Admin_ID;
        /// <summary>
        /// Pages in this document query the Produce table with P_Hide as Dcondition and "2" as
        /// Dresult.
        /// </summary>
        private int _P_Hide;
        /// <summary>
        /// 删除问题
        /// </summary>
        public int P_Hide
        {
            set { _P_Hide = value; }
            get { return _P_Hide; }
        }
		public int ID
		{
			set{ _id=value;}
			get{return _id;}
		}
		public int P_ID
		{
			set{ _p_id=value;}
			get{return _p_id;}
		}
		public int S_ServerID
		{
			set{ _s_serverid=value;}
			get{return _s_serverid;}
		}
		public string P_Skill
		{
			set{ _p_skill=value;}
			get{return _p_skill;}
		}
		public string P_Monture
		{
			set{ _p_monture=value;}
			get{return _p_monture;}
		}
		public int P_Value
		{
			set{ _p_value=value;}
			get{return _p_value;}
		}
		public int P_Lose
		{
			set{ _p_lose=value;}
			get{return _p_lose;}
		}
		public string P_Job
		{
			set{ _p_job=value;}
			get{return _p_job;}
		}
		public DateTime P_Time
		{
			set{ _p_time=value;}
			get{return _p_time;}
		}
		public string P_BusinessID
		{
			set{ _p_businessid=value;}
			get{return _p_businessid;}
		}
		public string P_Grade
		{
			set{ _P_Grade=value;}
			get{return _P_Grade;}
		}
		public int A_Admin_ID
		{
			set{ _A_Admin_ID=value;}
			get{return _A_Admin_ID;}
		}
		#endregion Model
    }
}

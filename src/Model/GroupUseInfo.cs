/*
 * A plain data holder for one group record, filled by the pages and read by Dal.GroupUse.Add and
 * Update. Each property just reads or writes its backing field, with no checks.
 */
using System;

namespace TalteLix.Model
{
    public class GroupUseInfo
    {
        private int _id;
        /// <summary>
        /// Every field except _id is nullable, so a value never set stays null rather than 0. ID is
        /// a plain int and defaults to 0.
        /// </summary>
        private int? _p_id;
        private int? _s_serverid;
        private int? _g_startjobvalue;
        private int? _g_endjobvalue;
        private string _p_businessid;
        private DateTime? _g_time;
        private int? _g_allcount;
        private int? _g_count;
        private int? _g_day;
        private int? _a_admin_id;

        /// <summary>
        /// ID picks the row in GroupUse.Update and is never sent by Add.
        /// </summary>
        public int ID
        {
            set { _id = value; }
            get { return _id; }
        }
        public int? P_ID
        {
            set { _p_id = value; }
            get { return _p_id; }
        }
        public int? S_ServerID
        {
            set { _s_serverid = value; }
            get { return _s_serverid; }
        }
        public int? G_StartJobValue
        {
            set { _g_startjobvalue = value; }
            get { return _g_startjobvalue; }
        }
        public int? G_EndJobValue
        {
            set { _g_endjobvalue = value; }
            get { return _g_endjobvalue; }
        }
        public string P_BusinessID
        {
            set { _p_businessid = value; }
            get { return _p_businessid; }
        }
        /// <summary>
        /// G_Time is passed only by Add; Update leaves it out.
        /// </summary>
        public DateTime? G_Time
        {
            set { _g_time = value; }
            get { return _g_time; }
        }
        public int? G_AllCount
        {
            set { _g_allcount = value; }
            get { return _g_allcount; }
        }
        public int? G_Count
        {
            set { _g_count = value; }
            get { return _g_count; }
        }
        public int? G_Day
        {
            set { _g_day = value; }
            get { return _g_day; }
        }
        public int? A_Admin_ID
        {
            set { _a_admin_id = value; }
            get { return _a_admin_id; }
        }
    }
}

/*
 * Carries one usage record to Dal.PersonnelUse. Add sends every property except ID, in declaration
 * order. Update sends only ID, the start and end job values, the task value, P_Count and P_Day.
 * Every field except ID and P_Complete is a nullable int or time, so unset values stay null
 * instead of 0.
 */
using System;

namespace TalteLix.Model
{
    public class PersonnelUseInfo
    {
        /// <summary>
        /// Row key, used only by Update.
        /// </summary>
        private int _id;
        private int? _p_id;
        private int? _s_serverid;
        private int? _p_startjobvalue;
        private int? _p_endjobvalue;
        private int? _p_allvalue;
        private int? _p_taskvalue;
        /// <summary>
        /// Completion flag held as text. PersonnelUse_Add stores "0", and PersonnelUseAll shows 0
        /// as one state and any other integer as the other.
        /// </summary>
        private string _p_complete;
        private DateTime? _p_time;
        /// <summary>
        /// PersonnelUse_Add starts it at 1.
        /// </summary>
        private int? _p_count;
        private int? _p_day;
        private int? _a_admin_id;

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
        public int? P_StartJobValue
        {
            set { _p_startjobvalue = value; }
            get { return _p_startjobvalue; }
        }
        public int? P_EndJobValue
        {
            set { _p_endjobvalue = value; }
            get { return _p_endjobvalue; }
        }
        public int? P_AllValue
        {
            set { _p_allvalue = value; }
            get { return _p_allvalue; }
        }
        public int? P_TaskValue
        {
            set { _p_taskvalue = value; }
            get { return _p_taskvalue; }
        }
        public string P_Complete
        {
            set { _p_complete = value; }
            get { return _p_complete; }
        }
        public DateTime? P_Time
        {
            set { _p_time = value; }
            get { return _p_time; }
        }
        public int? P_Count
        {
            set { _p_count = value; }
            get { return _p_count; }
        }

          public int? P_Day
        {
            set { _p_day = value; }
            get { return _p_day; }
        }
        public int? A_Admin_ID
        {
            set { _a_admin_id = value; }
            get { return _a_admin_id; }
        }
    }
}

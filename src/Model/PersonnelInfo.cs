/*
 * Carries one personnel row between the pages and the Personnel data class. Personnel.Add sends
 * every property except P_ID. Personnel.Update sends P_ID as the key plus the editable fields,
 * without P_Time or P_Hide.
 */
using System;

namespace TalteLix.Model
{
    public class PersonnelInfo
    {
        private int _p_id;
        private string _p_number;
        private string _p_name;
        private string _p_phone;
        private string _p_address;
        /// <summary>
        /// The nullable fields stay null until a page assigns them. AddPersonnel and EditPersonnel
        /// set the start time and admin ID from parsed input.
        /// </summary>
        private DateTime? _p_starttime;
        private int? _a_admin_id;
        private DateTime? _p_time;
        /// <summary>
        /// Reads 0 unless set. AddPersonnel does not set it, so new rows are sent with 0.
        /// </summary>
        private int _P_hide;
        public PersonnelInfo()
        { }
        #region Model
        public int P_Hide
        {
            set { _P_hide = value; }
            get { return _P_hide; }
        }
        public int P_ID
        {
            set { _p_id = value; }
            get { return _p_id; }
        }
        public string P_Number
        {
            set { _p_number = value; }
            get { return _p_number; }
        }
        public string P_Name
        {
            set { _p_name = value; }
            get { return _p_name; }
        }
        public string P_Phone
        {
            set { _p_phone = value; }
            get { return _p_phone; }
        }
        public string P_Address
        {
            set { _p_address = value; }
            get { return _p_address; }
        }
        public DateTime? P_StartTime
        {
            set { _p_starttime = value; }
            get { return _p_starttime; }
        }

        public int? A_Admin_ID
        {
            set { _a_admin_id = value; }
            get { return _a_admin_id; }
        }
        public DateTime? P_Time
        {
            set { _p_time = value; }
            get { return _p_time; }
        }
        #endregion Model

    }
}

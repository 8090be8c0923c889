/*
 * Carries one admin row between the pages and the Admin data class, with one private field per
 * property and no checks in the setters. Admin.Add sends every property except A_Admin_ID, while
 * Admin.Update sends the ID and leaves out A_time and P_Hide.
 */
using System;

namespace TalteLix.Model
{
    public class AdminInfo
    {
        #region Model
        private int _a_admin_id;
        private string _a_login_id;
        private string _a_login_password;
        private string _a_admin_name;
        /// <summary>
        /// Nullable, so an unset type stays null rather than 0.
        /// </summary>
        private int? _a_type;
        private string _a_phone;
        private string _a_cardid;
        private string _a_address;
        /// <summary>
        /// Nullable time that only Admin.Add sends.
        /// </summary>
        private DateTime? _a_time;
        /// <summary>
        /// Plain int, so it reads 0 unless set. Admin.Add sends it as the last value.
        /// </summary>
        private int _P_hide;
        public AdminInfo()
        { }
        public int P_Hide
        {
            set { _P_hide = value; }
            get { return _P_hide; }
        }
        public int A_Admin_ID
        {
            set { _a_admin_id = value; }get { return _a_admin_id; }
        }
        public string A_Login_ID
        {
            set { _a_login_id = value; }
            get { return _a_login_id; }
        }
        public string A_Login_Password
        {
            set { _a_login_password = value; }
            get { return _a_login_password; }
        }


        public string A_Admin_Name
        {
            set { _a_admin_name = value; }
            get { return _a_admin_name; }
        }
        public int? A_Type
        {
            set { _a_type = value; }
            get { return _a_type; }
        }
        public string A_Phone
        {
            set { _a_phone = value; }
            get { return _a_phone; }
        }
        public string A_CardID
        {
            set { _a_cardid = value; }
            get { return _a_cardid; }
        }
        public string A_Address
        {
            set { _a_address = value; }
            get { return _a_address; }
        }
        public DateTime? A_time
        {
            set { _a_time = value; }
            get { return _a_time; }
        }
        #endregion Model
    }
}

/*
 * Query-parameter bag passed to every Dal method. It holds paging bounds, a table name, two
 * column/value filter pairs, a sort column and the statistics filters. Pages keep one instance per
 * request and overwrite fields before each call, so a call also sees whatever earlier calls left
 * in fields it does not set, such as decide or order. The setters store values unchanged.
 */
using System;

namespace TalteLix.Model
{
  public  class AspNetPager
    {
        private string _tablename;
        private int _startindex;
        private int _endindex;
        /// <summary>
        /// Defaults to false; every GetCount caller in these pages sets it to true.
        /// </summary>
        private bool _decidecount;
        private string _condition;
        private string _result;
        private string _Dcondition;
        private string _Dresult;
        private string _order;
        /// <summary>
        /// Held as text; the statistics pages copy a drop-down value into it unchanged.
        /// </summary>
        private string _Count;
        /// <summary>
        /// Times that are never set stay DateTime.MinValue.
        /// </summary>
        private DateTime _StartTime;
        private DateTime _EndTime;

        /// <summary>
        /// These IDs are strings, so the statistics pages can pass an empty string for their all
        /// entry.
        /// </summary>
        private string _P_ID;
        private string _A_Admin_ID;
        /// <summary>
        /// Passed only by Sell.GetModel.
        /// </summary>
        private int _SP;

        #region
        public int SP
        {
            get { return _SP; }
            set { _SP = value; }
        }
        public string A_Admin_ID
        {
            get { return _A_Admin_ID; }
            set { _A_Admin_ID = value; }
        }
        public string P_ID
        {
            get { return _P_ID; }
            set { _P_ID = value; }
        }
        public DateTime StartTime
        {
            get { return _StartTime; }
            set { _StartTime = value; }
        }
        public DateTime EndTime
        {
            get { return _EndTime; }
            set { _EndTime = value; }
        }
        public string Count
        {
            get { return _Count; }
            set { _Count = value; }
        }
        public string tableName
        {
            get { return _tablename; }
            set { _tablename = value; }
        }

        /// <summary>
        /// Pages copy these from the pager control's StartRecordIndex and EndRecordIndex.
        /// Admin.Delete also sends endIndex as an extra value.
        /// </summary>
        public int startIndex
        {
            get { return _startindex; }
            set { _startindex = value; }
        }
        public int endIndex
        {
            get { return _endindex; }
            set { _endindex = value; }
        }

        public bool decide
        {
            get { return _decidecount; }
            set { _decidecount = value; }
        }

        public string condition
        {
            get { return _condition; }
            set { _condition = value; }
        }
        public string result
        {
            get { return _result; }
            set { _result = value; }
        }

        public string order
        {
            get { return _order; }
            set { _order = value; }
        }


        public string Dcondition
        {
            get { return _Dcondition; }
            set { _Dcondition = value; }
        }


        public string Dresult
        {
            get { return _Dresult; }
            set { _Dresult = value; }
        }
        #endregion
    }
}

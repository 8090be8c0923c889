/*
 * Adds sale-related fields to the partial ProduceInfo type as plain properties with no checks.
 * Money values use nullable decimal, which keeps decimal fractions exact. Most counts and codes
 * are nullable ints, so an unset value is null rather than 0. S_Reconciliation and S_Discount are
 * plain ints and read 0 until assigned.
 */
using System;

namespace TalteLix.Model
{
    public partial class ProduceInfo
    {
        private int? _s_id;
        private string _s_phone;
        /// <summary>
        /// The order, buy, sell and discount prices share the decimal? type; null means no value
        /// has been assigned.
        /// </summary>
        private decimal? _s_orderprice;
        private decimal? _s_bprice;
        private decimal? _s_sprice;
        private int? _s_ios;
        private decimal? _s_dicprice;
        private int? _s_charges;
        private int? _s_antievil;
        private int? _s_remoteloading;
        /// <summary>
        /// S_Time is a nullable decimal, while S_Time2 holds a nullable DateTime; keep the two
        /// apart when mapping columns.
        /// </summary>
        private decimal? _s_time;
        private int? _s_status;
        private int? _s_income;
        private DateTime? _s_time2;
        private int? _s_spend;
        private int _s_reconciliation;
        private int _s_Discount;
        public int? S_ID
        {
            set { _s_id = value; }
            get { return _s_id; }
        }
        public string S_Phone
        {
            set { _s_phone = value; }
            get { return _s_phone; }
        }
        public decimal? S_OrderPrice
        {
            set { _s_orderprice = value; }
            get { return _s_orderprice; }
        }
        public decimal? S_Bprice
        {
            set { _s_bprice = value; }
            get { return _s_bprice; }
        }
        public decimal? S_Sprice
        {
            set { _s_sprice = value; }
            get { return _s_sprice; }
        }
        public int? S_IOS
        {
            set { _s_ios = value; }
            get { return _s_ios; }
        }
        public decimal? S_DicPrice
        {
            set { _s_dicprice = value; }
            get { return _s_dicprice; }
        }
        public int? S_Charges
        {
            set { _s_charges = value; }
            get { return _s_charges; }
        }
        public int? S_Antievil
        {
            set { _s_antievil = value; }
            get { return _s_antievil; }
        }
        public int? S_RemoteLoading
        {
            set { _s_remoteloading = value; }
            get { return _s_remoteloading; }
        }
        public decimal? S_Time
        {
            set { _s_time = value; }
            get { return _s_time; }
        }
        public int? S_Status
        {
            set { _s_status = value; }
            get { return _s_status; }
        }
        public int? S_Income
        {
            set { _s_income = value; }
            get { return _s_income; }
        }
        public DateTime? S_Time2
        {
            set { _s_time2 = value; }
            get { return _s_time2; }
        }
        public int? S_Spend
        {
            set { _s_spend = value; }
            get { return _s_spend; }
        }
        public int S_Reconciliation
        {
            get { return _s_reconciliation; }
            set { _s_reconciliation = value; }
        }
        public int S_Discount
        {
            get { return _s_Discount; }
            set { _s_Discount = value; }
        }
    }
}

/*
 * Holds one record as get/set properties over private fields. Most numeric values are decimal? so
 * an unset value (null) can be told apart from zero. [Serializable] lets the runtime's binary
 * serialization, and any session state that uses it, store instances.
 */
using System;

namespace TalteLix.Model
{
    /// <summary>
    /// Server:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public partial class ServerInfo
    {
        /// <summary>
        /// The empty constructor leaves S_Id at 0 and all string and decimal? fields null.
        /// </summary>
        public ServerInfo()
        { }
        #region Model
        /// <summary>
        /// S_Id is an int while S_ServerID is a string. ProduceInfo's S_ServerID, by contrast, is
        /// an int.
        /// </summary>
        private int _s_id;
        private string _s_serverid;
        private string _s_name;
        private string _s_produce;
        private string _s_area;
        /// <summary>
        /// Lifted arithmetic on decimal? yields null if either side is null: S_Price null plus 5
        /// gives null, not 5.
        /// </summary>
        private decimal? _s_price;
        private decimal? _s_agent_price;
        private decimal? _s_agentandprice;
        private decimal? _s_dayproduce;
        private decimal? _s_menpai;
        private string _s_current;
        private string _s_ziyuan;
        private decimal? _s_snormalprice;
        private decimal? _s_sagprice;
        private decimal? _s_pickprice;
        private decimal? _s_bargainprice;
        private decimal? _s_jobprice;
        private decimal? _s_actionprice;
        /// <summary>
        /// Sell_Edit binds Server rows to a drop-down with S_ID as the value and S_Name as the
        /// text, and the personnel pages resolve S_ID to S_Name the same way.
        /// </summary>
        public int S_Id
        {
            set { _s_id = value; }
            get { return _s_id; }
        }
        public string S_ServerID
        {
            set { _s_serverid = value; }
            get { return _s_serverid; }
        }
        public string S_Name
        {
            set { _s_name = value; }
            get { return _s_name; }
        }
        public string S_Produce
        {
            set { _s_produce = value; }
            get { return _s_produce; }
        }
        public string S_Area
        {
            set { _s_area = value; }
            get { return _s_area; }
        }
        /// <summary>
        /// Reading S_Price.Value while it is null throws InvalidOperationException;
        /// GetValueOrDefault() returns 0 instead.
        /// </summary>
        public decimal? S_Price
        {
            set { _s_price = value; }
            get { return _s_price; }
        }
        /// <summary>
        /// Like every decimal? property here, it accepts and returns null unchanged, with no
        /// default substituted.
        /// </summary>
        public decimal? S_Agent_Price
        {
            set { _s_agent_price = value; }
            get { return _s_agent_price; }
        }
        public decimal? S_AgentAndPrice
        {
            set { _s_agentandprice = value; }
            get { return _s_agentandprice; }
        }
        public decimal? S_DayProduce
        {
            set { _s_dayproduce = value; }
            get { return _s_dayproduce; }
        }
        public decimal? S_MenPai
        {
            set { _s_menpai = value; }
            get { return _s_menpai; }
        }
        public string S_Current
        {
            set { _s_current = value; }
            get { return _s_current; }
        }
        public string S_Ziyuan
        {
            set { _s_ziyuan = value; }
            get { return _s_ziyuan; }
        }
        public decimal? S_SNormalPrice
        {
            set { _s_snormalprice = value; }
            get { return _s_snormalprice; }
        }
        public decimal? S_SAGPrice
        {
            set { _s_sagprice = value; }
            get { return _s_sagprice; }
        }
        public decimal? S_PickPrice
        {
            set { _s_pickprice = value; }
            get { return _s_pickprice; }
        }
        public decimal? S_BargainPrice
        {
            set { _s_bargainprice = value; }
            get { return _s_bargainprice; }
        }
        public decimal? S_JobPrice
        {
            set { _s_jobprice = value; }
            get { return _s_jobprice; }
        }
        /// <summary>
        /// Last of the nullable price fields; none of the setters range-check, so negative values
        /// are stored as given.
        /// </summary>
        public decimal? S_ActionPrice
        {
            set { _s_actionprice = value; }
            get { return _s_actionprice; }
        }
        #endregion Model

    }
}

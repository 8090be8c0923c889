namespace TalteLix.Model
{
    /// <summary>
    /// ServerInfo 的摘要说明
    /// </summary>
    public class ServerInfo
    {
        public ServerInfo()
        {
        }

        #region Model

        private int _s_id;
        private string _s_name;
        public int S_ID
        {
            set { _s_id = value; }
            get { return _s_id; }
        }
        public string S_Name
        {
            set { _s_name = value; }
            get { return _s_name; }
        }
        #endregion Model
    }
}

/*
 * Exposes the server id S_ID as a plain get/set property over _s_id.
 */
namespace TalteLix.Model
{
    /// <summary>
    /// ServerInfo 的摘要说明
    /// </summary>
    public partial class ServerInfo
    {
        #region Model

        public int S_ID
        {
            set { _s_id = value; }
            get { return _s_id; }
        }
        #endregion Model
    }
}

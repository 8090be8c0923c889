/*
 * An empty data-access type with only a default constructor.
 */
namespace TalteLix.Dal
{
    public class GroupCount
    {
        #region 构造
        public GroupCount()
        { }
        #endregion

    }
}

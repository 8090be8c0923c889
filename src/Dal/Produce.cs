using System.Data;
using TalteLix.Components;
using TalteLix.Model;
namespace TalteLix.Dal
{
    /// <summary>
    /// 数据访问类:Produce
    /// </summary>
    public partial class Produce
    {
    }
}

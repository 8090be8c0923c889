/*
 * Holds five integer counters with plain get/set and no logic; each reads 0 until set. Its name
 * matches Dal.PersonnelUse and the PersonnelUse page class, which live in other namespaces.
 */
namespace TalteLix.Model
{
    public class PersonnelUse
    {
        private int _p_count;
        private int _p_startcount;
        private int _p_endcount;
        private int _p_counttask;
        private int _p_counttask1;
        public int P_CountTask1
        {
            get { return _p_counttask1; }
            set { _p_counttask1 = value; }
        }
        public int P_Count
        {
            get { return _p_count; }
            set { _p_count = value; }
        }
        public int P_StartCount
        {
            get { return _p_startcount; }
            set { _p_startcount = value; }
        }
        public int P_EndCount
        {
            get { return _p_endcount; }
            set { _p_endcount = value; }
        }
        public int P_CountTask
        {
            get { return _p_counttask; }
            set { _p_counttask = value; }
        }
    }
}

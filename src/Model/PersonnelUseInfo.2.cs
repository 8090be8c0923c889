using System;

namespace TalteLix.Model
{
   public class PersonnelUseInfo
    {
       private int _id;
       private int? _p_id;
       private int? _s_serverid;
       private int? _p_startjobvalue;
       private int? _p_endjobvalue;
       private int? _p_allvalue;
       private int? _p_taskvalue;
       private string _p_complete;
       private DateTime? _p_time;
       private int? _p_count;
       private int? _p_day;
       private int? _a_admin_id;


       public PersonnelUseInfo()
		{

		}

       public int ID
       { 
			get{return _id;}
         	set{_id=value;}
       } 

       public int? P_ID
       { 
			get{return _p_id;}
         	set{_p_id=value;}
       } 

       public int? S_ServerID
       { 
			get{return _s_serverid;}
         	set{_s_serverid=value;}
       } 

       public int? P_StartJobValue
       { 
			get{return _p_startjobvalue;}
         	set{_p_startjobvalue=value;}
       } 

       public int? P_EndJobValue
       { 
			get{return _p_endjobvalue;}
         	set{_p_endjobvalue=value;}
       } 

       public int? P_AllValue
       { 
			get{return _p_allvalue;}
         	set{_p_allvalue=value;}
       } 

       public int? P_TaskValue
       { 
			get{return _p_taskvalue;}
         	set{_p_taskvalue=value;}
       } 

       public string P_Complete
       { 
			get{return _p_complete;}
         	set{_p_complete=value;}
       } 

       public DateTime? P_Time
       { 
			get{return _p_time;}
         	set{_p_time=value;}
       } 

       public int? P_Count
       { 
			get{return _p_count;}
         	set{_p_count=value;}
       } 

       public int? P_Day
       { 
			get{return _p_day;}
         	set{_p_day=value;}
       } 

       public int? A_Admin_ID
       { 
			get{return _a_admin_id;}
         	set{_a_admin_id=value;}
       } 


    }
}

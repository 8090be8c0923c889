using System;

namespace TalteLix.Model
{
    public class PersonnelInfo
    {
       private int _p_id;
       private string _p_name;
       private string _p_phone;
       private string _p_address;
       private DateTime? _p_starttime;
       private int? _a_admin_id;
       private DateTime? _p_time;
       private string _p_number;
       private int _P_Hide;
       public PersonnelInfo()
		{

		}
       public int P_Hide
       {
           get { return _P_Hide; }
           set { _P_Hide = value; }
       }

       public int P_ID
       { 
			get{return _p_id;}
         	set{_p_id=value;}
       } 

       public string P_Name
       { 
			get{return _p_name;}
         	set{_p_name=value;}
       } 

       public string P_Phone
       { 
			get{return _p_phone;}
         	set{_p_phone=value;}
       } 

       public string P_Address
       { 
			get{return _p_address;}
         	set{_p_address=value;}
       } 

       public DateTime? P_StartTime
       { 
			get{return _p_starttime;}
         	set{_p_starttime=value;}
       } 

       public int? A_Admin_ID
       { 
			get{return _a_admin_id;}
         	set{_a_admin_id=value;}
       }

       public DateTime? P_Time
       {
           get{return _p_time;}
           set{_p_time=value;}
       }

       public string P_Number
       {
           get{return _p_number;}
           set{_p_number=value;}
       }
    }
}

/*
 * Writes and clears three login values in session state under the keys A_Admin_Name, A_LoginID and
 * Type. It inherits from Page so that it can reach the Session property. Values are stored as
 * strings, so readers parse them back.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace TalteLix.Components
{
    public class Session : System.Web.UI.Page
    {
        private string _LoingName;

        public string LoginName
        {
            get { return _LoingName; }
            set { _LoingName = value; }
        }
        private int _LoingID;

        public int LoginID
        {
            get { return _LoingID; }
            set { _LoingID = value; }
        }
        private int _Type;

        public int Type
        {
            get { return _Type; }
            set { _Type = value; }
        }

        public void SetSession()
        {
            // LoginName must be set before this call, because ToString on a null name throws.
            Session["A_Admin_Name"] = LoginName.ToString();
            Session["A_LoginID"] = LoginID.ToString();
            Session["Type"] = Type.ToString();
        }

        public void DisponeSession()
        {
            Session["A_Admin_Name"] = null;
            Session["A_LoginID"] = null;
            Session["Type"] = null;
        }

    }
}

// Stand-in for the third-party pager control Wuqi.Webdiyer.AspNetPager, which no package
// registry here serves: the members the pages use, page links that post back and raise PageChanged.
using System;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Wuqi.Webdiyer
{
    public class AspNetPager : WebControl, IPostBackEventHandler
    {
        public event EventHandler PageChanged;

        public int RecordCount
        {
            get { return (int)(ViewState["RecordCount"] ?? 0); }
            set { ViewState["RecordCount"] = value; CurrentPageIndex = Math.Max(1, Math.Min(CurrentPageIndex, (value + PageSize - 1) / PageSize)); }
        }

        public int PageSize
        {
            get { return (int)(ViewState["PageSize"] ?? 10); }
            set { ViewState["PageSize"] = value; }
        }

        public int CurrentPageIndex
        {
            get { return (int)(ViewState["CurrentPageIndex"] ?? 1); }
            set { ViewState["CurrentPageIndex"] = value; }
        }

        public int StartRecordIndex
        {
            get { return (CurrentPageIndex - 1) * PageSize + 1; }
        }

        public int EndRecordIndex
        {
            get { return CurrentPageIndex * PageSize; }
        }

        public void RaisePostBackEvent(string eventArgument)
        {
            CurrentPageIndex = int.Parse(eventArgument);
            if (PageChanged != null)
            {
                PageChanged(this, EventArgs.Empty);
            }
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            int pages = (RecordCount + PageSize - 1) / PageSize;
            writer.Write("共" + RecordCount + "条 ");
            for (int i = 1; i <= pages; i++)
            {
                if (i == CurrentPageIndex)
                {
                    writer.Write("<b>" + i + "</b> ");
                }
                else
                {
                    string arg = i.ToString();
                    writer.Write("<a href=\"" + Page.ClientScript.GetPostBackClientHyperlink(this, arg, true) + "\">" + i + "</a> ");
                }
            }
        }
    }
}

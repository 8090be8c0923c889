/*
 * Answers a Web Forms request with a short JavaScript block that shows an alert and then goes
 * back, closes a window, moves focus or navigates. Every script-building method here sends its
 * result through RegisterClientScript. Message text goes through
 * HttpUtility.JavaScriptStringEncode, so quotes or line breaks in it cannot end the single-quoted
 * alert string early. Write is the exception: it puts raw text into the response without a script
 * block.
 */
using System;
using System.Text;
using System.Web;
using System.Web.UI;

namespace TalteLix.Components
{
    public class MessageHelper
    {
        public MessageHelper()
        {

        }

        public static void Alert(string msg)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("<script language='javascript'>");
            builder.Append("alert('" + HttpUtility.JavaScriptStringEncode(msg) + "')");
            builder.Append("</script>");
            RegisterClientScript(builder.ToString());
        }

        public static void AlertBack(string msg)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("<script language='javascript'>");
            builder.Append("alert('" + HttpUtility.JavaScriptStringEncode(msg) + "');");
            builder.Append("history.back();");
            builder.Append("</script>");
            RegisterClientScript(builder.ToString());
        }

        public static void AlertCloseThisWin(string msg)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("<script language='javascript'>");
            builder.Append("alert('" + HttpUtility.JavaScriptStringEncode(msg) + "');");
            builder.Append("this.window.close();");
            builder.Append("</script>");
            RegisterClientScript(builder.ToString());
        }

        /// <summary>
        /// dialogArguments is the object passed to a window opened with showModalDialog. The script
        /// points that caller's location at theUrl and then closes this dialog.
        /// </summary>
        public static void AlertCloseThisWinReload(string msg, string theUrl)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("<script language='javascript'>");
            builder.Append("alert('" + HttpUtility.JavaScriptStringEncode(msg) + "');");
            builder.Append("dialogArguments.location.href = '" + theUrl + "';");
            builder.Append("this.window.close();");
            builder.Append("</script>");
            RegisterClientScript(builder.ToString());
        }

        /// <summary>
        /// top.window.close targets the outermost browser window, not only the frame that holds
        /// this page.
        /// </summary>
        public static void AlertCloseTopWin(string msg)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("<script language='javascript'>");
            builder.Append("alert('" + HttpUtility.JavaScriptStringEncode(msg) + "');");
            builder.Append("top.window.close();");
            builder.Append("</script>");
            RegisterClientScript(builder.ToString());
        }

        public static void AlertFocus(string msg, string strObjName)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("<script language='javascript'>");
            builder.Append("alert('" + HttpUtility.JavaScriptStringEncode(msg) + "');");
            // strObjName is emitted as script code, not as a quoted string, so it must be a
            // JavaScript expression that evaluates to something with a focus method.
            builder.Append("" + strObjName + ".focus();");
            builder.Append("</script>");
            RegisterClientScript(builder.ToString());
        }

        /// <summary>
        /// Navigation happens in the browser after the alert is closed, so the server goes on
        /// running and rendering the current page after this call returns.
        /// </summary>
        public static void AlertRedirect(string msg, string url)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("<script language='javascript'>");
            builder.Append("alert('" + HttpUtility.JavaScriptStringEncode(msg) + "');");
            builder.Append("location.href='" + url + "'");
            builder.Append("</script>");
            RegisterClientScript(builder.ToString());
        }

        public static void Write(string msg)
        {
            // Writes msg at the current position in the response output; unlike the non-page
            // branch of RegisterClientScript, it does not end the response.
            HttpContext.Current.Response.Write(msg.ToString());
        }

        public static void Redirect(string url)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("<script language='javascript'>");
            builder.Append("location.href='" + url + "'");
            builder.Append("</script>");
            RegisterClientScript(builder.ToString());
        }

        /// <summary>
        /// When the handler is a Page, each block is registered under a fresh GUID key. Repeated
        /// calls therefore all render rather than being dropped as duplicate keys. Without a Page,
        /// the script is written straight to the response and Response.End stops the rest of the
        /// request.
        /// </summary>
        public static void RegisterClientScript(string str)
        {
            System.Web.UI.Page page = HttpContext.Current.Handler as System.Web.UI.Page;
            if (page != null)
            {
                page.ClientScript.RegisterClientScriptBlock(page.GetType(), Guid.NewGuid().ToString(), str);
            }
            else
            {
                HttpContext.Current.Response.Write(str.ToString());
                HttpContext.Current.Response.End();
            }
        }
    }
}

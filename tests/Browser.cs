// Drives the running site the way a browser does: session cookie, posted-back form fields,
// __EVENTTARGET for LinkButtons, lists and pager links, and the alert text MessageHelper writes.
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using MySqlConnector;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TalteLix.Tests
{
    /// <summary>
    /// One visitor to the site: an HttpClient with its own cookie container keeps the ASP.NET
    /// session, and Url and Html hold the last page, which Post, Link, Fields and the alert helpers
    /// all read. The request methods return the same object, so calls chain.
    /// </summary>
    public class Browser
    {
        const string Site = "http://127.0.0.1:8080/";
        readonly HttpClient http = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() });
        public string Url { get; private set; }
        public string Html { get; private set; }

        /// <summary>
        /// Signs in by posting the login form. The image-button click is sent as ImageButton1.x and
        /// ImageButton1.y, the way a browser reports a click on an image. The default password pw
        /// is the one Db.AddAdmin stores.
        /// </summary>
        public static Browser As(string login, string password = "pw")
        {
            var b = new Browser();
            b.Get("Default.aspx");
            b.Post(new() { ["txt_LoginName"] = login, ["txt_Pwd"] = password, ["ImageButton1.x"] = "1", ["ImageButton1.y"] = "1" });
            return b;
        }

        public Browser Get(string path)
        {
            Read(http.GetAsync(Site + path).Result);
            return this;
        }

        // a request in the same session whose answer is not read, as from another tab
        public Browser Visit(string path)
        {
            // Disposing the response drops its body unread, so Url and Html still describe the
            // previous page.
            http.GetAsync(Site + path).Result.Dispose();
            return this;
        }

        public Browser Post(Dictionary<string, string> values, string target = "", string argument = "")
        {
            // Starts from every field the current page holds, including hidden state fields such
            // as __VIEWSTATE, so the server gets a postback built from that page; the given values
            // then overwrite or add fields.
            var form = Fields();
            foreach (var kv in values) form[kv.Key] = kv.Value;
            // An empty target means a button post; Link and Select put a control's name here to
            // raise that control's event instead.
            form["__EVENTTARGET"] = target;
            form["__EVENTARGUMENT"] = argument;
            // The form action is relative to the current page: for example, ./Admin_Edit.aspx?id=5
            // loses its leading ./ and is joined to the folder of Url, and HtmlDecode turns &amp;
            // in the query back into &.
            var action = WebUtility.HtmlDecode(Regex.Match(Html, "<form[^>]*action=\"([^\"]*)\"").Groups[1].Value).TrimStart('.', '/');
            Read(http.PostAsync(Url.Substring(0, Url.LastIndexOf('/') + 1) + action, new FormUrlEncodedContent(form)).Result);
            return this;
        }

        // the postback a LinkButton, AutoPostBack list or pager link makes, found by the text it shows
        // (the first one after the text `after`, where given: a row of a list)
        public Browser Link(string text, string after = null)
        {
            // When after is given, the search starts at its first occurrence; if after is missing,
            // IndexOf gives -1 and Substring throws.
            var html = after == null ? Html : Html.Substring(Html.IndexOf(after));
            // The pattern takes both __doPostBack arguments from a link whose shown text is
            // exactly text and is followed directly by a tag.
            var m = Regex.Match(WebUtility.HtmlDecode(html), "__doPostBack\\('([^']*)','([^']*)'\\)\"[^>]*>" + Regex.Escape(text) + "<");
            Assert.True(m.Success, "no link " + text);
            return Post(new(), m.Groups[1].Value, m.Groups[2].Value);
        }

        /// <summary>
        /// Posts the list's new value with the list as the event target, as an AutoPostBack list
        /// does.
        /// </summary>
        public Browser Select(string list, string value) => Post(new() { [list] = value }, list);

        void Read(HttpResponseMessage response)
        {
            // Url is the address after any redirects, because RequestMessage is the last request
            // HttpClient sent; Post builds its target from it.
            Url = response.RequestMessage.RequestUri.ToString();
            Html = response.Content.ReadAsStringAsync().Result;
        }

        public Dictionary<string, string> Fields()
        {
            var f = new Dictionary<string, string>();
            foreach (Match m in Regex.Matches(Html, "<input[^>]*>"))
            {
                var name = Attr(m.Value, "name");
                var type = Attr(m.Value, "type") ?? "text";
                // Buttons are left out so that only the button named in Post's values counts as
                // clicked. A checkbox is sent only when it is checked, and an input without a type
                // is treated as text.
                if (name == null || type == "submit" || type == "image" || (type == "checkbox" && !m.Value.Contains("checked"))) continue;
                f[name] = WebUtility.HtmlDecode(Attr(m.Value, "value") ?? "");
            }
            foreach (Match m in Regex.Matches(Html, "<select[^>]*name=\"([^\"]+)\"[^>]*>(.*?)</select>", RegexOptions.Singleline))
            {
                var options = Regex.Matches(m.Groups[2].Value, "<option([^>]*)value=\"([^\"]*)\"");
                // A select sends the option marked selected, or else its first option, as a
                // browser does; a select with no options sends an empty string.
                var chosen = options.FirstOrDefault(o => o.Groups[1].Value.Contains("selected")) ?? options.FirstOrDefault();
                f[m.Groups[1].Value] = chosen == null ? "" : WebUtility.HtmlDecode(chosen.Groups[2].Value);
            }
            return f;
        }

        static string Attr(string tag, string name)
        {
            // The leading white space stops name from matching inside a longer attribute such as
            // data-name; only double-quoted values are found.
            var m = Regex.Match(tag, "\\s" + name + "=\"([^\"]*)\"");
            return m.Success ? m.Groups[1].Value : null;
        }

        /// <summary>
        /// Throws KeyNotFoundException when the page has no such field.
        /// </summary>
        public string Field(string name) => Fields()[name];

        // the page's text without tags, white space folded
        public string Text => Regex.Replace(WebUtility.HtmlDecode(Regex.Replace(Html, "<[^>]+>", " ")), "\\s+", " ");

        public List<string> Alerts() => Regex.Matches(Html, "alert\\('([^']*)'\\)").Select(m => m.Groups[1].Value).ToList();

        /// <summary>
        /// Single requires exactly one alert on the page and throws on none or on several.
        /// </summary>
        public string Alert() => Alerts().Single();

        /// <summary>
        /// Returns the values of the named list's options, in page order.
        /// </summary>
        public List<string> Options(string list) =>
            Regex.Matches(Regex.Match(Html, "<select[^>]*name=\"" + list + "\".*?</select>", RegexOptions.Singleline).Value, "value=\"([^\"]*)\"")
                .Select(m => m.Groups[1].Value).ToList();
    }

    public static class Db
    {
        public static object Scalar(string sql, params object[] values)
        {
            // Each call opens its own connection and closes it when the method ends.
            using var c = new MySqlConnection("Server=127.0.0.1;Port=3307;Database=taltelix;User ID=root;CharacterSet=utf8mb4");
            c.Open();
            using var cmd = new MySqlCommand(sql, c);
            // Parameters are named @0, @1 and so on by position, which is how the SQL text refers
            // to the values.
            for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@" + i, values[i]);
            return cmd.ExecuteScalar();
        }

        static int next;

        // a new login name for each account a test makes
        public static string Unique(string prefix) => prefix + System.DateTime.Now.Ticks % 100000000 + "_" + ++next;

        public static string AddAdmin(string login, int type, string name = null)
        {
            // The account gets password pw and P_Hide 2, the visible state the lists show, and the
            // login is used as the name unless one is given. The new id is then read back by
            // login.
            Scalar("CALL Admin_ADD(@0, 'pw', @1, @2, '', '', '', NOW(), 2)", login, name ?? login, type);
            return Scalar("SELECT A_Admin_ID FROM Admin WHERE A_Login_ID = @0", login).ToString();
        }

        public static string AddPersonnel(string leader, string name)
        {
            Scalar("CALL Personnel_ADD(@0, '139', '地址', '2026-01-01', @1, NOW(), @2, 2)", name, leader, "N" + name);
            // MAX(P_ID) is taken as the new row's id, which holds because the assembly attribute
            // above turns off parallel tests.
            return Scalar("SELECT MAX(P_ID) FROM Personnel").ToString();
        }

        public static string AddServer(string name)
        {
            Scalar("CALL Server_ADD(@0)", name);
            return Scalar("SELECT MAX(S_ID) FROM Server").ToString();
        }

        public static string AddProduce(string personnel, string server, string leader, string business)
        {
            Scalar("CALL Produce_Add(@0, @1, '技能', '坐骑', 100, 5, '职业', NOW(), @2, '60', @3, 2)", personnel, server, business, leader);
            return Scalar("SELECT MAX(ID) FROM Produce").ToString();
        }

        // a leader with one employee, one server and one account: (login, leader id, employee id, server id, account id)
        public static (string login, string leader, string personnel, string server, string produce) Team(string prefix)
        {
            var login = Unique(prefix);
            var leader = AddAdmin(login, 3);
            var personnel = AddPersonnel(leader, login + "员");
            var server = AddServer(login + "服");
            // The account is created last because it needs the employee, server and leader ids
            // made before it; its business id is the login plus 号.
            return (login, leader, personnel, server, AddProduce(personnel, server, leader, login + "号"));
        }
    }
}

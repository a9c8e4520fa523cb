using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace TestingFirst
{
    /// <summary>
    /// A browser-like client for the web-site tests: gets a page, posts its form back with the
    /// fields it holds (__VIEWSTATE and the other hidden fields, the inputs' current values) and
    /// one button, and keeps the cookies (the session) from request to request.
    /// Fields and buttons are named by their server ID (the end of the posted name).
    /// </summary>
    public class WebFormClient
    {
        public readonly CookieContainer Cookies = new CookieContainer();
        public Uri Url;
        public string Html;

        public WebFormClient(string url)
        {
            Url = new Uri(url);
        }

        /// <summary>The blood-bank site, on 127.0.0.1:BLOODBANK_PORT (default 8082).</summary>
        public static readonly string BloodBankSite = "http://127.0.0.1:" + (Environment.GetEnvironmentVariable("BLOODBANK_PORT") ?? "8082") + "/";

        /// <summary>A name for a test's own data: the prefix and a number from the clock.</summary>
        public static string Unique(string prefix)
        {
            return prefix + (DateTime.Now.Ticks / 1000 % 100000000);
        }

        /// <summary>
        /// Runs one statement (values as @p0, @p1, ...) on the configured "Conn" database, for the
        /// data that no page or web method writes; returns the first value.
        /// </summary>
        public static object Sql(string sql, params object[] values)
        {
            using (System.Data.SqlClient.SqlConnection conn = (System.Data.SqlClient.SqlConnection)TelreTor.Common.GetConnection("Conn"))
            using (System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(sql, conn))
            {
                for (int i = 0; i < values.Length; i++)
                    cmd.Parameters.AddWithValue("@p" + i, values[i]);
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>A client of the blood-bank site logged in through SimpleLogin.htm.</summary>
        public static WebFormClient BloodBankLogIn(string user, string pass)
        {
            WebFormClient web = new WebFormClient(BloodBankSite);
            web.Get("SimpleLogin.htm");
            web.Submit(null, "name", user, "pass", pass);
            return web;
        }

        public string Get(string path)
        {
            return Send(new Uri(Url, path), null);
        }

        /// <summary>Posts the page's form with button (input ID, or a link posting back; null: none)
        /// and the fields given as ID, value pairs (a null value leaves a field out, e.g. a checkbox).</summary>
        public string Submit(string button, params string[] idValues)
        {
            var fields = new Dictionary<string, string>();
            foreach (Match m in Regex.Matches(Html, @"<(input|select|textarea)\b([^>]*)>(?:(.*?)</\1>)?", RegexOptions.Singleline | RegexOptions.IgnoreCase))
            {
                string name = Attr(m.Groups[2].Value, "name"), type = Attr(m.Groups[2].Value, "type") ?? "text";
                if (name == null || type == "submit" || type == "image" || type == "button") continue;
                if ((type == "checkbox" || type == "radio") && !m.Groups[2].Value.Contains("checked")) continue;
                string value = Attr(m.Groups[2].Value, "value") ?? (type == "checkbox" ? "on" : "");
                if (m.Groups[1].Value == "select")
                {
                    Match opt = Regex.Match(m.Groups[3].Value, @"<option[^>]*selected[^>]*>");
                    if (!opt.Success) opt = Regex.Match(m.Groups[3].Value, @"<option[^>]*>");
                    value = opt.Success ? Attr(opt.Value, "value") : "";
                }
                else if (m.Groups[1].Value == "textarea")
                    value = WebUtility.HtmlDecode(m.Groups[3].Value);
                fields[name] = value;
            }
            for (int i = 0; i < idValues.Length; i += 2)
            {
                string name = NameOf(idValues[i]) ?? idValues[i];
                if (idValues[i + 1] == null) fields.Remove(name); else fields[name] = idValues[i + 1];
            }
            if (button != null)
            {
                Match input = Regex.Match(Html, "<input\\b[^>]*name=\"([^\"]*\\$)?" + button + "\"[^>]*>");
                if (!input.Success)
                    fields["__EVENTTARGET"] = Regex.Match(Html, "__doPostBack\\(&#39;([^&]*\\$)?" + button + "&#39;").Value.Split(new[] { "&#39;" }, StringSplitOptions.None)[1];
                else if (Attr(input.Value, "type") == "image")
                    fields[Attr(input.Value, "name") + ".x"] = fields[Attr(input.Value, "name") + ".y"] = "1";
                else
                    fields[Attr(input.Value, "name")] = Attr(input.Value, "value");
            }
            var body = new StringBuilder();
            foreach (var f in fields)
                body.Append(body.Length > 0 ? "&" : "").Append(WebUtility.UrlEncode(f.Key)).Append('=').Append(WebUtility.UrlEncode(f.Value));
            string action = Attr(Regex.Match(Html, "<form\\b[^>]*>").Value, "action");
            return Send(new Uri(Url, action ?? Url.AbsolutePath), body.ToString());
        }

        /// <summary>The current value of the page's input with this ID.</summary>
        public string Value(string id)
        {
            Match input = Regex.Match(Html, "<input\\b[^>]*name=\"([^\"]*\\$)?" + id + "\"[^>]*>");
            return input.Success ? Attr(input.Value, "value") ?? "" : null;
        }

        string NameOf(string id)
        {
            Match m = Regex.Match(Html, "name=\"(([^\"]*\\$)?" + Regex.Escape(id) + ")\"");
            return m.Success ? m.Groups[1].Value : null;
        }

        static string Attr(string tag, string name)
        {
            Match m = Regex.Match(tag, "\\b" + name + "=\"([^\"]*)\"", RegexOptions.IgnoreCase);
            return m.Success ? WebUtility.HtmlDecode(m.Groups[1].Value) : null;
        }

        string Send(Uri url, string form)
        {
            var request = (HttpWebRequest)WebRequest.Create(url);
            request.CookieContainer = Cookies;
            if (form != null)
            {
                request.Method = "POST";
                request.ContentType = "application/x-www-form-urlencoded";
                byte[] bytes = Encoding.UTF8.GetBytes(form);
                using (Stream s = request.GetRequestStream()) s.Write(bytes, 0, bytes.Length);
            }
            HttpWebResponse response;
            try
            {
                response = (HttpWebResponse)request.GetResponse();
            }
            catch (WebException e) when (e.Response != null)
            {
                response = (HttpWebResponse)e.Response;
            }
            using (response)
            using (var bytes = new MemoryStream())
            {
                response.GetResponseStream().CopyTo(bytes);
                Url = response.ResponseUri;
                // Read as a browser reads it: in the charset the response names, else the one its XML declares.
                string head = response.ContentType + Encoding.ASCII.GetString(bytes.GetBuffer(), 0, (int)Math.Min(bytes.Length, 100));
                Match charset = Regex.Match(head, "(charset=|encoding=['\"])([\\w-]+)");
                return Html = (charset.Success ? Encoding.GetEncoding(charset.Groups[2].Value) : Encoding.UTF8).GetString(bytes.ToArray());
            }
        }
    }
}

// Stand-in for Futureware.MantisConnect (Mantis bug-tracker client, not served by any package registry).
// Talks to the MantisConnect SOAP endpoint (mantisconnect.php) over HTTP: mc_login to connect,
// mc_issue_add to file an issue. When the server cannot be reached the HTTP request throws
// WebException, which the caller reports as a failure.
using System;
using System.IO;
using System.Net;
using System.Security;
using System.Text;
using System.Text.RegularExpressions;

namespace Futureware.MantisConnect
{
    public class Session
    {
        private readonly string m_sUrl;
        private readonly string m_sPassword;
        private readonly NetworkCredential m_oCredential;

        public Session(string url, string username, string password, NetworkCredential networkCredential)
        {
            m_sUrl = url;
            Username = username;
            m_sPassword = password;
            m_oCredential = networkCredential;
            Request = new Request(this);
        }

        public string Username { get; }

        internal string Password { get { return m_sPassword; } }

        public Request Request { get; }

        /// <summary>Logs in to the server (mc_login); throws WebException when it cannot be reached or refuses.</summary>
        public void Connect()
        {
            Call("mc_login", "<username>" + Esc(Username) + "</username><password>" + Esc(m_sPassword) + "</password>");
        }

        internal static string Esc(string s)
        {
            return SecurityElement.Escape(s ?? "");
        }

        /// <summary>Posts one SOAP call and returns the response text; HTTP and SOAP faults throw WebException.</summary>
        internal string Call(string method, string body)
        {
            string envelope =
                "<?xml version=\"1.0\" encoding=\"utf-8\"?>" +
                "<soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\">" +
                "<soap:Body><" + method + " xmlns=\"http://futureware.biz/mantisconnect\">" + body + "</" + method + ">" +
                "</soap:Body></soap:Envelope>";
            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(m_sUrl);
            req.Method = "POST";
            req.ContentType = "text/xml; charset=utf-8";
            req.Headers.Add("SOAPAction", "\"" + m_sUrl + "/" + method + "\"");
            req.Credentials = m_oCredential;
            req.Timeout = 30000;
            byte[] data = Encoding.UTF8.GetBytes(envelope);
            req.ContentLength = data.Length;
            using (Stream s = req.GetRequestStream())
                s.Write(data, 0, data.Length);
            string text;
            using (WebResponse resp = req.GetResponse())
            using (StreamReader r = new StreamReader(resp.GetResponseStream()))
                text = r.ReadToEnd();
            if (text.IndexOf("Fault>", StringComparison.Ordinal) >= 0)
            {
                Match m = Regex.Match(text, "<faultstring[^>]*>(.*?)</faultstring>", RegexOptions.Singleline);
                throw new WebException("Mantis " + method + " failed: " + (m.Success ? m.Groups[1].Value : text),
                    WebExceptionStatus.ProtocolError);
            }
            return text;
        }
    }

    /// <summary>The calls of a session.</summary>
    public class Request
    {
        private readonly Session m_oSession;

        internal Request(Session session) { m_oSession = session; }

        /// <summary>Files the issue (mc_issue_add) and returns its id; throws WebException on failure.</summary>
        public int IssueAdd(Issue issue)
        {
            if (issue == null)
                throw new ArgumentNullException("issue");
            StringBuilder sb = new StringBuilder();
            sb.Append("<username>").Append(Session.Esc(m_oSession.Username)).Append("</username>");
            sb.Append("<password>").Append(Session.Esc(m_oSession.Password)).Append("</password>");
            sb.Append("<issue>");
            Ref(sb, "project", issue.Project);
            Ref(sb, "priority", issue.Priority);
            Ref(sb, "severity", issue.Severity);
            Ref(sb, "reproducibility", issue.Reproducibility);
            Text(sb, "category", issue.Category == null ? null : issue.Category.Name);
            Text(sb, "summary", issue.Summary);
            Text(sb, "description", issue.Description);
            Text(sb, "version", issue.ProductVersion);
            if (issue.ReportedBy != null)
                sb.Append("<reporter><name>").Append(Session.Esc(issue.ReportedBy.Name)).Append("</name></reporter>");
            sb.Append("</issue>");
            string text = m_oSession.Call("mc_issue_add", sb.ToString());
            Match m = Regex.Match(text, "<return[^>]*>\\s*(\\d+)\\s*</return>");
            return m.Success ? int.Parse(m.Groups[1].Value) : 0;
        }

        private static void Ref(StringBuilder sb, string tag, ObjectRef r)
        {
            if (r != null)
                sb.Append('<').Append(tag).Append("><name>").Append(Session.Esc(r.Name)).Append("</name></").Append(tag).Append('>');
        }

        private static void Text(StringBuilder sb, string tag, string value)
        {
            if (value != null)
                sb.Append('<').Append(tag).Append('>').Append(Session.Esc(value)).Append("</").Append(tag).Append('>');
        }
    }
}

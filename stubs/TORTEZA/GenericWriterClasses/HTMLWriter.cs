// Replacement of the maker's HTML writer: each contact is a page of its own with a table of its
// fields, so that files of several contacts joined together still read as pages.
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using TORTEZA.SysMessagingItems;
using TORTEZA.Writer;

namespace TORTEZA.GenericWriterClasses
{
    public class HTMLWriter : ContactWriter
    {
        public HTMLWriter(CreateWriterParams p_objWriterParams) : base(p_objWriterParams)
        {
        }

        protected override string Extension
        {
            get { return ".html"; }
        }

        protected override void Write(string p_strPath, bool p_append, ContactItem p_objContact)
        {
            string title = WebUtility.HtmlEncode(p_objContact.FullName ?? p_objContact.FirstName ?? p_objContact.LastName ?? "Contact");
            var html = new StringBuilder();
            html.AppendLine("<!DOCTYPE html>");
            html.AppendLine("<html><head><meta charset=\"utf-8\"><title>" + title + "</title></head><body>");
            html.AppendLine("<h2>" + title + "</h2>");
            html.AppendLine("<table border=\"1\" cellpadding=\"4\">");
            foreach (KeyValuePair<string, string> field in Fields(p_objContact))
                html.AppendLine("<tr><th align=\"left\">" + WebUtility.HtmlEncode(field.Key) + "</th><td>" + WebUtility.HtmlEncode(field.Value) + "</td></tr>");
            html.AppendLine("</table>");
            html.AppendLine("</body></html>");
            File.AppendAllText(p_strPath, html.ToString(), FileEncoding);
        }
    }
}

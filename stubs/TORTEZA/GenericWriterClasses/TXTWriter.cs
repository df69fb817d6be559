// Replacement of the maker's text writer: one "Label: value" line a field, a blank line after each
// contact.
using System.Collections.Generic;
using System.IO;
using System.Text;
using TORTEZA.SysMessagingItems;
using TORTEZA.Writer;

namespace TORTEZA.GenericWriterClasses
{
    public class TXTWriter : ContactWriter
    {
        public TXTWriter(CreateWriterParams p_objWriterParams) : base(p_objWriterParams)
        {
        }

        protected override string Extension
        {
            get { return ".txt"; }
        }

        protected override void Write(string p_strPath, bool p_append, ContactItem p_objContact)
        {
            var text = new StringBuilder();
            foreach (KeyValuePair<string, string> field in Fields(p_objContact))
                text.AppendLine(field.Key + ": " + field.Value);
            text.AppendLine();
            File.AppendAllText(p_strPath, text.ToString(), FileEncoding);
        }
    }
}

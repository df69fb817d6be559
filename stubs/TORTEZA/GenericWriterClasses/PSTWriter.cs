// Stand-in for the maker's PST writer. It writes no real PST file: Outlook's PST format can't be
// had here. It keeps each contact that it is given, in a plain text form of its own, in the file
// that its CreateWriterParams path names (.pst added when the path has no extension).
using System.Collections.Generic;
using System.IO;
using System.Text;
using TORTEZA.SysMessagingItems;
using TORTEZA.Writer;
using TORTEZA.Writer.SysWriterCommon;

namespace TORTEZA.GenericWriterClasses
{
    public class PSTWriter : ContactWriter
    {
        private string m_strFilePath;

        public PSTWriter(CreateWriterParams p_objWriterParams) : base(p_objWriterParams)
        {
        }

        protected override string Extension
        {
            get { return ".pst"; }
        }

        /// <summary>
        /// Every contact goes into the one file: with Mode.Create a new one, made at the first contact.
        /// </summary>
        protected override string FilePath(CreateParamsEx p_objParams)
        {
            if (m_strFilePath == null)
            {
                string path = m_objWriterParams.p_strPath;
                if (!Path.HasExtension(path))
                    path += Extension;
                m_strFilePath = AddsToFile ? path : FreePath(path);
            }
            return m_strFilePath;
        }

        protected override void Write(string p_strPath, bool p_append, ContactItem p_objContact)
        {
            var text = new StringBuilder("BEGIN:CONTACT\r\n");
            foreach (KeyValuePair<string, string> field in Fields(p_objContact))
                text.Append(field.Key + ": " + field.Value.Replace("\r\n", "\\n").Replace("\n", "\\n") + "\r\n");
            text.Append("END:CONTACT\r\n");
            File.AppendAllText(p_strPath, text.ToString(), FileEncoding);
        }
    }
}

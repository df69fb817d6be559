// Replacement of the maker's generic writers: what the HTML, TXT, PDF, Google CSV and PST stand-in
// writers share.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using TORTEZA.SysMessagingItems;
using TORTEZA.Writer;
using TORTEZA.Writer.SysWriterCommon;

namespace TORTEZA.GenericWriterClasses
{
    /// <summary>
    /// Writes each contact to DestinationFolderPath\DestinationFileNameWithoutExtension plus the
    /// extension. Mode.Append adds to that file when it exists; Mode.Create makes a new file, adding
    /// "(n)" to a name that is taken.
    /// </summary>
    public abstract class ContactWriter : IWriter
    {
        protected static readonly Encoding FileEncoding = new UTF8Encoding(false);
        protected readonly CreateWriterParams m_objWriterParams;

        protected ContactWriter(CreateWriterParams p_objWriterParams)
        {
            m_objWriterParams = p_objWriterParams;
        }

        protected abstract string Extension { get; }

        /// <summary>
        /// Whether an existing file is added to.
        /// </summary>
        protected virtual bool AddsToFile
        {
            get { return m_objWriterParams.objMode == Mode.Append; }
        }

        /// <summary>
        /// Writes the contact to the file; append is true when the file exists and is added to.
        /// </summary>
        protected abstract void Write(string p_strPath, bool p_append, ContactItem p_objContact);

        public bool AddItem(Folder p_objFolder, CreateParamsEx p_objParams)
        {
            ContactItem contact = p_objParams.objGenericMsgItem as ContactItem;
            if (contact == null)
                return false;
            try
            {
                string path = FilePath(p_objParams);
                Write(path, File.Exists(path), contact);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// The file that the contact goes into: the existing file when it is added to, else a free name.
        /// </summary>
        protected virtual string FilePath(CreateParamsEx p_objParams)
        {
            string path = Path.Combine(p_objParams.DestinationFolderPath, p_objParams.DestinationFileNameWithoutExtension + Extension);
            return AddsToFile && File.Exists(path) ? path : FreePath(path);
        }

        /// <summary>
        /// The path itself when no file has it, else the first free "name(n).ext".
        /// </summary>
        protected static string FreePath(string p_strPath)
        {
            string free = p_strPath;
            for (int count = 1; File.Exists(free); count++)
                free = Path.Combine(Path.GetDirectoryName(p_strPath), Path.GetFileNameWithoutExtension(p_strPath) + "(" + count + ")" + Path.GetExtension(p_strPath));
            return free;
        }

        /// <summary>
        /// Each field that the contact has set, with a label made from its name ("Home Address City").
        /// </summary>
        protected static List<KeyValuePair<string, string>> Fields(ContactItem p_objContact)
        {
            var fields = new List<KeyValuePair<string, string>>();
            foreach (PropertyInfo property in typeof(ContactItem).GetProperties())
            {
                if (property.Name == "OutlookVersion")
                    continue;
                string value = Text(property.GetValue(p_objContact, null));
                if (value != null)
                    fields.Add(new KeyValuePair<string, string>(Regex.Replace(property.Name, "(?<=[a-z0-9])(?=[A-Z])", " "), value));
            }
            return fields;
        }

        /// <summary>
        /// A field's text: null when the field is not set.
        /// </summary>
        protected static string Text(object p_value)
        {
            if (p_value is DateTime)
                return (DateTime)p_value == DateTime.MinValue ? null : ((DateTime)p_value).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
            if (p_value is int)
                return (int)p_value == 1 ? "Female" : (int)p_value == 2 ? "Male" : null;
            return (string)p_value;
        }
    }
}

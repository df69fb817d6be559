/*
 * Turns each contact handed to AddItem into vCard text and appends it to a .vcf file; any failure
 * is logged and reported as false rather than thrown. AddItem chooses the path. In single-file
 * mode the first call's path, found by FilePath, is kept in m_strSingleFilePath and reused for
 * every later card of this writer; otherwise each call picks a new path. Card builds the property
 * lines in a fixed order and skips absent values. It passes each simple value to Property, which
 * picks plain, escaped or quoted-printable form, while structured values go straight through
 * Escape.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using TORTEZA.SysMessagingItems;
using TORTEZA.Writer;
using TORTEZA.Writer.SysWriterCommon;

namespace TORTEZA.VcardWriter
{
    /// <summary>
    /// Writes contacts as vCards, version 2.1 or 3.0 as each contact's OutlookVersion says. With
    /// m_CreateSingleVCardFile every card goes into the one .vcf that the first card created; else
    /// each contact gets a .vcf of its own.
    /// </summary>
    public class VcardWriter : IWriter
    {
        /// <summary>
        /// Without a byte order mark, a new file starts directly with BEGIN:VCARD.
        /// </summary>
        private static readonly Encoding FileEncoding = new UTF8Encoding(false);
        private readonly CreateWriterParams m_objWriterParams;
        /// <summary>
        /// Null until the first card is written in single-file mode, then kept for the life of this
        /// writer.
        /// </summary>
        private string m_strSingleFilePath;

        public VcardWriter(CreateWriterParams p_objWriterParams)
        {
            m_objWriterParams = p_objWriterParams;
        }

        public bool AddItem(Folder p_objFolder, CreateParamsEx p_objParams)
        {
            try
            {
                ContactItem contact = (ContactItem)p_objParams.objGenericMsgItem;
                // In single-file mode only the first card's DestinationFileNameWithoutExtension
                // names the file; later cards' names are ignored.
                string path = p_objParams.m_CreateSingleVCardFile && m_strSingleFilePath != null
                    ? m_strSingleFilePath
                    : FilePath(Path.Combine(p_objParams.DestinationFolderPath, p_objParams.DestinationFileNameWithoutExtension + ".vcf"));
                // Assigned on every single-file call; after the first, it gets the same value
                // again.
                if (p_objParams.m_CreateSingleVCardFile)
                    m_strSingleFilePath = path;
                // AppendAllText creates a missing file, so the first card creates it and later
                // cards go after it.
                File.AppendAllText(path, Card(contact), FileEncoding);
                return true;
            }
            catch (Exception ex)
            {
                // A failed cast, for an item that is not a ContactItem, ends here as well as file
                // errors.
                MessageClass.m_ObjLogger.Error("VcardWriter -> AddItem()", ex);
                return false;
            }
        }

        /// <summary>
        /// With Mode.Append the path itself; with Mode.Create the path, or "name(n).vcf" when the name
        /// is taken.
        /// </summary>
        private string FilePath(string p_strPath)
        {
            string path = p_strPath;
            // Only Mode.Create looks for a free name; other modes return the path unchanged and
            // append to an existing file. Each try is built from the original name, so the
            // suffixes don't stack: if Ann.vcf and Ann(1).vcf exist, the result is Ann(2).vcf.
            for (int count = 1; m_objWriterParams.objMode == Mode.Create && File.Exists(path); count++)
                path = Path.Combine(Path.GetDirectoryName(p_strPath), Path.GetFileNameWithoutExtension(p_strPath) + "(" + count + ").vcf");
            return path;
        }

        private static string Card(ContactItem c)
        {
            // Any OutlookVersion other than exactly "3.0", null included, gives a 2.1 card.
            bool v3 = c.OutlookVersion == "3.0";
            var lines = new List<string>();
            Action<string, string> add = (name, value) =>
            {
                // Only null is skipped; an empty string still writes a line such as "TITLE:".
                if (value != null)
                    lines.Add(Property(name, value, v3));
            };
            Action<string, string[]> addParts = (name, parts) =>
            {
                // The line is written when at least one part is set, and null parts become empty
                // fields between semicolons. These values bypass Property, so in 2.1 they are
                // never quoted-printable and only have ';' escaped.
                if (Array.Exists(parts, part => part != null))
                    lines.Add(name + ":" + string.Join(";", Array.ConvertAll(parts, part => Escape(part ?? "", v3))));
            };
            string work = v3 ? ";TYPE=WORK" : ";WORK";
            string home = v3 ? ";TYPE=HOME" : ";HOME";
            // For example, "WORK;VOICE" becomes ";TYPE=WORK,VOICE" in 3.0 and ";WORK;VOICE" in
            // 2.1.
            Func<string, string> type = names => v3 ? ";TYPE=" + names.Replace(';', ',') : ";" + names;

            lines.Add("BEGIN:VCARD");
            lines.Add("VERSION:" + (v3 ? "3.0" : "2.1"));
            // The N parts run family, given, additional, prefix, suffix, so Title fills the
            // prefix.
            addParts("N", new[] { c.LastName, c.FirstName, c.MiddleName, c.Title, c.Suffix });
            // Version 3.0 requires FN, so the name parts stand in for a missing full name.
            add("FN", c.FullName ?? (v3 ? string.Join(" ", new[] { c.FirstName, c.MiddleName, c.LastName }).Trim() : null));
            if (v3)
                add("NICKNAME", c.NickName);
            // With no department, ORG has a single part; with neither company nor department, no
            // ORG line is written.
            addParts("ORG", c.Department == null ? new[] { c.CompanyName } : new[] { c.CompanyName, c.Department });
            add("TITLE", c.JobTitle);
            add("ROLE", c.Profession);
            // DateTime.MinValue means no birthday, so no BDAY line is written.
            if (c.Birthday != DateTime.MinValue)
                add("BDAY", c.Birthday.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
            foreach (string email in new[] { c.Email1Address, c.Email2Address, c.Email3Address })
                add("EMAIL" + type("INTERNET"), email);
            // vCard 2.1 lists TLX among the e-mail types, so the telex number goes out as an EMAIL
            // line.
            add("EMAIL" + type("TLX"), c.TelexNumber);
            add("TEL" + type("WORK;VOICE"), c.BusinessTelephoneNumber);
            add("TEL" + type("WORK;VOICE"), c.Business2TelephoneNumber);
            add("TEL" + type("WORK;FAX"), c.BusinessFaxNumber);
            add("TEL" + type("HOME;VOICE"), c.HomeTelephoneNumber);
            add("TEL" + type("HOME;VOICE"), c.Home2TelephoneNumber);
            add("TEL" + type("HOME;FAX"), c.HomeFaxNumber);
            add("TEL" + type("CELL;VOICE"), c.MobileTelephoneNumber);
            add("TEL" + type("VOICE"), c.OtherTelephoneNumber);
            add("TEL" + type("FAX"), c.OtherFaxNumber);
            add("TEL" + type("PREF;VOICE"), c.PrimaryTelephoneNumber);
            add("TEL" + type("WORK;PREF"), c.CompanyMainTelephoneNumber);
            add("TEL" + type("VOICE"), c.CallbackTelephoneNumber);
            add("TEL" + type("VOICE"), c.AssistantTelephoneNumber);
            add("TEL" + type("CAR"), c.CarTelephoneNumber);
            add("TEL" + type("VOICE"), c.RadioTelephoneNumber);
            add("TEL" + type("PAGER"), c.PagerNumber);
            add("TEL" + type("ISDN"), c.ISDNNumber);
            add("TEL" + type("VOICE"), c.TTYTDDTelephoneNumber);
            // ADR has seven parts, and the first two, post office box and extended address, are
            // always empty. A city alone gives "ADR;WORK:;;;Oslo;;;" in 2.1.
            addParts("ADR" + work, new[] { null, null, c.BusinessAddressStreet, c.BusinessAddressCity, c.BusinessAddressState, c.BusinessAddressPostalCode, c.BusinessAddressCountry });
            addParts("ADR" + home, new[] { null, null, c.HomeAddressStreet, c.HomeAddressCity, c.HomeAddressState, c.HomeAddressPostalCode, c.HomeAddressCountry });
            addParts("ADR", new[] { null, null, c.OtherAddressStreet, c.OtherAddressCity, c.OtherAddressState, c.OtherAddressPostalCode, c.OtherAddressCountry });
            // Labels go through Property, so a multi-line address becomes \n escapes in 3.0 and
            // quoted-printable in 2.1, because CR and LF fall below ' '.
            add("LABEL" + work, c.BusinessAddress);
            add("LABEL" + home, c.HomeAddress);
            add("LABEL", c.OtherAddress);
            add("LABEL" + type("POSTAL"), c.MailingAddress);
            add("URL", c.WebPage);
            add("URL" + work, c.BusinessHomePage);
            if (v3)
                add("CATEGORIES", c.Categories);
            // Notes wins, and Body is used only when Notes is null.
            add("NOTE", c.Notes ?? c.Body);
            lines.Add("END:VCARD");
            // The trailing CRLF makes the next card appended to the same file start on a line of
            // its own.
            return string.Join("\r\n", lines.ToArray()) + "\r\n";
        }

        /// <summary>
        /// One content line. Version 2.1 carries a value that is not plain ASCII on one line as
        /// quoted-printable UTF-8; 3.0 escapes it.
        /// </summary>
        private static string Property(string p_strName, string p_strValue, bool p_v3)
        {
            if (p_v3)
                return p_strName + ":" + Escape(p_strValue, true);
            foreach (char ch in p_strValue)
            {
                // A single character outside ' '..'~' sends the whole value to quoted-printable.
                if (ch < ' ' || ch > '~')
                {
                    var encoded = new StringBuilder();
                    foreach (byte b in Encoding.UTF8.GetBytes(p_strValue))
                        encoded.Append(b >= 33 && b <= 126 && b != '=' || b == ' ' ? ((char)b).ToString() : "=" + b.ToString("X2"));
                    return p_strName + ";ENCODING=QUOTED-PRINTABLE;CHARSET=UTF-8:" + encoded;
                }
            }
            // The quoted-printable branch above returns without this escaping, so ';' is escaped
            // only in plain values.
            return p_strName + ":" + Escape(p_strValue, false);
        }

        private static string Escape(string p_strValue, bool p_v3)
        {
            // In 2.1 only semicolons are escaped; commas and backslashes stay as they are.
            if (!p_v3)
                return p_strValue.Replace(";", "\\;");
            // Backslashes are doubled first, so the backslashes added after them are not doubled
            // again. CRLF is replaced before LF, so it gives one \n and not two. For example,
            // "a,b;c" becomes "a\,b\;c".
            return p_strValue.Replace("\\", "\\\\").Replace(";", "\\;").Replace(",", "\\,").Replace("\r\n", "\\n").Replace("\n", "\\n");
        }
    }
}

// Replacement of the maker's Google CSV writer: Google's contact import header, one row a contact.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using TORTEZA.SysMessagingItems;
using TORTEZA.Writer;

namespace TORTEZA.GenericWriterClasses
{
    public class GoogleCSVWriter : ContactWriter
    {
        // Each column with the field that fills it; a "- Type" column holds its label when the value
        // beside it is set.
        private static readonly List<KeyValuePair<string, Func<ContactItem, object>>> Columns = new List<KeyValuePair<string, Func<ContactItem, object>>>();

        static GoogleCSVWriter()
        {
            Column("Name", c => c.FullName);
            Column("Given Name", c => c.FirstName);
            Column("Additional Name", c => c.MiddleName);
            Column("Family Name", c => c.LastName);
            Column("Name Prefix", c => c.Title);
            Column("Name Suffix", c => c.Suffix);
            Column("Initials", c => c.Initials);
            Column("Nickname", c => c.NickName);
            Column("Birthday", c => c.Birthday);
            Column("Gender", c => c.Gender);
            Column("Occupation", c => c.Profession);
            Column("Hobby", c => c.Hobby);
            Column("Notes", c => c.Notes ?? c.Body);
            Column("Group Membership", c => c.Categories);
            Typed("E-mail 1", "* Internet", c => c.Email1Address);
            Typed("E-mail 2", "Internet", c => c.Email2Address);
            Typed("E-mail 3", "Internet", c => c.Email3Address);
            Typed("IM 1", "Other", c => c.IMAddress);
            int phone = 1;
            foreach (var type in new KeyValuePair<string, Func<ContactItem, object>>[]
            {
                Pair("Work", c => c.BusinessTelephoneNumber), Pair("Work", c => c.Business2TelephoneNumber),
                Pair("Work Fax", c => c.BusinessFaxNumber), Pair("Home", c => c.HomeTelephoneNumber),
                Pair("Home", c => c.Home2TelephoneNumber), Pair("Home Fax", c => c.HomeFaxNumber),
                Pair("Mobile", c => c.MobileTelephoneNumber), Pair("Other", c => c.OtherTelephoneNumber),
                Pair("Other Fax", c => c.OtherFaxNumber), Pair("Main", c => c.PrimaryTelephoneNumber),
                Pair("Company Main", c => c.CompanyMainTelephoneNumber), Pair("Callback", c => c.CallbackTelephoneNumber),
                Pair("Assistant", c => c.AssistantTelephoneNumber), Pair("Car", c => c.CarTelephoneNumber),
                Pair("Radio", c => c.RadioTelephoneNumber), Pair("Pager", c => c.PagerNumber), Pair("Telex", c => c.TelexNumber),
                Pair("ISDN", c => c.ISDNNumber), Pair("TTY/TDD", c => c.TTYTDDTelephoneNumber)
            })
                Typed("Phone " + phone++, type.Key, type.Value);
            Address(1, "Work", c => c.BusinessAddress, c => c.BusinessAddressStreet, c => c.BusinessAddressCity,
                c => c.BusinessAddressState, c => c.BusinessAddressPostalCode, c => c.BusinessAddressCountry);
            Address(2, "Home", c => c.HomeAddress, c => c.HomeAddressStreet, c => c.HomeAddressCity,
                c => c.HomeAddressState, c => c.HomeAddressPostalCode, c => c.HomeAddressCountry);
            Address(3, "Other", c => c.OtherAddress, c => c.OtherAddressStreet, c => c.OtherAddressCity,
                c => c.OtherAddressState, c => c.OtherAddressPostalCode, c => c.OtherAddressCountry);
            Typed("Address 4", "Mailing", c => c.MailingAddress);
            Typed("Organization 1", "", c => c.CompanyName, "Name");
            Column("Organization 1 - Title", c => c.JobTitle);
            Column("Organization 1 - Department", c => c.Department);
            Typed("Website 1", "Home Page", c => c.WebPage);
            Typed("Website 2", "Work", c => c.BusinessHomePage);
            Typed("Relation 1", "Spouse", c => c.Spouse);
            Typed("Relation 2", "Manager", c => c.ManagerName);
            Typed("Relation 3", "Assistant", c => c.AssistantName);
            Typed("Event 1", "Anniversary", c => c.Anniversary);
            Typed("Custom Field 1", "E-mail Display Name", c => c.Email1DisplayName);
        }

        public GoogleCSVWriter(CreateWriterParams p_objWriterParams) : base(p_objWriterParams)
        {
        }

        protected override string Extension
        {
            get { return ".csv"; }
        }

        protected override void Write(string p_strPath, bool p_append, ContactItem p_objContact)
        {
            string row = string.Join(",", Columns.Select(column => Quote(Text(column.Value(p_objContact)))).ToArray()) + "\r\n";
            if (!p_append)
                row = string.Join(",", Columns.Select(column => Quote(column.Key)).ToArray()) + "\r\n" + row;
            File.AppendAllText(p_strPath, row, FileEncoding);
        }

        private static string Quote(string p_strField)
        {
            if (p_strField == null)
                return "";
            return p_strField.IndexOfAny(new[] { ',', '"', '\r', '\n' }) < 0 ? p_strField : "\"" + p_strField.Replace("\"", "\"\"") + "\"";
        }

        private static KeyValuePair<string, Func<ContactItem, object>> Pair(string p_strName, Func<ContactItem, object> p_field)
        {
            return new KeyValuePair<string, Func<ContactItem, object>>(p_strName, p_field);
        }

        private static void Column(string p_strName, Func<ContactItem, object> p_field)
        {
            Columns.Add(Pair(p_strName, p_field));
        }

        private static void Typed(string p_strName, string p_strType, Func<ContactItem, object> p_field, string p_strValueColumn = "Value")
        {
            Column(p_strName + " - Type", c => Text(p_field(c)) == null ? null : p_strType);
            Column(p_strName + " - " + p_strValueColumn, p_field);
        }

        private static void Address(int p_number, string p_strType, Func<ContactItem, object> p_formatted, params Func<ContactItem, object>[] p_parts)
        {
            string name = "Address " + p_number;
            Column(name + " - Type", c => new[] { p_formatted }.Concat(p_parts).Any(part => part(c) != null) ? p_strType : null);
            Column(name + " - Formatted", p_formatted);
            string[] partNames = { "Street", "City", "Region", "Postal Code", "Country" };
            for (int i = 0; i < partNames.Length; i++)
                Column(name + " - " + partNames[i], p_parts[i]);
        }
    }
}

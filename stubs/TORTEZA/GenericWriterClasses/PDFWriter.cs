// Replacement of the maker's PDF writer, with iTextSharp: one file a contact, which the converter
// merges when one file for all contacts is asked for.
using System.Collections.Generic;
using System.IO;
using iTextSharp.text;
using iTextSharp.text.pdf;
using TORTEZA.SysMessagingItems;
using TORTEZA.Writer;

namespace TORTEZA.GenericWriterClasses
{
    public class PDFWriter : ContactWriter
    {
        public PDFWriter(CreateWriterParams p_objWriterParams) : base(p_objWriterParams)
        {
        }

        protected override string Extension
        {
            get { return ".pdf"; }
        }

        /// <summary>
        /// A PDF can't be added to, so each contact makes a new file whatever the mode.
        /// </summary>
        protected override bool AddsToFile
        {
            get { return false; }
        }

        protected override void Write(string p_strPath, bool p_append, ContactItem p_objContact)
        {
            using (var stream = new FileStream(p_strPath, FileMode.CreateNew))
            {
                var document = new Document(PageSize.A4);
                PdfWriter.GetInstance(document, stream);
                document.Open();
                document.Add(new Paragraph(p_objContact.FullName ?? p_objContact.FirstName ?? p_objContact.LastName ?? "Contact",
                    FontFactory.GetFont(FontFactory.HELVETICA_BOLD, 14)));
                PdfPTable table = new PdfPTable(2);
                table.SpacingBefore = 8;
                foreach (KeyValuePair<string, string> field in Fields(p_objContact))
                {
                    table.AddCell(new Phrase(field.Key, FontFactory.GetFont(FontFactory.HELVETICA_BOLD, 10)));
                    table.AddCell(new Phrase(field.Value, FontFactory.GetFont(FontFactory.HELVETICA, 10)));
                }
                document.Add(table);
                document.Close();
            }
        }
    }
}

/*
 * Builds the test inputs. Contacts makes a header row plus numbered contact rows. WriteXlsx packs
 * rows into a minimal one-sheet workbook zip with every cell stored as inline text. WriteCsv
 * writes each field quoted and comma-separated, one row per line.
 */
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Text;

namespace ExcelContactsConverter.Tests
{
    /// <summary>
    /// Writes the small spreadsheets that the tests read.
    /// </summary>
    internal static class Sheets
    {
        /// <summary>
        /// Nine column names; ReadTests expects the grid headers to match them in this order.
        /// </summary>
        public static readonly string[] Header = { "First Name", "Last Name", "Full Name", "E-mail", "Company", "Business Address", "Prefix", "Other Zip", "Anniversary" };

        /// <summary>
        /// The header row and p_count contacts: row n is "First n", "Last n", "Contact n", ...
        /// </summary>
        public static string[][] Contacts(int p_count)
        {
            return new[] { Header }.Concat(Enumerable.Range(1, p_count).Select(n => new[]
            {
                "First " + n, "Last " + n, "Contact " + n, "contact" + n + "@example.com", "Company, " + n,
                n + " Main Street", "Dr.", "Z" + n, "2020-05-" + (n % 28 + 1).ToString("00")
            })).ToArray();
        }

        /// <summary>
        /// A workbook of one sheet with the rows as inline text cells.
        /// </summary>
        public static void WriteXlsx(string p_strPath, string[][] p_rows)
        {
            // The worksheet XML is built first; no shared strings part is needed because every
            // cell carries its text inline.
            var sheet = new StringBuilder("<?xml version=\"1.0\" encoding=\"UTF-8\"?><worksheet xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\"><sheetData>");
            for (int r = 0; r < p_rows.Length; r++)
            {
                // Spreadsheet rows are numbered from 1, so array row r becomes row r + 1.
                sheet.Append("<row r=\"" + (r + 1) + "\">");
                // Cell references use the single letter 'A' + c, so a row can hold at most 26
                // cells. HtmlEncode escapes characters such as & and < so the text stays valid
                // XML.
                for (int c = 0; c < p_rows[r].Length; c++)
                    sheet.Append("<c r=\"" + (char)('A' + c) + (r + 1) + "\" t=\"inlineStr\"><is><t>" + WebUtility.HtmlEncode(p_rows[r][c]) + "</t></is></c>");
                sheet.Append("</row>");
            }
            sheet.Append("</sheetData></worksheet>");

            // The five parts link up as follows. The content types declare the workbook and the
            // sheet. The package relationship points to xl/workbook.xml. The workbook's rId1
            // relationship points to the worksheet, which is written last.
            using (ZipArchive zip = ZipFile.Open(p_strPath, ZipArchiveMode.Create))
            {
                Add(zip, "[Content_Types].xml", "<?xml version=\"1.0\" encoding=\"UTF-8\"?><Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\"><Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/><Default Extension=\"xml\" ContentType=\"application/xml\"/><Override PartName=\"/xl/workbook.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml\"/><Override PartName=\"/xl/worksheets/sheet1.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml\"/></Types>");
                Add(zip, "_rels/.rels", "<?xml version=\"1.0\" encoding=\"UTF-8\"?><Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument\" Target=\"xl/workbook.xml\"/></Relationships>");
                Add(zip, "xl/workbook.xml", "<?xml version=\"1.0\" encoding=\"UTF-8\"?><workbook xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\" xmlns:r=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships\"><sheets><sheet name=\"Contacts\" sheetId=\"1\" r:id=\"rId1\"/></sheets></workbook>");
                Add(zip, "xl/_rels/workbook.xml.rels", "<?xml version=\"1.0\" encoding=\"UTF-8\"?><Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/worksheet\" Target=\"worksheets/sheet1.xml\"/></Relationships>");
                Add(zip, "xl/worksheets/sheet1.xml", sheet.ToString());
            }
        }

        public static void WriteCsv(string p_strPath, string[][] p_rows)
        {
            // Each field is wrapped in double quotes, so a field containing a comma stays one
            // field.
            File.WriteAllLines(p_strPath, p_rows.Select(row => string.Join(",", row.Select(field => "\"" + field + "\""))));
        }

        private static void Add(ZipArchive p_zip, string p_strName, string p_strText)
        {
            // Disposing the writer flushes the text and closes the entry stream before the next
            // CreateEntry, because Create mode allows only one open entry at a time.
            using (var writer = new StreamWriter(p_zip.CreateEntry(p_strName).Open()))
                writer.Write(p_strText);
        }
    }
}

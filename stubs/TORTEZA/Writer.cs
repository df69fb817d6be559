// Replacement of the maker's writer framework: what the converter and its writers share.
using TORTEZA.SysMessagingItems;

namespace TORTEZA.Writer
{
    /// <summary>
    /// A writer of one export format.
    /// </summary>
    public interface IWriter
    {
        /// <summary>
        /// Writes the contact in p_objParams.objGenericMsgItem; false when it could not.
        /// </summary>
        bool AddItem(Folder p_objFolder, SysWriterCommon.CreateParamsEx p_objParams);
    }

    /// <summary>
    /// Append adds to the file when it exists; Create makes a new file, adding "(n)" to a name that is
    /// taken.
    /// </summary>
    public enum Mode
    {
        Append,
        Create
    }

    /// <summary>
    /// What a writer's constructor is given.
    /// </summary>
    public class CreateWriterParams
    {
        public string p_strPath;
        public Mode objMode;
    }

    /// <summary>
    /// The writer names that XML/Writers.xml lists.
    /// </summary>
    public static class WriterNames
    {
        public const string PDFWriter = "PDFWriter";
        public const string HTMLWriter2 = "HTMLWriter2";
        public const string PSTWriter = "PSTWriter";
        public const string TXTWriter = "TXTWriter";
        public const string VcardWriter = "VcardWriter";
        public const string GoogleCSVWriter = "GoogleCSVWriter";
        public const string CSVWriter = "CSVWriter";
    }

    public enum ExportAS
    {
        PDF,
        HTML,
        PST,
        TEXT,
        VCard,
        GoogleCSV,
        CSV
    }

    public class ExportInfo
    {
        public ExportAS ExpAs { get; set; }
        public string WriterName { get; set; }
        public string DestFolderPath { get; set; }
    }
}

namespace TORTEZA.Writer.SysWriterCommon
{
    using System.Collections.Generic;

    public class CSVParams
    {
        public string csv_file_name;
        public Dictionary<string, string> properties;
    }

    /// <summary>
    /// What a writer is given with each contact: the file is
    /// DestinationFolderPath\DestinationFileNameWithoutExtension plus the format's extension.
    /// </summary>
    public class CreateParamsEx
    {
        public bool m_CreateSingleVCardFile;

        public CreateParamsEx(bool p_singleFile, string p_destinationFolderPath)
        {
            ExportInToSingleVcard = p_singleFile;
            DestinationFolderPath = p_destinationFolderPath;
        }

        public string DestinationFolderPath { get; set; }
        public string DestinationFileNameWithoutExtension { get; set; }
        public bool ExportInToSingleVcard { get; set; }
        public object objGenericMsgItem { get; set; }
    }
}

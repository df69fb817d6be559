using log4net;
using SR = System.Text.RegularExpressions;

namespace TORTEZA.VcardWriter
{
    public class MessageClass
    {
        /// <summary>
        /// Created once, before first use of this class, and shared by all callers.
        /// </summary>
        internal static ILog m_ObjLogger = LogManager.GetLogger("");

        /// <summary>
        /// The folder (or, for an existing PST, the file) that the current export writes to.
        /// </summary>
        public static string destinationpath;

        /// <summary>
        /// The writer list's file name in the XML folder beside the program, and its element name.
        /// </summary>
        public const string WriterXmlFilePath = "Writers.xml";
        public const string WriterXMLTagName = "Writer";
    }
}

using Utility;
using log4net;
using SR = System.Text.RegularExpressions;

namespace TORTEZA.VcardWriter
{
    class MessageClass
    {
        /// <summary>
        /// Created once, before first use of this class, and shared by all callers.
        /// </summary>
        internal static ILog m_ObjLogger = LogManager.GetLogger("");
    }
}

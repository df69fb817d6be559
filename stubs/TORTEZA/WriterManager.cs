// Replacement of the maker's writer manager, writer list attributes and file protection.
using System;
using System.IO;
using System.Reflection;

namespace TORTEZA.WriterManager
{
    public class WriterManager
    {
        /// <summary>
        /// Loads the DLL and creates the class with the given constructor arguments.
        /// </summary>
        public object GetWriter(string p_strDllPath, string p_strClassName, object[] p_objParams)
        {
            Type writerType = Assembly.LoadFrom(p_strDllPath).GetType(p_strClassName, true);
            return Activator.CreateInstance(writerType, p_objParams);
        }
    }
}

namespace TORTEZA.MailExaminerCommon
{
    /// <summary>
    /// The attribute names of a Writer element in XML/Writers.xml.
    /// </summary>
    public static class RdrWriXMlAttributes
    {
        public const string Name = "Name";
        public const string Dll = "Dll";
        public const string ClassName = "ClassName";
        public const string Version = "Version";
    }
}

namespace TORTEZA
{
    /// <summary>
    /// The maker's protection scheme is not re-created here: the writer list ships as plain XML and is
    /// returned as it is.
    /// </summary>
    public class FileProtection
    {
        public string DecryptXMLFile(string p_strFilePath)
        {
            return File.ReadAllText(p_strFilePath);
        }
    }
}

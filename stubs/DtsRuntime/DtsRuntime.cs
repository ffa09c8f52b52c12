// Plain stand-in for the SSIS runtime (Microsoft.SqlServer.Dts.Runtime.Wrapper), an engine that runs
// on Windows only: just the members DTSXRunner calls. A package is loaded as XML and runs no task;
// Execute returns the result stated by the attribute ExecResult of the package's root element
// (Success, Failure, Completion or Canceled; Success when the attribute is absent).
using System;
using System.Xml;

namespace Microsoft.SqlServer.Dts.Runtime.Wrapper
{
    public enum DTSExecResult
    {
        DTSER_SUCCESS = 0,
        DTSER_FAILURE = 1,
        DTSER_COMPLETION = 2,
        DTSER_CANCELED = 3
    }

    /// <summary>
    /// Events raised while a package runs; the stand-in raises none.
    /// </summary>
    public interface IDTSEvents90
    {
    }

    public interface IDTSPackage90
    {
        void ImportConfigurationFile(string str);
        DTSExecResult Execute();
    }

    public class Application
    {
        /// <summary>
        /// Loads the package file as XML; a missing or malformed file throws.
        /// </summary>
        public IDTSPackage90 LoadPackage(string fileName, bool useCachedEncryption, IDTSEvents90 pEvents)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(fileName);
            return new Package(doc);
        }

        private class Package : IDTSPackage90
        {
            private readonly XmlDocument document;

            public Package(XmlDocument document)
            {
                this.document = document;
            }

            /// <summary>
            /// Loads the configuration file as XML; a missing or malformed file throws.
            /// </summary>
            public void ImportConfigurationFile(string str)
            {
                XmlDocument configuration = new XmlDocument();
                configuration.XmlResolver = null;
                configuration.Load(str);
            }

            public DTSExecResult Execute()
            {
                XmlAttribute result = null;
                foreach (XmlAttribute attribute in document.DocumentElement.Attributes)
                    if (attribute.LocalName == "ExecResult") result = attribute;
                return result == null ? DTSExecResult.DTSER_SUCCESS
                    : (DTSExecResult)Enum.Parse(typeof(DTSExecResult), "DTSER_" + result.Value, true);
            }
        }
    }
}

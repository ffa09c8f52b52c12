/*
 * Runs a list of SSIS packages, named in an XML configuration file, one after another, then
 * reports overall success and the elapsed minutes. Main picks the configuration path and passes it
 * to Process. Process reads and orders the packages, then runs each through the DTS runtime
 * wrapper. A failed package stops the run unless its continueOnError flag is set. All messages go
 * through PrintMessage, which sends them to the NLog logger and writes them with a timestamp to
 * the console.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.SqlServer.Dts.Runtime.Wrapper;
using System.IO;
using System.Xml;

namespace DTSXRunner
{
    class Program
    {
        static void Main(string[] args)
        {
            var pathToConfig = Directory.GetCurrentDirectory() + @"\DTSXPackagesConfiguration.xml";

            // Only the first argument is used as the path; any further arguments are ignored.
            if (args.Length > 0) pathToConfig = args[0];

            Program processor = new Program();
            processor.Process(pathToConfig);
        }

        private void Process(string configurationPath)
        {
            DateTime process_start = DateTime.Now;
            List<DTSXPackage> packages = ReadPackagesFromConfig(configurationPath).ToList();
            var hasError = false;
            foreach (DTSXPackage package in packages)
            {
                // ExecutePackage always runs before the flag is checked. A failing package with
                // continueOnError set is still reported, but the loop goes on and hasError stays
                // false.
                if (!ExecutePackage(package) && package.continueOnError==false)
                {
                    hasError = true;
                    PrintMessage("Execution stopped due to an error in " + package.absolutePath);
                    break;
                }
            }
            PrintMessage("Process " + (hasError ? "FAILED!" : "succeeded") + " - it took " + GetExecutionTime(process_start) + " minutes.");
            // The run waits for a key here before the process exits.
            Console.WriteLine("Press any key to exit"); Console.ReadKey(); 
        }

        private string GetExecutionTime(DateTime startTime) 
        {
            var ts = DateTime.Now.Subtract(startTime);
            // Days are dropped and seconds truncated: 1 day, 2 hours, 5 minutes and 40 seconds
            // gives 2*60+5 = 125.
            int totalMinutes = ts.Hours * 60 + ts.Minutes;
            return totalMinutes.ToString();
        }

        private bool ExecutePackage(DTSXPackage package)
        {
            bool returnCode = true;
            try
            {
                PrintMessage("Executing package: " + package.absolutePath);
                var pkgLocation = package.absolutePath;
                Microsoft.SqlServer.Dts.Runtime.Wrapper.Application app = new Microsoft.SqlServer.Dts.Runtime.Wrapper.Application();
                IDTSPackage90 pkg = app.LoadPackage(pkgLocation, true, null);
                // An empty string means no configuration file. ReadPackagesFromConfig turns a
                // missing or blank attribute into an empty string.
                if (package.configuratonFile != string.Empty) pkg.ImportConfigurationFile(package.configuratonFile);
                DTSExecResult pkgResults = pkg.Execute();
                switch (pkgResults)
                {
                    // Only failure and cancellation count as failed; every other result is treated
                    // as success.
                    case DTSExecResult.DTSER_FAILURE:
                        returnCode = false;
                        PrintMessage("Executing package FAILED! Result: " + pkgResults.ToString());
                        break;
                    case DTSExecResult.DTSER_CANCELED:
                        PrintMessage("Executing package CANCELED! Result: " + pkgResults.ToString());
                        returnCode = false;
                        break;
                    default:
                        PrintMessage("Executing package successeded! Result: " + pkgResults.ToString());
                        break;
                }
            }
            catch (Exception e)
            {
                // A load or execute exception is reported and counted as a failed package, the
                // same as DTSER_FAILURE.
                PrintMessage(e.Message);
                returnCode = false;
            }

            return returnCode;
        }

        private void PrintMessage(string message)
        {
            // The timestamp goes only to the console copy; the logger gets the bare message.
            // Because of the finally block, the console line is written even if logging throws.
            string sMessage="["+DateTime.Now.ToShortTimeString()+"]" + message;
            try
            {
                logger.Debug(message);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
            finally
            {
                Console.WriteLine(sMessage);
            }
        }


        private IOrderedEnumerable<DTSXPackage> ReadPackagesFromConfig(string fileName)
        {
            List<DTSXPackage> list = new List<DTSXPackage>();
            // If the file is missing, the list stays empty, so Process runs nothing and reports
            // success.
            if (File.Exists(fileName))
            {
                XmlDocument doc = new XmlDocument();
                // With a null resolver, loading does not fetch external DTDs or entities.
                doc.XmlResolver = null;
                doc.Load(fileName);
                XmlNodeList nodes = doc.SelectNodes("/configurator/package");
                foreach (XmlNode node in nodes)
                {
                    // Elements with four attributes, or with only absolutePath, continueOnError and
                    // executionPriority, are read; others are skipped without a message. With
                    // four, a missing absolutePath, continueOnError or executionPriority throws.
                    if (node.Attributes.Count == 4 || (node.Attributes.Count == 3
                        && node.Attributes["absolutePath"] != null
                        && node.Attributes["continueOnError"] != null
                        && node.Attributes["executionPriority"] != null))
                    {
                        // continueOnError is true only for the exact text "1". A non-integer
                        // executionPriority makes Int32.Parse throw, and nothing in Process
                        // catches it.
                        list.Add(new DTSXPackage
                        {
                            absolutePath = node.Attributes["absolutePath"].Value,
                            continueOnError = node.Attributes["continueOnError"].Value == "1" ? true : false,
                            executionPriority = Int32.Parse(node.Attributes["executionPriority"].Value),
                            configuratonFile = node.Attributes["configurationFile"]!=null && node.Attributes["configurationFile"].Value!=string.Empty 
                                ? node.Attributes["configurationFile"].Value: string.Empty
                        });
                    }
                }
            }
            // The last OrderBy becomes the only sort key, but it is stable, so path order is kept
            // among equal priorities. For (c,2), (b,1), (a,1), the result is a, b, c.
            return list.OrderBy(o => o.absolutePath).OrderBy(o => o.executionPriority);
        }

        /// <summary>
        /// Returns the absolutePath of the first logFile element, or an empty string if the file is
        /// missing. Any exception, such as one raised when there is no logFile element, is printed
        /// and also yields an empty string.
        /// </summary>
        private string ReadLogFilePath(string fileName)
        {
            string path = string.Empty;
            try
            {
                if (File.Exists(fileName))
                {
                    XmlDocument doc = new XmlDocument();
                    doc.XmlResolver = null;
                    doc.Load(fileName);
                    XmlNodeList nodes = doc.SelectNodes("/configurator/logFile");
                    path = nodes[0].Attributes["absolutePath"].Value;
                }
            }
            catch (Exception e)
            {
                PrintMessage(e.Message);
            }
            return path;
        }

        /// <summary>
        /// The logger is named after Program and is created once for each instance.
        /// </summary>
        private NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger(); 
    }

   
    /// <summary>
    /// One package entry from the configuration, ordered by executionPriority and then
    /// absolutePath.
    /// </summary>
    struct DTSXPackage
    {
        public string absolutePath;
        public string configuratonFile;
        public int executionPriority;
        public bool continueOnError;
    }
}

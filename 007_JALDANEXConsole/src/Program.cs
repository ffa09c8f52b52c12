/*
 * Runs one batch, in test mode when the first argument is "T", and counts failures; an exception
 * is appended to a log file named by year, and any failure ends in a thrown exception.
 */
using System;
using System.IO;
using System.Linq;
using PelriNix;

namespace JALDANEXConsole
{
    class Program
    {
        static void Main(string[] args)
        {
            Int32 Result = 0;
            try
            {
                Batch oBatch = new Batch();
                // The comparison is exact and case-sensitive, so "t" runs the normal batch.
                if (args.Count() > 0 && args[0].Equals("T"))
                    Result += oBatch.StartBatchTest();
                else
                    Result += oBatch.StartBatch();
            }
            catch (Exception exc)
            {
                Result++;
                ParamConfig oParamConfig = new ParamConfig();
                // Passing true appends, so one yearly file gathers every run.
                StreamWriter sw = new StreamWriter(oParamConfig.PathDirLog + DateTime.Now.Year + ".txt", true);
                String Result1 = "JALDANEXConsole.Main " + DateTime.Now.ToString() + " " + DateTime.Now.ToString() + " " + exc.Message;
                sw.WriteLine(Result1);
                sw.Close();
            }

            // The unhandled exception ends the process with a failure status.
            if (Result > 0)
            {
                throw new Exception("Sono stati generati errori");
            }
        }
    }
}

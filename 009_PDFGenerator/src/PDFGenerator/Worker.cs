/*
 * A pipeline task that loads data for one query and one data thread. The constructor keys the task
 * context by the thread's CodiceFiscale plus the query. Elaborate ignores its input, passes the
 * stored session tables to SectionManager.GetDataSection and returns null.
 */
using System.Collections.Generic;
using PipelineLib;
using PDFGenerator.BusinessLayer;

namespace PDFGenerator
{
    public class Worker : Task
    {
        string query;
        DataThread dataThread;
        List<SessionStruct> tabelleSessione;

        public Worker(string query, DataThread dt, List<SessionStruct> tabSess)
        {
            this.query = query;
            this.dataThread = dt;
            this.tabelleSessione = tabSess;
            this.taskData = new PipelineContext(dt.CodiceFiscale + "_" + query, this);
        }

        public override object Elaborate(Dictionary<string, object> input)
        {
            SectionManager.GetDataSection(tabelleSessione, query, dataThread);
            return null;
        }

    }
}

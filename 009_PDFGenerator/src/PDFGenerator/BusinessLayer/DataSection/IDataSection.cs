/*
 * Contract for data sections: run the query against the session tables and return a
 * DataSectionResult.
 */
using System.Collections.Generic;
using System.Data.SqlClient;

namespace PDFGenerator.BusinessLayer.DataSection
{
	public interface IDataSection
	{

        DataSectionResult getDataSection(List<SessionStruct> tabelleSessione, string querySql, DataThread dataThread);
	}
}

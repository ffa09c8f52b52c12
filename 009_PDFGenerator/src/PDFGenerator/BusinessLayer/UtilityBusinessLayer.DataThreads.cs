#region Imports
using System.Collections.Generic;
using System.Data;
using DataAccessLayer;
using GardaZa.Utilities;
#endregion

namespace PDFGenerator.BusinessLayer
{
    /// <summary>
    /// UtilityBusinessLayer: lettura dei clienti da elaborare
    /// </summary>
    public partial class UtilityBusinessLayer
    {
        #region Private Method
        /// <summary>
        /// Reads up to number clients to process through the procedure named by the
        /// SP_GetDataThreads setting and builds one DataThread per row; periodic threads also get
        /// their weights and current-account values (bg). Returns null when the procedure fails.
        /// </summary>
        private List<DataThread> getDataThreads(int number)
        {
            List<Parametro> parameters = new List<Parametro>()
                {
                    new Parametro(){Value=number, ParameterName="Numero", DbType=DbType.Int32}
                };

            string storedProcedureName = UtilityManager.getAppSetting("SP_GetDataThreads");
            using (DataAccessLayer.DataAccessDE dataAccess = new DataAccessLayer.DataAccessDE(DBProvider.OLEDB))
            using (IDataReader reader = dataAccess.ExecuteDataReaderStoredProcedure(DBProvider.OLEDB, storedProcedureName, parameters))
            {
                if (reader == null)
                    return null;

                List<DataThread> dataThreads = new List<DataThread>();
                while (reader.Read())
                {
                    DataThread dataThread = ConstructFromDataReader(reader);
                    bg(dataThread);
                    dataThreads.Add(dataThread);
                }
                return dataThreads;
            }
        }
        #endregion
    }
}

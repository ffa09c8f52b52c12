/*
 * Produces the free text placed in certain PDF sections, chosen by the runtime type of the section
 * object and the name of the container being filled. ProduceText dispatches to private helpers.
 * Most of them first ask SectionAdditionsConditionChecker whether the text applies to the current
 * DataThread and only then fetch it through GetTextTemplate, while the others read it directly by
 * procedure or query. The procedure names come from application settings read once when the type
 * is first used. The result is an empty string when no rule applies or the database returns
 * nothing, and the lookups log the latter case.
 */
using System;
using ceTe.DynamicPDF.ReportWriter.Data;
using System.Configuration;
using System.Data;
using DataAccessLayer;
using System.Collections.Generic;
using PDFGenerator.Presentation.Section;
using PDFGenerator.BusinessLayer.DataSection;
using NLog;


namespace PDFGenerator.BusinessLayer.Utils
{
    class SimpleTextGenerator
    {
        private static NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Both names are read from configuration once, at type initialization; a missing key
        /// leaves the field null.
        /// </summary>
        private static string spNameTestoSezione = ConfigurationManager.AppSettings["SP_SimpleTextGeneratorProvider"];
        private static string spNameTemplateTexts = ConfigurationManager.AppSettings["SP_SimpleTextGeneratorProvider_GetTemplateTexts"];

        /// <summary>
        /// source must be non-null because its GetType drives the dispatch. For S132, BottomLabel
        /// and S132BottomLabel are resolved by the switch. Any other S132 container falls through
        /// to the checks below, which return text only for PL_MP_S132ProfiloRischioAdeguatezza.
        /// </summary>
        public static string ProduceText(object source, string container, DataThread dataThread, object[] args = null)
        {
            Type sourceType = source.GetType();
            if (sourceType == typeof(S132))
            {
                switch (container)
                {
                    case "BottomLabel":
                        return S132BottomLabel(dataThread);
                    case "S132BottomLabel":
                        return S132BottomLabel_2nd(dataThread,container);
                }
            }
            if (sourceType == typeof(S132) &&
                     container == "PL_MP_S132ProfiloRischioAdeguatezza")
            {
                return S132PL_MP_S132ProfiloRischioAdeguatezza(dataThread);
            }
            else if (sourceType == typeof(S128))
                return S128BottomLabel(dataThread,container);
            else if (sourceType == typeof(S80BIS))
                return S80BisBottomLabel(dataThread,container);
            else if (sourceType == typeof(S170))
                return S170BottomLabel(dataThread,container);
            else return string.Empty;
        }

        /// <summary>
        /// Returns the first cell of the first row that dbo.GetVariableValue yields for the name
        /// and the thread's three flags, or an empty string when the result has no rows or no
        /// columns.
        /// </summary>
        public static string GetVariableValue(string variableName,DataThread dataThread) {
            const string sp = "dbo.GetVariableValue";
            List<Parametro> parameters = new List<Parametro>();
            parameters.Add(new Parametro { ParameterName = "VariableName",        Value = variableName });
            parameters.Add(new Parametro { ParameterName = "Flagnqp",             Value = dataThread.Flagnqp });
            parameters.Add(new Parametro { ParameterName = "Flagprlrde",          Value = dataThread.Flagprlrde });
            parameters.Add(new Parametro { ParameterName = "Flagpg",              Value = dataThread.Flagpg });

            DataTable dt = dataThread.DataAccess.ExecuteDataTableStoredProcedure(DBProvider.Oracle,sp,parameters);
            if (dt.Rows.Count > 0 && dt.Columns.Count > 0) {
                return dt.Rows[0][0].ToString();
            } else return string.Empty;
        }

        #region private methods

        private static string S132PL_MP_S132ProfiloRischioAdeguatezza(DataThread dataThread)
        {
            // The flag is embedded as a quoted literal with single quotes doubled so the value
            // stays inside it; TOP(1) keeps a single value when several rows share the flag.
            string sqlText = "SELECT TOP(1) variableValue from [dbo].[TextReplacementVariables] WHERE flagnqp = '" + Convert.ToString(dataThread.Flagnqp).Replace("'", "''") + "'";
            object obj = dataThread.DataAccess.ExecuteScalar(DBProvider.Oracle, CommandType.Text, sqlText);
            // A null result means no text for this flag: the miss is logged and an empty string is
            // returned.
            if (obj != null)
            {
                return obj.ToString();
            }
            else
            {
                string codFisc = dataThread.CodiceFiscale;
                // Any exception thrown while logging is swallowed, so a logging failure cannot
                // interrupt PDF generation.
                try
                {
                    logger.Error("Errore nel PDFGenerator ProduceText" + codFisc + dataThread.CodiceFiscale + " " + sqlText);
                }
                catch
                {
                    ;
                }
            }
            return string.Empty;
        }
        private static string S132BottomLabel(DataThread dataThread)
        {

            // The text is looked up by network and tax code through the procedure named by the
            // SP_SimpleTextGeneratorProvider setting.
            List<Parametro> parameters = new List<Parametro>();
            parameters.Add(new Parametro { ParameterName = "Rete", Value = dataThread.Rete });
            parameters.Add(new Parametro { ParameterName = "CodiceFiscale", Value = dataThread.CodiceFiscale });

            object obj = dataThread.DataAccess.ExecuteScalarStoredProcedure(DBProvider.Oracle, spNameTestoSezione, parameters);
            if (obj != null)
            {
                return obj.ToString();
            }
            else
            {
                string codFisc = dataThread.CodiceFiscale;
                try
                {
                    logger.Error("Errore nel PDFGenerator ProduceText" + codFisc + dataThread.CodiceFiscale + " " + spNameTestoSezione);
                }
                catch
                {
                    ;
                }
            }
            return string.Empty;
        }
        /// <summary>
        /// The text is fetched only when the checker's condition holds; otherwise the section gets
        /// an empty string. The S128, S80BIS and S170 helpers below follow the same pattern, each
        /// with its own condition.
        /// </summary>
        private static string S132BottomLabel_2nd(DataThread dataThread,string container)
        {
            if(SectionAdditionsConditionChecker.S132AddonNote_2nd(dataThread)) {
                return GetTextTemplate(dataThread,container);
            }
            return string.Empty;
        }
        private static string S128BottomLabel(DataThread dataThread, string container)
        {
            if (SectionAdditionsConditionChecker.S128AddonAsteriskAndNote(dataThread))
            {
                return GetTextTemplate(dataThread, container);
            }
            return string.Empty; 
        }
        private static string S80BisBottomLabel(DataThread dataThread, string container)
        { 
            if (SectionAdditionsConditionChecker.S80BisBottomLabel(dataThread))
            {
                return GetTextTemplate(dataThread, container);
            }
            return string.Empty;
        }
        private static string S170BottomLabel(DataThread dataThread, string container)
        { 
            if (SectionAdditionsConditionChecker.S170BottomLabel(dataThread))
            {
                return GetTextTemplate(dataThread, container);
            }
            return string.Empty;
        }

        /// <summary>
        /// Fetches the template text keyed by network, contract type as its integer value, a
        /// Trimestrale flag fixed to 1, and the container name as field name. The container string
        /// passed to ProduceText must therefore equal the stored field name. Misses here are logged
        /// at Debug level, unlike the Error level used by the other lookups.
        /// </summary>
        private static string GetTextTemplate(DataThread dataThread, string container) { 
            List<Parametro> parameters = new List<Parametro>();
            parameters.Add(new Parametro { ParameterName = "Rete", Value = dataThread.Rete});
            parameters.Add(new Parametro { ParameterName = "Tipo", Value = (int)dataThread.TipoContratto });
            parameters.Add(new Parametro { ParameterName = "Trimestrale", Value = 1 });
            parameters.Add(new Parametro { ParameterName = "FieldName", Value = container });
            object obj = dataThread.DataAccess.ExecuteScalarStoredProcedure(DBProvider.Oracle, spNameTemplateTexts, parameters);
            if (obj != null)
            {
                return obj.ToString();
            }
            else
            {
                string codFisc = dataThread.CodiceFiscale;
                try
                {
                    logger.Debug("Errore nel PDFGenerator ProduceText GetTextTemplate" + codFisc + " " + dataThread.CodiceFiscale + " " + spNameTemplateTexts);
                }
                catch
                {
                    ;
                }
            }
            return string.Empty; 
        }
        #endregion
    }
}

/*
 * Converts the rows returned by the section query into the Protetti table of a DataSetS333.
 * Numeric columns become display strings, and date columns are cut to their first ten characters.
 * getDataSection fetches the raw table through SectionManager, copies each row field by field, and
 * returns the filled dataset with the row count as Esito. StructColor holds three short colour
 * channels and three strings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GardaZa.Utilities;

namespace PDFGenerator.BusinessLayer.DataSection
{
    /// <summary>
    /// Value type made of three short colour channels and three descriptive strings; a default
    /// instance has zero channels and null strings.
    /// </summary>
    public struct StructColor{

        private short _red;
        private short _blue;
        private short _green;

        private string _tipo;
        private string _codice;
        private string _descrizione;

        public short Red
        {
            get { return _red; }
            set { _red = value; }
        }

        public short Green
        {
            get { return _green; }
            set { _green = value; }
        }

        public short Blue
        {
            get { return _blue; }
            set { _blue = value; }
        }

        public string Tipo
        {
            get { return _tipo; }
            set { _tipo = value; }
        }

        public string Codice
        {
            get { return _codice; }
            set { _codice = value; }
        }

        public string Descrizione
        {
            get { return _descrizione; }
            set { _descrizione = value; }
        }
    }

    class DSS333Pelratra80 : IDataSection
    {
        #region IDataSection Members

        /// <summary>
        /// Each source row yields one Protetti row, in the same order. A missing column or a value
        /// that cannot be parsed throws and aborts the whole section.
        /// </summary>
        public DataSectionResult getDataSection(List<SessionStruct> tabelleSessione, string querySql, DataThread dataThread)
        {
            try
            {
                DataSectionResult ret = new DataSectionResult();
                DataSetS333 dataSection = new DataSetS333();
                FormatNum formatNum = new FormatNum();

                DataTable dt = SectionManager.GetDataSection(tabelleSessione, querySql, dataThread);


                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow dr = dataSection.Protetti.NewRow();
                    dr[@"DES_PROD"] = dt.Rows[i][@"DES_PROD"].ToString();
                    dr[@"COD_CONF"] = dt.Rows[i][@"COD_CONF"].ToString();
                    // Parses the text as a decimal in the current culture and prints it with
                    // grouping and three decimals; for example, 1234.5 becomes 1,234.500 under an
                    // English culture.
                    dr[@"QUOTA"] = Convert.ToDecimal(dt.Rows[i][@"QUOTA"].ToString()).ToString("#,##0.000");
                    dr[@"NUMEROQUOTE"] = Convert.ToDecimal(dt.Rows[i][@"NUMEROQUOTE"].ToString()).ToString("#,##0.000");
                    dr[@"CONTROVALORE"] = formatNum.ConvertNum(dt.Rows[i][@"CONTROVALORE"].ToString());
                    // Keeps only the first ten characters of the date text; Substring throws if
                    // the text is shorter than ten characters.
                    dr[@"DATARIF"] = dt.Rows[i][@"DATARIF"].ToString().Substring(0, 10);

                    dr[@"DES_MAX"] = dt.Rows[i][@"DES_MAX"].ToString();
                    dr[@"QUOTA_MAX"] = dt.Rows[i][@"QUOTA_MAX"].ToString();
                    dr[@"QUOTA_MAX_PERC"] = dt.Rows[i][@"QUOTA_MAX_PERC"].ToString();
                    dr[@"DATARIF_MAX"] = dt.Rows[i][@"DATARIF_MAX"].ToString().Substring(0, 10);

                    dr[@"DES_PROT"] = dt.Rows[i][@"DES_PROT"].ToString();
                    dr[@"QUOTA_PROT"] = Convert.ToDecimal(dt.Rows[i][@"QUOTA_PROT"].ToString()).ToString("#,##0.000");
                    dr[@"NUMEROQUOTE_PROT"] = Convert.ToDecimal(dt.Rows[i][@"NUMEROQUOTE_PROT"].ToString()).ToString("#,##0.000");
                    dr[@"CONTROVALORE_PROT"] = formatNum.ConvertNum(dt.Rows[i][@"CONTROVALORE_PROT"].ToString());

                    dataSection.Protetti.Rows.Add(dr);
                }

                ret.DatiSezione = dataSection;
                // Esito is the number of rows written, so it is 0 when the query returned nothing.
                ret.Esito = dataSection.Protetti.Count;
                return ret;

            }
            catch (Exception e)
            {
                throw e;
            }
        }

        #endregion
    }
}

/*
 * Holds the inputs that chart builders read: a DataTable in dataTab, a size, a value-label flag
 * and running extremes of the plotted values. Builders call setValMax and setValMin for each value
 * and read the results back, for example to size an axis interval. Both extremes start at 0, so
 * the maximum never drops below 0 and the minimum never rises above 0 unless valMax is written
 * directly. The class can also build a fixed sample table and an empty table with value and RGB
 * colour columns.
 */
using Dundas.Charting.WebControl;
using System;
using System.Collections;
using System.Web.UI.WebControls;
using System.Data;






namespace PDFGenerator.Presentation.Section.Charts
{
    public class DatiGrafico
    {
        /// <summary>
        /// CreateNewDataRowIstoD adds its table to this DataSet.
        /// </summary>
        public DataSet data = new DataSet();
        public DataTable dataTab;
        /// <summary>
        /// Starts off and is switched on only by ActLabelSeries; no member switches it back off.
        /// </summary>
        private bool LabelSeries = false;
        private float height;
        private float width;
        public bool perc;// valore percentuale
        public double valMax; //valore massimo
        private double valMin; //valore minimo



        public DatiGrafico()
        {
            perc = false;
        }



        public void ActLabelSeries()
        { LabelSeries = true; }

        public bool IsLabelSerie()
        { return LabelSeries; }

        public float getHeight()
        {
            return height;
        }
        public float getWidth()
        {
            return width;
        }

        /// <summary>
        /// Keeps the larger of the current and the given value, so passing 30 after 50 leaves 50.
        /// </summary>
        public void setValMax(double val)
        {
            if (val > valMax) valMax = val;
        }

        public double getValMax()
        {
            return valMax;
        }

        /// <summary>
        /// Keeps the smaller value. Because valMin starts at 0, positive inputs never change it.
        /// </summary>
        public void setValMin(double val)
        {
            if (val < valMin) valMin = val;
        }

        public double getValMin()
        {
            return valMin;
        }

        public void setHeight(float h)
        {
            height = h;
        }

        public void setWidth(float w)
        {
            width = w;
        }

        /// <summary>
        /// Splits the range into label.Count equal steps d and gives label i a span of 0.2·d on
        /// either side of d·i, measured from 0 rather than from ValMin. With ValMin 0, ValMax 100
        /// and five labels, d is 20 and label 2 spans 36 to 44. Each entry must be a string for the
        /// cast, and an empty list leaves the loop unrun.
        /// </summary>
        public void creaCustomLabel(ArrayList label, float ValMin, float ValMax, bool StartToZero, bool endToMax, bool AsseX)
        {
            float d = (ValMax - ValMin) / label.Count;

            for (int i = 0; i < label.Count; i++)
            {
                Dundas.Charting.WebControl.CustomLabel customLabel = new CustomLabel();
                customLabel.Text = (string)label[i];
                customLabel.From = (d * i) - (d * 0.2);
                customLabel.To = (d * i) + (d * 0.2);
                customLabel.TextColor = System.Drawing.Color.Black;
                customLabel.GridTick = GridTick.Gridline;
            }
        }
    

    /// <summary>
    /// Builds the table "IstoDoppio" with one Double column holding five fixed values (0, 5.22, 0,
    /// 86.11, 8.67), adds it to data and returns it. A second call throws, because a DataSet
    /// rejects a second table with the same name.
    /// </summary>
    public System.Data.DataTable CreateNewDataRowIstoD()
        {
            DataTable positivitable = new DataTable("IstoDoppio");


            DataColumn dataC = new DataColumn();
            dataC.DataType = System.Type.GetType("System.Double");
            dataC.ColumnName = "Valore";
            dataC.DefaultValue = 0;
            positivitable.Columns.Add(dataC);

            DataRow newRow = positivitable.NewRow();
            newRow["Valore"] = 0.0;

            positivitable.Rows.Add(newRow);

            newRow = positivitable.NewRow();

            newRow["Valore"] = 5.22;
            positivitable.Rows.Add(newRow);

            newRow = positivitable.NewRow();
            newRow["Valore"] = 0;

            positivitable.Rows.Add(newRow);
            newRow = positivitable.NewRow();
            newRow["Valore"] = 86.11;
            positivitable.Rows.Add(newRow);
            newRow = positivitable.NewRow();
            newRow["Valore"] = 8.67;

            positivitable.Rows.Add(newRow);

            data.Tables.Add(positivitable);

            return positivitable;


        }


     



 

        #region ------ TABLE ------

        /// <summary>
        /// Returns a table with an auto-increment id primary key, a Double Valore column and Int32
        /// Red, Green and Blue columns, all defaulting to 0, so a row with no colour set is black.
        /// The table is not added to data.
        /// </summary>
        private DataTable MakeNamesTable(string name)
        {
            DataTable table = new DataTable(name);

            // Create the ID column.
            DataColumn column;
            column = new DataColumn();
            column.DataType = Type.GetType("System.Int32");
            column.ColumnName = "id";
            column.AutoIncrement = true;
            table.Columns.Add(column);
            DataColumn idColumn = column;

            // Create valore column.
            column = new DataColumn();
            column.DataType = Type.GetType("System.Double");
            column.ColumnName = "Valore";
            column.DefaultValue = 0;
            table.Columns.Add(column);

            column = new DataColumn();
            column.DataType = Type.GetType("System.Int32");
            column.ColumnName = "Red";
            column.DefaultValue = 0;
            table.Columns.Add(column);

            column = new DataColumn();
            column.DataType = Type.GetType("System.Int32");
            column.ColumnName = "Green";
            column.DefaultValue = 0;
            table.Columns.Add(column);
            column = new DataColumn();
            column.DataType = Type.GetType("System.Int32");
            column.ColumnName = "Blue";
            column.DefaultValue = 0;
            table.Columns.Add(column);


            // Make the ID column the primary key column.
            DataColumn[] PrimaryKeyColumns = new DataColumn[1];
            PrimaryKeyColumns[0] = idColumn;
            table.PrimaryKey = PrimaryKeyColumns;


            return table;


        }

        #endregion  

    }
}

using System.Collections;
using System.Data;

using ceTe.DynamicPDF;
using ceTe.DynamicPDF.Merger;
using ceTe.DynamicPDF.PageElements;

using GardaZa.Utilities;

using DataAccessLayer;
using PDFGenerator.BusinessLayer;

namespace PDFGenerator.Presentation.Section.Tables
{
    /// <summary>
    /// Layout and data for one table. campi, align, font, sfondo and fontDim are parallel lists
    /// with one entry per column, filled by setCell. Entry i describes column i, so the lists must
    /// be added to and cleared together.
    /// </summary>
    public class DatiTabella
    {
        public DataTable table;

        /// <summary>
        /// Array di colonne e misure.
        /// </summary>
        public ArrayList campi = new ArrayList();
        public ArrayList align = new ArrayList();
        public ArrayList font = new ArrayList();
        public ArrayList sfondo = new ArrayList();
        public ArrayList fontDim = new ArrayList();
        public DocumentPDF document;
        float dimensionRow = 23, Y, X;
        int dimensionHeader = 23, fontHeader = 9;
        bool RetCol = false;
        bool AlternRet = false;
        private System.Drawing.Color color = System.Drawing.Color.FromArgb(64, 64, 64);
        private float CellSpace = 0;
        private int lineeRow = 0;    
        private bool Header = false;
        private string nameTab;
        private float[] tableRowsDim;

        #region Costruttori
        /// <summary>
        /// Costruttore di base.
        /// </summary>
        public DatiTabella()
        {
        }

        /// <summary>
        /// Costruttore con la tabella dei dati.
        /// </summary>
        public DatiTabella(DataTable table)
        {
            this.table = table;
        }
        #endregion

        #region Proprietà pubbliche

        public int getHeaderDim()
        {
            return dimensionHeader;
        }
        public void setHeaderDim(int val)
        {
            dimensionHeader = val;
        }

        public int getHeaderFont()
        {
            return fontHeader;
        }
        public void setHeaderFont(int val)
        {
            fontHeader = val;
        }
        public float GetRowDim()
        {
            return dimensionRow;
        }

        /// <summary>
        /// Total table width, the sum of all column widths. Entries must be boxed floats, which
        /// SetWidthCell ensures.
        /// </summary>
        public float GetDimTabella()
        {
             float Dim =0;
             foreach (object val in campi)
                {
                    Dim += (float)val;
                }
            return Dim;
        }

        public void SetRowDim(float dim)
        {
            dimensionRow = dim;
        }

        /// <summary>
        /// The first call, and the first after the table has changed size, creates a per-row array
        /// sized to the rows present at that moment, each set to the default height. index must fall
        /// within that size.
        /// </summary>
        public void SetRowDim(float dim, int index)
        {
            if (tableRowsDim != null && tableRowsDim.Length == table.Rows.Count)
                tableRowsDim[index] = dim;
            else
            {
                tableRowsDim = new float[table.Rows.Count];
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    tableRowsDim[i] = dimensionRow;
                }
                tableRowsDim[index] = dim;
            }            
        }

        public float GetRowDim(int index)
        {
            if (tableRowsDim != null)
                return tableRowsDim[index];
            else
                return GetRowDim();
        }

        /// <summary>
        /// Counts one extra default row on top of the data rows. For example, three rows of 20 give
        /// 80.
        /// </summary>
        public float GetTotalRowsDim() {

            float returnDim = dimensionRow;

            if (tableRowsDim != null) { 
                foreach(float val in tableRowsDim){
                    returnDim += val;
                }            
            }
            else {
                returnDim += dimensionRow * table.Rows.Count;        
            }
            return returnDim;
        }

        /// <summary>
        /// Reads the value at row 1, column 1, so the table needs at least two rows and two
        /// columns.
        /// </summary>
        public float getValRel()
        {
            return (float)System.Convert.ToDouble(table.Rows[1][1]);
        }


        public void SetWidthCell(float width)
        {
            campi.Add(width);
        }
        public void setAlternRet()
        {
            AlternRet = true;
        }

        public bool IsAlternRet()
        {
            return AlternRet;
        }

        /// <summary>
        /// Proprietà che setta l'alignment.
        /// </summary>
        public void setAlignCell(TextAlign cell)
        {
            align.Add(cell);
        }
        /// <summary>
        /// Proprietà che setta la tipologia del carattere.
        /// </summary>
        public void setFontCell(Font fon)
        {
            font.Add(fon);
        }
        /// <summary>
        ///  Setta la dimensione del font.
        /// </summary>
        /// <param name="fon"></param>
        public void setDimFontCell(int fon)
        {
            fontDim.Add(fon);
        }
        /// <summary>
        /// Numero di righe.
        /// </summary>
        public int getNumRow()
        {
            return table.Rows.Count;
        }

        /// <summary>
        /// Metodo che riepie la classe con tutti le sue proprietà.
        /// </summary>
        public void setCell(float width, TextAlign cell = TextAlign.Left, Font fon = null, bool sfondo = false)
        {
            SetWidthCell(width);
            setAlignCell(cell);
            // Without a font the column uses the regular Verdana.
            setFontCell(fon ?? Globals.OpenTypeFontVerdana);
            setIsSfondo(sfondo);
            // This overload always uses font size 9.
            setDimFontCell(9);
        }

        public void setCell(float width, TextAlign cell, Font fon, bool sfondo, int dimFont)
        {
            SetWidthCell(width);
            setAlignCell(cell);
            setFontCell(fon);
            setIsSfondo(sfondo);
            setDimFontCell(dimFont);
        }

        /// <summary>
        /// Clears only the column settings. Data, position and row height are kept.
        /// </summary>
        public void CellClear()
        {
            align.Clear();
            campi.Clear();
            font.Clear();
            sfondo.Clear();
            fontDim.Clear();
        }

        public void setTab(string name) {

            nameTab = name;                               
        
        }

        public string getTab()
        {
            return nameTab;
        }
        public void setHeader()
        {
            Header = true;
        }
        public void setHeader(bool val)
        {
            Header = val;
        }
        public bool IsHeader()
        {
            return Header;
        }
        /// <summary>
        /// Setta la propietà di sfondo
        /// </summary>
        public void setIsSfondo(bool value)
        {
            sfondo.Add(value);
        }
        /// <summary>
        /// Add a line width to the row when generating the table
        /// </summary>
        public void setIsLinee(int width)
        {
            lineeRow = width;
        }
        /// <summary>
        /// Proprietà che indica se è una colonna di ritorno.
        /// </summary>
        public bool IsRet()
        {
            return RetCol;
        }
        public void setIsRet()
        {
            RetCol = true;
        }

        public int IsLinee()
        {
            return lineeRow;
        }


        /// <summary>
        /// Restituisce la posizione a cui si trova la X.
        /// </summary>
        public float getX()
        {
            return X;
        }

        /// <summary>
        /// Restituisce la posizione a cui si trova la Y.
        /// </summary>
        public float getY()
        {
            return Y;
        }

        public void setY(float y)
        {
            Y = y;
        }

        public void setX(float x)
        {
            X = x;
        }

        public float getCellSpace() {
            return CellSpace;
        }

        public void setCellSpace(float c)
        {
            CellSpace = c;
        }

       #endregion

    }
}

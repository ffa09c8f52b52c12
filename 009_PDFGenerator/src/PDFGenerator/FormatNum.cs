/*
 * Turns numbers into display strings using "." for thousands and "," for decimals, and builds
 * lists of axis labels for charts. These labels cover money amounts, percentages and month/year
 * dates. ConvertNum is the core formatter, and ConvertPerformance, CreaCustom and CreaCustomPerc
 * all route through it. The one field holds the numeric format string, so a call to the
 * two-argument ConvertNum changes the decimals for every later call on the same instance.
 * prendiMax and ContaCifre round a maximum up to a round scale value. NormalizePerc changes one
 * cell in a DataTable so that the column's rounded values add up to exactly 100.
 */
using System;
using System.Text;
using System.Globalization;
using System.Collections;
using System.Data;

namespace PDFGenerator
{
    public class FormatNum
    {
      /// <summary>
      /// Standard numeric format "N" (group separators, culture default of two decimals); replaced
      /// with "N&lt;decimals&gt;" by ConvertNum(num, decimals) and kept for later calls.
      /// </summary>
      private string _conversione = "N";

      public FormatNum()
        {
        }

         public string ConvertNum(Object num)
        {
            // Returned unchanged when num is none of double, decimal, float, int, long or string.
            string retValue = " ";
            double numD =0;
            decimal numDec=0;
            float numF=0;
            int numI=0;
            long numL=0;
            
            // A new non-read-only en-US NumberFormatInfo whose separators are swapped, so 1234.5
            // formatted with "N" becomes "1.234,50".
            NumberFormatInfo n = (new CultureInfo("en-US",false)).NumberFormat;
            n.NumberGroupSeparator = ".";
            n.NumberDecimalSeparator = ",";
            

            // The runtime type must match exactly, so boxed short, byte or uint values match no
            // branch and yield " ".
            if (numD.GetType() == num.GetType())
            {
                numD = (double)num;
                retValue = numD.ToString(this._conversione, n);
            }
            if (numDec.GetType() == num.GetType())
            {
                numDec = (decimal)num;
                retValue = numDec.ToString(this._conversione, n);
            }
            if (numF.GetType() == num.GetType())
            {
                numF = (float)num;
                retValue = numF.ToString(this._conversione, n);
            }
            if (numI.GetType() == num.GetType())
            {
                numI = (int)num;
                retValue = numI.ToString(this._conversione, n);
            }
            if (numL.GetType() == num.GetType())
            {
                numL = (long)num;
                retValue = numL.ToString(this._conversione, n);
            }
            // String input is formatted with the current culture, not with the custom separators
            // above, and the "#,##0.00" pattern ignores the field's decimals; text that does not
            // parse is returned as it is.
            if (retValue.GetType() == num.GetType())
            {
                string s = num.ToString();
                decimal value;
                if (Decimal.TryParse(s, NumberStyles.Number, null, out value))
                {
                    retValue = Convert.ToDecimal(s).ToString("#,##0.00");
                }
                else
                {
                    retValue = num.ToString();
                }
            }

            return retValue;
        }

        public string ConvertNum(Object num, int numeroDecimali)
        {
            // Mutates the shared format, so this decimal count stays in effect for all later
            // ConvertNum calls on this instance.
            _conversione = "N" + numeroDecimali.ToString();
            return this.ConvertNum(num);
        }

        public string ConvertPerformance(Object numero)
        {
            // A DBNull input gives an empty string.
            if ((numero != System.DBNull.Value))
            {
                string tmpString;
                decimal val = Convert.ToDecimal(numero);
                // Scales by 100000 and truncates, so -992 becomes -99200000 and maps to "n.c."; a
                // scaled value outside the int range makes this decimal-to-int cast throw
                // OverflowException.
                int numero1 = (int)(val * 100000);

                switch (numero1)
                {
                    case -99999999:
                    case -99999990:
                    case -99999900:
                    case -100000000:
                    case -99199900:
                    case -99199999:
                    case -99199990:
                    case -99200000:
                        tmpString = "n.c.";
                        break;
                    case -99600000:
                    case -99599999:
                    case -99599990:
                    case -99599900:
                        tmpString = "s.p.";
                        break;
                    case -99399900:
                    case -99399999:
                    case -99399990:
                    case -99400000:
                    case -99799900:
                    case -99799999:
                    case -99799990:
                    case -99800000:

                        tmpString = "n.d.";
                        break;
                    default:
                        // Passes the original object, so its runtime type, not the decimal copy,
                        // picks the ConvertNum branch.
                        tmpString = this.ConvertNum(numero);
                        break;
                }

                return tmpString;
            }

            return "";
        }
        //Formato degli oggetti sotto forma di array
        public ArrayList CreaCustom(double valMaxTable)
        {
            

            // Rounds the maximum up to a round scale: 3700 becomes 4000, giving labels for 0,
            // 1000, 2000, 3000 and 4000 with the current ConvertNum format and a euro sign.
            long MaxAsTable = this.prendiMax(valMaxTable);
            long v1=MaxAsTable / 4;
            long v2=MaxAsTable / 2;
            long v3=(MaxAsTable / 4 + MaxAsTable / 2);


            ArrayList ar = new ArrayList();
            ar.Add(" 0€");
            ar.Add(this.ConvertNum(v1) + "€");
            ar.Add(this.ConvertNum(v2) + "€");
            ar.Add(this.ConvertNum(v3) + "€");
            ar.Add(this.ConvertNum(MaxAsTable) + "€");
            return ar;
        }

        public ArrayList CreaCustomPerc(double valMaxTable)
        {
            

            // Ten labels from integer tenths: 95 gives 9, 18, ..., 81 and then 95 itself as the
            // last label, not 90.
            long res = (int)valMaxTable;
            long v1 = res / 10;
            long v2 = v1 * 2;
            long v3 = v1 * 3;
            long v4 = v1 * 4;
            long v5 = v1 * 5;
            long v6 = v1 * 6;
            long v7 = v1 * 7;
            long v8 = v1 * 8;
            long v9 = v1 * 9;

            ArrayList ar = new ArrayList();
            ar.Add(this.ConvertNum(v1) + "%");
            ar.Add(this.ConvertNum(v2) + "%");
            ar.Add(this.ConvertNum(v3) + "%");
            ar.Add(this.ConvertNum(v4) + "%");
            ar.Add(this.ConvertNum(v5) + "%");
            ar.Add(this.ConvertNum(v6) + "%");
            ar.Add(this.ConvertNum(v7) + "%");
            ar.Add(this.ConvertNum(v8) + "%");
            ar.Add(this.ConvertNum(v9) + "%");
            ar.Add(this.ConvertNum(res) + "%");

            return ar;
        }

        public ArrayList CreaCustomPerc102(double valMaxTable)
        {
            

            // Five labels without ConvertNum formatting: 100 gives 0%, 10%, 20%, 30% and 100%.
            int res = (int)valMaxTable;
            int v1 = 0;
            int v2 = (res / 10);
            int v3 = (res / 10) * 2;
            int v4 = (res / 10) * 3;
            
            ArrayList ar = new ArrayList();
            ar.Add(v1.ToString() + "%");
            ar.Add(v2.ToString() + "%");
            ar.Add(v3.ToString() + "%");
            ar.Add(v4.ToString() + "%");
            ar.Add(res.ToString() + "%");

            return ar;
        }

        public ArrayList CreaCustomDataTime(DateTime start, int mesiTotali)
        {
            

            // Ten month/year labels over mesiTotali plus six months: start, seven steps of
            // span*10/81 months, then floor(0.9*span), then the full span.
            int real_timeSpan = mesiTotali + 6;
            int real_TimeXpian = (int)System.Math.Floor(9 * Double.Parse(real_timeSpan.ToString()) / 10);
            // For mesiTotali 30 the span is 36, so X4 is about 4.444 and the seven offsets round
            // to 4, 9, 13, 18, 22, 27 and 31 months, followed by 32 and 36.
            decimal X4 = Convert.ToDecimal(Math.Ceiling((double)real_timeSpan) / 9) + (Convert.ToDecimal(Math.Ceiling((double)real_timeSpan) / 9)) / 9;

            ArrayList ar = new ArrayList();
            ar.Add(start.ToString("MM/yy"));
            for (int i = 1; i < 8; i++)
                ar.Add(start.AddMonths(Convert.ToInt32(Math.Round(X4 * (decimal)i))).ToString("MM/yy"));
            ar.Add(start.AddMonths(real_TimeXpian).ToString("MM/yy"));
            ar.Add(start.AddMonths(real_timeSpan).ToString("MM/yy"));

            return ar;

        }

        public long prendiMax(double val)
        {
            long num = (long)val;
            long risCast;
            long huge = ContaCifre(num);
            long mod = 10;
            double risDivision;
            // mod becomes 10^(digits-1), with a minimum of 10: 3700 has 4 digits, so mod is 1000,
            // while 7 keeps mod 10 and rounds up to 10.
            for (int i = 0; i < huge - 2; i++)
            {
                mod *= 10;
            }

            risDivision = (double)num / mod;
            risCast = (long)risDivision;
            num = risCast*mod;
            // Bumps to the next multiple only when truncation fell below the input, so 3000 stays
            // 3000 while 3000.5 becomes 4000.
            if(num<val)
                num=(risCast+1)*mod;
            return num;
        }

       public int NormalizePerc(DataTable tab, String colonna)
        {
            float maxLight = 0;
            float sumTotalColumns=0;
            int max_row=0, indexRow=0;
            foreach (DataRow tempRow in tab.Rows)
            {
                // A strict comparison keeps the first of equal maxima, and if every value is zero
                // or below, row 0 is chosen.
                if ((float)Convert.ToDouble(tempRow[colonna]) > maxLight)
                {
                    max_row=indexRow;
                    maxLight = (float)Convert.ToDouble(tempRow[colonna]);
                }
                sumTotalColumns+=(float)Math.Round(Convert.ToDouble(tempRow[colonna]),2);
                indexRow++;
            }
            // Gives the largest row whatever the other two-decimal-rounded values leave to reach
            // 100: 33.33 three times sums to 99.99, so row 0 becomes 33.34; an empty table has no
            // row 0, so this throws.
            tab.Rows[max_row][colonna]= 100-(sumTotalColumns -
                                       (float)Math.Round(Convert.ToDouble(tab.Rows[max_row][colonna]),2));
            return max_row;
        }
       public void NormalizePerc(DataTable tab, String colonna, int rowIndex)
       {
           float sumTotalColumns = 0;
           foreach (DataRow tempRow in tab.Rows)
           {
               sumTotalColumns += (float)Math.Round(Convert.ToDouble(tempRow[colonna]), 2);
           }
           // Does the same adjustment for a row the caller chooses, but leaves a zero-valued row
           // untouched.
           if (Convert.ToDouble(tab.Rows[rowIndex][colonna]) != 0)
               tab.Rows[rowIndex][colonna] = 100 - (sumTotalColumns -
                                      (float) Math.Round(Convert.ToDouble(tab.Rows[rowIndex][colonna]), 2));
       }
        private int ContaCifre(long val)
        {
            // Counts characters, so a negative number's minus sign counts as a digit.
            string number = val.ToString();
            return number.Length;
             
        }

        public string CapitalizeText(string str)
        {
            char[] charSep = new char[] { ' ', ',' };
            StringBuilder buffer = new StringBuilder();

            // An input that is exactly one space gives an empty string; a null input throws at
            // Split.
            if (str != " ")
            {
                string[] words = str.Split(charSep);
                foreach (string word in words)
                {
                    if (word != "")
                    {
                        string temp = word.ToLower();
                        temp = Char.ToUpper(temp[0]) + temp.Substring(1, temp.Length - 1);
                        // Each word is lowercased with its first letter raised, commas and
                        // repeated spaces are dropped, and every word gets a trailing space.
                        buffer.AppendFormat("{0} ", temp);
                    }
                }
            }
            string sRetValue = buffer.ToString();
            if (sRetValue.Contains("'"))
            {
                string[]sparts=sRetValue.Split(new char[] { '\'' }, 2);
                // Splits at the first apostrophe and capitalizes both halves, recursing for any
                // further ones: "DELL'ACQUA" becomes "Dell'Acqua ".
                sRetValue = CapitalizeText(sparts[0]).Trim()+"'"+CapitalizeText(sparts[1]);
            }
            return sRetValue;
        }

    }
}

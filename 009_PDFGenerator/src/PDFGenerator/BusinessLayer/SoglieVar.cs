using System;
using GardaZa.Utilities;

namespace PDFGenerator.BusinessLayer
{
    /// <summary>
    /// Positions 0-4 of the semicolon-separated "SoglieVar" setting give the five current levels
    /// and positions 5-9 the old ones; a missing position keeps its default, so "2;4,5" changes
    /// only the first two. Fields are read once when the type initializes.
    /// </summary>
    public class SoglieVar
    {
        /// <summary>
        /// valore soglia var 1 selezionabile dal cliente
        /// </summary>
        public static string sVar1 = UtilityManager.getAppSetting("SoglieVar") != string.Empty && UtilityManager.getAppSetting("SoglieVar").Split(';').Length > 0 ? UtilityManager.getAppSetting("SoglieVar").Split(';')[0] : "2";

        /// <summary>
        /// valore soglia var 2 selezionabile dal cliente
        /// </summary>
        public static string sVar2 = UtilityManager.getAppSetting("SoglieVar") != string.Empty && UtilityManager.getAppSetting("SoglieVar").Split(';').Length > 1 ? UtilityManager.getAppSetting("SoglieVar").Split(';')[1] : "4,5";

        /// <summary>
        /// valore soglia var 3 selezionabile dal cliente
        /// </summary>
        public static string sVar3 = UtilityManager.getAppSetting("SoglieVar") != string.Empty && UtilityManager.getAppSetting("SoglieVar").Split(';').Length > 2 ? UtilityManager.getAppSetting("SoglieVar").Split(';')[2] : "9,5";

        /// <summary>
        /// valore soglia var 4 selezionabile dal cliente
        /// </summary>
        public static string sVar4 = UtilityManager.getAppSetting("SoglieVar") != string.Empty && UtilityManager.getAppSetting("SoglieVar").Split(';').Length > 3 ? UtilityManager.getAppSetting("SoglieVar").Split(';')[3] : "15";

        /// <summary>
        /// valore soglia var 5 selezionabile dal cliente
        /// </summary>
        public static string sVar5 = UtilityManager.getAppSetting("SoglieVar") != string.Empty && UtilityManager.getAppSetting("SoglieVar").Split(';').Length > 4 ? UtilityManager.getAppSetting("SoglieVar").Split(';')[4] : "27";

        /// <summary>
        /// valore soglia old var 1 
        /// </summary>
        private static string oldVar1 = UtilityManager.getAppSetting("SoglieVar") != string.Empty && UtilityManager.getAppSetting("SoglieVar").Split(';').Length > 5 ? UtilityManager.getAppSetting("SoglieVar").Split(';')[5] : "1,5";

        /// <summary>
        /// valore soglia old var 2 
        /// </summary>
        private static string oldVar2 = UtilityManager.getAppSetting("SoglieVar") != string.Empty && UtilityManager.getAppSetting("SoglieVar").Split(';').Length > 6 ? UtilityManager.getAppSetting("SoglieVar").Split(';')[6] : "3,5";

        /// <summary>
        /// valore soglia old var 3 
        /// </summary>
        private static string oldVar3 = UtilityManager.getAppSetting("SoglieVar") != string.Empty && UtilityManager.getAppSetting("SoglieVar").Split(';').Length > 7 ? UtilityManager.getAppSetting("SoglieVar").Split(';')[7] : "7,5";

        /// <summary>
        /// valore soglia old var 4 
        /// </summary>
        private static string oldVar4 = UtilityManager.getAppSetting("SoglieVar") != string.Empty && UtilityManager.getAppSetting("SoglieVar").Split(';').Length > 8 ? UtilityManager.getAppSetting("SoglieVar").Split(';')[8] : "12";

        /// <summary>
        /// valore soglia old var 5 
        /// </summary>
        private static string oldVar5 = UtilityManager.getAppSetting("SoglieVar") != string.Empty && UtilityManager.getAppSetting("SoglieVar").Split(';').Length > 9 ? UtilityManager.getAppSetting("SoglieVar").Split(';')[9] : "23";

        /// <summary>
        /// traduce il valore dello sVar vecchio in uno nuovo in base al contratto
        /// </summary>
        public static string ConvOld(object varold)
        {
            // Throws if varold is null or not a number in the current culture; the defaults use a
            // comma as decimal separator.
            decimal old = decimal.Parse(varold.ToString());
            // Conversion happens only when "ConvertSoglieVar" is exactly "S"; otherwise the value
            // is returned unchanged apart from formatting.
            if (UtilityManager.getAppSetting("ConvertSoglieVar") != string.Empty && UtilityManager.getAppSetting("ConvertSoglieVar").ToString().Equals("S"))
            {
                // Values are compared as decimals, so "1,50" matches "1,5". The first old level
                // that matches wins.
                if (old == decimal.Parse(SoglieVar.oldVar1))
                    return SoglieVar.sVar1.ToString();
                if (old == decimal.Parse(SoglieVar.oldVar2))
                    return SoglieVar.sVar2.ToString();
                if (old == decimal.Parse(SoglieVar.oldVar3))
                    return SoglieVar.sVar3.ToString();
                if (old == decimal.Parse(SoglieVar.oldVar4))
                    return SoglieVar.sVar4.ToString();
                if (old == decimal.Parse(SoglieVar.oldVar5))
                    return SoglieVar.sVar5.ToString();
            }
            // A value that matches no old level is returned as the parsed decimal, not as the
            // original object.
            return old.ToString();
        }
    }
}

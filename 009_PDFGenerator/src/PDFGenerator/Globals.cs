/*
 * Holds shared OpenTypeFont instances loaded from TrueType files and exposes them through
 * read-only static properties. Every caller then reuses one object per font rather than opening
 * the file again. The letter builder uses the Times font for its footnote label.
 */
using ceTe.DynamicPDF;
using ceTe.DynamicPDF.Text;
using ceTe.DynamicPDF.ReportWriter.ReportElements;
using ceTe.DynamicPDF.Layout;

namespace PDFGenerator
{
    public static class Globals
    {

        /// <summary>
        /// All five fields are static initializers, so every font file loads the first time any
        /// member of Globals is used. If a font constructor throws, the error surfaces as a
        /// TypeInitializationException on that access and on every later one.
        /// </summary>
        private static OpenTypeFont openTypeFontVerdana = new OpenTypeFont("verdana.ttf");
        public static OpenTypeFont OpenTypeFontVerdana
        {
            get { return Globals.openTypeFontVerdana; }
            private set { }
        }

        private static OpenTypeFont openTypeFontVerdanaB = new OpenTypeFont("verdanab.ttf");
        public static OpenTypeFont OpenTypeFontVerdanaB
        {
            get { return Globals.openTypeFontVerdanaB; }
            private set { }
        }

        private static OpenTypeFont openTypeFontTimes = new OpenTypeFont("times.ttf");
        public static OpenTypeFont OpenTypeFontTimes
        {
            get { return Globals.openTypeFontTimes; }
            private set { }
        }

        private static OpenTypeFont openTypeFontVerdanI = new OpenTypeFont("Verdanai.ttf");
        public static OpenTypeFont OpenTypeFontVerdanaI
        {
            get { return Globals.openTypeFontVerdanI; }
            private set { }
        }

        private static OpenTypeFont openTypeFontVerdanaZ = new OpenTypeFont("Verdanaz.ttf");
        public static OpenTypeFont OpenTypeFontVerdanaZ
        {
            get { return Globals.openTypeFontVerdanaZ; }
            private set { }
        }
    }
}

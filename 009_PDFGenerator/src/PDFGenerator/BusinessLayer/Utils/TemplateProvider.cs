/*
 * Loads the layout settings for one combination of report type, network and periodic flag. A
 * configuration row from dbo.GetPDFTemplateConfiguration gives four template file paths and four
 * RGB colors. The colors are scaled from 0–255 to the 0–1 range before being passed to RgbColor.
 * Each template file is copied whole into its own MemoryStream, which the properties hand out. The
 * constructor calls Initialize and ignores its result, so a failed load yields an object with null
 * streams and zero color components rather than an exception, except for values assigned before
 * the failure.
 */
using System;
using System.Collections.Generic;
using DataAccessLayer;
using System.Data;
using System.IO;

namespace PDFGenerator.BusinessLayer.Utils
{
    class TemplateProvider
    {
          /// <summary>
          /// Paths as read from the configuration row, used only to open the template files in
          /// Initialize.
          /// </summary>
          private string
              _templateReportPath,
              _templateCopertinaPath,
              _templateGlossarioPath,
              _templateWelcomeLetterPath;
          /// <summary>
          /// Color components in the 0–1 range. They are public and writable, so changing one
          /// alters the RgbColor that the matching property builds next.
          /// </summary>
          public float _reportTypeFontColor_R;
          public float _reportTypeFontColor_G;
          public float _reportTypeFontColor_B;
          public float _chapterBackground_R;
          public float _chapterBackground_G;
          public float _chapterBackground_B;
          public float _chapterFontColor_R;
          public float _chapterFontColor_G;
          public float _chapterFontColor_B;
          public float _tableHeaderFontColor_R;
          public float _tableHeaderFontColor_G;
          public float _tableHeaderFontColor_B;
          /// <summary>
          /// In-memory copies of the template files, owned by this instance. Each property returns
          /// the same stream object, so its position is shared by every reader.
          /// </summary>
          private Stream
              _templateReportStream, 
              _templateCopertinaStream,
              _templateGlossarioStream, 
              _templateWelcomeLetterStream;
          /// <summary>
          /// The arguments of the last Initialize call.
          /// </summary>
          private int 
              _tipoReport;
          private string
              _rete;
          private bool
              _periodico;

        public TemplateProvider(int TipoReport, string Rete, bool Periodico) {
            Initialize(TipoReport,Rete,Periodico);
        }
        /// <summary>
        /// Returns true when the procedure call and all file reads succeed, including the case
        /// where no configuration row exists, which leaves paths, colors and streams unset. Any
        /// exception, such as a missing column, a non-integer color or a missing file, is caught
        /// and yields false, leaving whatever was assigned before the failure in place.
        /// </summary>
        public bool Initialize(int TipoReport, string Rete,bool Periodico) {
            bool Result = false;
            try {
                _tipoReport = TipoReport;
                _rete = Rete;
                _periodico = Periodico;
                using (DataAccessDE da = new DataAccessDE(DBProvider.Oracle)) {
                    // Trimestrale is sent as 1 or 0 from the periodic flag.
                    IDataReader reader =
                        da.ExecuteDataReaderStoredProcedure(DBProvider.Oracle,
                        "dbo.GetPDFTemplateConfiguration",
                        new List<Parametro> {
                            new Parametro { ParameterName = "Rete",      Value = Rete},
                            new Parametro { ParameterName = "Trimestrale",   Value = Periodico?1:0},
                            new Parametro { ParameterName = "Tipo",      Value = TipoReport}
                            }                        
                    );
                    // Only the first row is read.
                    if (reader.Read()) {
                        _templateReportPath     = reader["TemplateReportPath"].ToString();
                        _templateCopertinaPath  = reader["TemplateCopertinaPath"].ToString();
                        _templateGlossarioPath  = reader["TemplateGlossarioPath"].ToString();
                        _templateWelcomeLetterPath = reader["TemplateWelcomeLetterPath"].ToString();
                        //Color Reporttype font
                        _reportTypeFontColor_R = (float)(int.Parse(reader["ReportTypeFontColor_R"].ToString()) / 255.0);
                        // Each component is divided by 255.0, so 255 gives 1.0 and 128 gives about
                        // 0.502. A null column becomes an empty string, and int.Parse then throws.
                        _reportTypeFontColor_G = (float)(int.Parse(reader["ReportTypeFontColor_G"].ToString()) / 255.0);
                        _reportTypeFontColor_B = (float)(int.Parse(reader["ReportTypeFontColor_B"].ToString()) / 255.0);
                        //Background cornice
                        _chapterBackground_R = (float)(int.Parse(reader["ChapterBackground_R"].ToString()) / 255.0);
                        _chapterBackground_G = (float)(int.Parse(reader["ChapterBackground_G"].ToString()) / 255.0);
                        _chapterBackground_B = (float)(int.Parse(reader["ChapterBackground_B"].ToString()) / 255.0);
                        //Colore testo
                        _chapterFontColor_R  = (float)(int.Parse(reader["ChapterFontColor_R"].ToString()) / 255.0);
                        _chapterFontColor_G  = (float)(int.Parse(reader["ChapterFontColor_G"].ToString()) / 255.0);
                        _chapterFontColor_B  = (float)(int.Parse(reader["ChapterFontColor_B"].ToString()) / 255.0);
                        //Header della tabella
                        _tableHeaderFontColor_R = (float)(int.Parse(reader["TableHeaderFontColor_R"].ToString()) / 255.0);
                        _tableHeaderFontColor_G = (float)(int.Parse(reader["TableHeaderFontColor_G"].ToString()) / 255.0);
                        _tableHeaderFontColor_B = (float)(int.Parse(reader["TableHeaderFontColor_B"].ToString()) / 255.0);

                        //Templates
                        using (FileStream fs = new FileStream(_templateWelcomeLetterPath, FileMode.Open, System.IO.FileAccess.Read))
                        {
                            // Files are read in this order: welcome letter, report, cover,
                            // glossary. A missing or unreadable file throws and ends the load,
                            // leaving the streams after it null.
                            _templateWelcomeLetterStream = new System.IO.MemoryStream();
                            fs.CopyTo(_templateWelcomeLetterStream);
                        }

                        using (FileStream fs = new FileStream(_templateReportPath, FileMode.Open, System.IO.FileAccess.Read))
                        {
                            // The file is copied whole, so its handle closes when the using block
                            // ends. The copy leaves Position at the end of the stream, so a
                            // consumer must rewind before reading.
                            _templateReportStream = new System.IO.MemoryStream();
                            fs.CopyTo(_templateReportStream);
                        }

                        using (FileStream fs = new FileStream(_templateCopertinaPath, FileMode.Open, System.IO.FileAccess.Read))
                        {
                            _templateCopertinaStream = new System.IO.MemoryStream();
                            fs.CopyTo(_templateCopertinaStream);
                        }

                        using (FileStream fs = new FileStream(_templateGlossarioPath, FileMode.Open, System.IO.FileAccess.Read))
                        {
                            _templateGlossarioStream = new System.IO.MemoryStream();
                            fs.CopyTo(_templateGlossarioStream);
                        }
                    }
                }
                Result = true;
            }   catch (Exception) { Result = false; }
            return Result;
        }
        public Stream TemplateReport {
            get {
                return _templateReportStream;
            }
        }
        public Stream TemplateWelcomeLetter {
            get {
                return _templateWelcomeLetterStream;
            }
        }
        public Stream TemplateCopertina{
            get {
                return _templateCopertinaStream;
            }
        }
        public Stream TemplateGlossario{
            get {
                return _templateGlossarioStream;
            }
        }
        /// <summary>
        /// Fixed layout values, not taken from the configuration row and the same for every report
        /// type and network.
        /// </summary>
        public int MarginRight {
            get {
                return 259;
            }
        }
        public int GlossarioMarginRight {
            get {
                return 40;
            }
        }
        public int MarginDown {
            get {
                return 105;
            }
        }
        /// <summary>
        /// Each color property builds a new RgbColor from the current component fields on every
        /// read.
        /// </summary>
        public ceTe.DynamicPDF.RgbColor ReportTypeFontColor {
            get {
                return new ceTe.DynamicPDF.RgbColor(_reportTypeFontColor_R, _reportTypeFontColor_G, _reportTypeFontColor_B);
            }
        }
        public ceTe.DynamicPDF.RgbColor ChapterBackgroundColor {
            get {
                ceTe.DynamicPDF.RgbColor retColor =  new ceTe.DynamicPDF.RgbColor(_chapterBackground_R, _chapterBackground_G, _chapterBackground_B);
                return retColor;
            }
        }
        public ceTe.DynamicPDF.RgbColor ChapterFontColor {
            get {
                return new ceTe.DynamicPDF.RgbColor(_chapterFontColor_R, _chapterFontColor_G, _chapterFontColor_B);
            }
        }
        public ceTe.DynamicPDF.RgbColor TableHeaderFontColor {
            get {
                return new ceTe.DynamicPDF.RgbColor(_tableHeaderFontColor_R, _tableHeaderFontColor_G, _tableHeaderFontColor_B);
            }
        }
    }
}

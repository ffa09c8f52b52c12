/*
 * Fetches the template settings for one rete, report type and periodic flag from the database and
 * keeps them in memory for PDF generation. The constructor runs a stored procedure and reads only
 * its first row. It turns each 0-255 colour column into a fraction between 0 and 1 and copies the
 * four template files named in the row into memory streams. The properties hand out those streams
 * and build RgbColor values from the fractions, alongside fixed layout offsets used by the letter
 * classes. With no row, streams and paths stay null and colours stay 0.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Data;
using ceTe.DynamicPDF;
using DataAccessLayer;

namespace PDFGeneratorLetteraBenvenuto
{
    public class TemplateProvider
    {
        private string _templateReportPath;
        private string _templateCopertinaPath;
        private string _templateGlossarioPath;
        private string _templateWelcomeLetterPath;

        /// <summary>
        /// Public and writable, so callers can change a colour component after loading; the colour
        /// properties read these fields on every call.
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
        /// Each holds a full in-memory copy of the matching template file, and every get returns
        /// the same instance.
        /// </summary>
        private Stream _templateReportStream;
        private Stream _templateCopertinaStream;
        private Stream _templateGlossarioStream;
        private Stream _templateWelcomeLetterStream;

        private int _tipoReport;
        private string _rete;
        private bool _periodico;

        /// <summary>
        /// Fixed y of the rule and footnote that LetteraBenvenuto draws near the bottom of the
        /// letter.
        /// </summary>
        public int SignYPosition { get { return 716; } }

        /// <summary>
        /// Negative, so the periodic and errata-corrige letters move their greeting and signature 5
        /// points up.
        /// </summary>
        public int LetteraAccompagnamentoPeriodicoSalutiYBonus { get { return -5; } }
        public int LetteraAccompagnamentoPeriodicoFirmaYBonus { get { return -5; } }

        /// <summary>
        /// Added to the signature y that LetteraBenvenuto computes from the greeting area.
        /// </summary>
        public int SalutiYBonus { get { return 15; } }

        #region Public Properties

        public Stream TemplateReport
        {
            get { return _templateReportStream; }
        }

        public Stream TemplateWelcomeLetter
        {
            get { return _templateWelcomeLetterStream; }
        }

        public Stream TemplateCopertina
        {
            get { return _templateCopertinaStream; }
        }

        public Stream TemplateGlossario
        {
            get { return _templateGlossarioStream; }
        }

        public RgbColor ReportTypeFontColor
        {
            // A new RgbColor is built on every read from the current field values.
            get { return new RgbColor(_reportTypeFontColor_R, _reportTypeFontColor_G, _reportTypeFontColor_B); }
        }

        public RgbColor ChapterBackgroundColor { get { return new RgbColor(_chapterBackground_R, _chapterBackground_G, _chapterBackground_B); } }
        public RgbColor ChapterFontColor { get { return new RgbColor(_chapterFontColor_R, _chapterFontColor_G, _chapterFontColor_B); } }
        public RgbColor TableHeaderFontColor { get { return new RgbColor(_tableHeaderFontColor_R, _tableHeaderFontColor_G, _tableHeaderFontColor_B); } }
        
        #endregion

        /// <summary>
        /// TipoReport is any int the caller supplies; LetteraBenvenuto passes its contract value
        /// here with periodico false.
        /// </summary>
        public TemplateProvider(int TipoReport, string rete, bool periodico)
        {
            _tipoReport = TipoReport;
            _rete = rete;
            _periodico = periodico;

            // The data access object is disposed when the block ends, including when a parse or
            // file error throws out of the constructor.
            using (DataAccessLayer.DataAccessDE dal = new DataAccessLayer.DataAccessDE(DBProvider.MSSQL))
            {
                // periodico is sent as the integer 1 or 0 in the Trimestrale parameter.
                IDataReader ir = dal.ExecuteDataReaderStoredProcedure(DBProvider.MSSQL, "dbo.GetPDFTemplateConfiguration", new System.Collections.Generic.List<Parametro>()
                                                                {
                                                                new Parametro() {ParameterName = "Rete", Value = rete},
                                                                new Parametro() {ParameterName = "Trimestrale", Value = (periodico == true ? 1 : 0)},
                                                                new Parametro() {ParameterName = "Tipo", Value = TipoReport}
                                                                });

                // Only the first row is used; any further rows are ignored, and with no row
                // nothing below runs.
                if (ir.Read())
                {
                    _templateReportPath = ir["TemplateReportPath"].ToString();
                    _templateCopertinaPath = ir["TemplateCopertinaPath"].ToString();
                    _templateGlossarioPath = ir["TemplateGlossarioPath"].ToString();
                    _templateWelcomeLetterPath = ir["TemplateWelcomeLetterPath"].ToString();

                    // For example, a stored 128 gives 128 / 255.0, about 0.502, as a float. A NULL
                    // column becomes an empty string, and int.Parse then throws FormatException.
                    _reportTypeFontColor_R = (float)(int.Parse(ir["ReportTypeFontColor_R"].ToString()) / 255.0);
                    _reportTypeFontColor_G = (float)(int.Parse(ir["ReportTypeFontColor_G"].ToString()) / 255.0);
                    _reportTypeFontColor_B = (float)(int.Parse(ir["ReportTypeFontColor_B"].ToString()) / 255.0);

                    _chapterBackground_R = (float)(int.Parse(ir["ChapterBackground_R"].ToString()) / 255.0);
                    _chapterBackground_G = (float)(int.Parse(ir["ChapterBackground_G"].ToString()) / 255.0);
                    _chapterBackground_B = (float)(int.Parse(ir["ChapterBackground_B"].ToString()) / 255.0);

                    _chapterFontColor_R = (float)(int.Parse(ir["ChapterFontColor_R"].ToString()) / 255.0);
                    _chapterFontColor_G = (float)(int.Parse(ir["ChapterFontColor_G"].ToString()) / 255.0);
                    _chapterFontColor_B = (float)(int.Parse(ir["ChapterFontColor_B"].ToString()) / 255.0);

                    _tableHeaderFontColor_R = (float)(int.Parse(ir["TableHeaderFontColor_R"].ToString()) / 255.0);
                    _tableHeaderFontColor_G = (float)(int.Parse(ir["TableHeaderFontColor_G"].ToString()) / 255.0);
                    _tableHeaderFontColor_B = (float)(int.Parse(ir["TableHeaderFontColor_B"].ToString()) / 255.0);

                    // Opened read-only and copied whole into a MemoryStream. The four files load
                    // in this order, so a missing file throws and the files after it are not read.
                    FileStream fileStreamWelcomeLetter = new FileStream(_templateWelcomeLetterPath, FileMode.Open, FileAccess.Read);
                    _templateWelcomeLetterStream = new MemoryStream();
                    fileStreamWelcomeLetter.CopyTo(_templateWelcomeLetterStream);

                    FileStream fileStreamReport = new FileStream(_templateReportPath, FileMode.Open, FileAccess.Read);
                    _templateReportStream = new MemoryStream();
                    fileStreamReport.CopyTo(_templateReportStream);

                    FileStream fileStreamCopertina = new FileStream(_templateCopertinaPath, FileMode.Open, FileAccess.Read);
                    _templateCopertinaStream = new MemoryStream();
                    fileStreamCopertina.CopyTo(_templateCopertinaStream);

                    FileStream fileStreamGlossario = new FileStream(_templateGlossarioPath, FileMode.Open, FileAccess.Read);
                    _templateGlossarioStream = new MemoryStream();
                    fileStreamGlossario.CopyTo(_templateGlossarioStream);
                }
            }
        }
    }
}

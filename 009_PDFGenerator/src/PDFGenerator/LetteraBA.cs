/*
 * Builds a one-page welcome letter as a PDF byte array. It draws text areas, a signature image, a
 * rule and a footnote over the first page of a PDF template embedded in the assembly. GetLetteraBA
 * must run first: it stores the letter type and the normalized rete value in static fields.
 * GetTesto, GetSaluti and Genera all read those fields afterwards. The value of rete picks both
 * the template and the signature block. The value of tipoLettera picks the body text.
 */
using System;
using ceTe.DynamicPDF;
using ceTe.DynamicPDF.PageElements;
using System.IO;
using System.Reflection;
using PDFGenerator;
 
using ceTe.DynamicPDF.Layout;
using DataAccessLayer;
using System.Data.Common;
using System.Globalization;
using LogFilePDF;

using prova;
using ceTe.DynamicPDF.Merger;
using System.Configuration;

using PDFGenerator.BusinessLayer;

namespace PDFGenerator
{
    public class LetteraBA 
    {
        /// <summary>
        /// Set on every GetLetteraBA call from the report type in DataThread. Any value other than
        /// "DIAGNOSI" maps to Mokup.
        /// </summary>
        private static  prova.TipoReport tipoReport;
        /// <summary>
        /// Written by GetLetteraBA before GetTesto runs. GetTesto uses it to pick which body text
        /// the letter gets.
        /// </summary>
        private static prova.TipoLettera tipoLettera;

        /// <summary>
        /// Reads an embedded resource by its full manifest name and builds an image at (X, Y)
        /// scaled by ratio. Any exception during the load returns null instead. The stream is
        /// disposed as soon as the Image has been constructed.
        /// </summary>
        protected static ceTe.DynamicPDF.PageElements.Image GetImageByResourceName(string resourceName, int X, int Y, float ratio)
        {
            Assembly executingAssembly = Assembly.GetExecutingAssembly();
            try
            {
                using (Stream imageStream = executingAssembly.GetManifestResourceStream(resourceName))
                {
                    Image image = new Image(imageStream,X,Y,ratio);
                    return image;
                }
            }
            catch
            {
                return null;
            }
        }

        #region Default
        private void SetDefault()
        {
        }
        #endregion

        #region Costruttori
        public LetteraBA(string id)
        {
            SetDefault();
        }
        #endregion

        #region Metodi
        /// <summary>
        /// The order of steps matters. The letter type and rete must be stored before GetTesto and
        /// GetSaluti are called, because both read them. Example: AdesioneSuccessivaAvanzato false
        /// and ContrattoOld false gives BenvenutoContestuale; if either is true, the result is
        /// BenvenutoPosticipata.
        /// </summary>
        public static byte[] GetLetteraBA(DataThread dataThread)
        {
            //distingue se report di diagnosi o mokup 
            tipoReport = (dataThread.TipoReport.ToUpper().Trim().Equals("DIAGNOSI")) ? prova.TipoReport.Diagnosi : prova.TipoReport.Mokup;
            tipoLettera = (!(dataThread.AdesioneSuccessivaAvanzato || dataThread.ContrattoOld)) ? prova.TipoLettera.BenvenutoContestuale : prova.TipoLettera.BenvenutoPosticipata;

            // Trimmed and upper-cased here so that the exact "F" comparisons in GetSaluti and
            // Genera match inputs such as " f ".
            rete = dataThread.Rete.Trim().ToUpper();
          

            string strTesto = GetTesto();
            string strOggetto = GetOggetto();
            string strSaluti = GetSaluti();
            
            // The recipient fields are passed as empty strings. The address block built in Genera
            // therefore holds only two line breaks and a space.
            string strNome = "";
            string strCognome = "";
            string strIndirizzo = "";
            string strAppellativo = "";
            return Genera(strTesto, strNome,strCognome, strIndirizzo, strAppellativo, strOggetto, strSaluti);
        }

        /// <summary>
        /// Shared between GetLetteraBA, GetSaluti and Genera. Its value is valid only after
        /// GetLetteraBA has set it.
        /// </summary>
        private static string rete=""; //F  S 
        /// <summary>
        /// Lays out fixed-position blocks in page units on a single A4 page, stacked by increasing
        /// y. The date is at 258, the subject at 288 and the body from 328 down to 648 (328 + 320).
        /// The signature starts at 677, the rule is at 712 and the footnote at 715. Moving one
        /// block means checking its neighbours for overlap.
        /// </summary>
        private static byte[] Genera(string txtTesto, string txtNome,string txtCognome,string txtIndirizzo, string txtAppellativo, string txtOggetto, string txtSaluti)
        {
            
            int topMargin_Body = 29;
            int bottomMargin_Body = 14;
            int leftMargin_Body = 29;
            int rightMargin_Body = 14;

            #region Dati Indiizzo

            int x_Indirizzo_All = 308;
            int y_Indirizzo_All = 186;
            int height_Indirizzo_All = 250;
            int width_Indirizzo_All = 90;

            #endregion


            #region Dati Data

            int x_Data_All = 0;
            int y_Data_All = 258;
            int width_Data_All = 480;
            int height_Data_All = 30;

            #endregion

            #region Dati Oggetto

            int x_Oggetto_All = 0;
            int y_Oggetto_All = 288;
            int width_Oggetto_All = 480;
            int height_Oggetto_All = 30;

            #endregion


            #region Dati Corpo

            int x_Corpo_All = 0;
            int y_Corpo_All = 328;
            int width_Corpo_All = 480;
            int height_Corpo_All = 320;

            #endregion

            #region Dati Firma (punto di start)

            int x_Firma_All = 250;
            int y_Firma_All = 677;
            int width_Firma_All = 230;
            int height_Firma_All = 56;

            #endregion

            #region Dati linea

            int x_Line_All = 0;
            int y_Line_All = 712;
            int width_Line_All = 150;
            float lineWidth_Line_All = 0.5f;

            #endregion

            #region Dati Nota a pié di pagina

            int x_Nota_address_All = 0;
            int y_Nota_address_All = 715;
            int width_Nota_address_All = 580;
            int height_Nota_address_All = 30;

            #endregion

            #region Dati labelSottolinea

            int fontSizeLabelSottolinea = 7;

            #endregion
            //Il formato data deve essere en_US
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");

            DateTime data = System.DateTime.Now;

            Document doc = new Document();

            Assembly execingAssembly = Assembly.GetExecutingAssembly();
            Stream pdfStream = null;
            // A rete of "F" selects one embedded template. Every other value, including the empty
            // string, selects the other one. GetManifestResourceStream returns null when the
            // resource name is not found in the assembly.
            if (rete.ToUpper() == "F")
                pdfStream = execingAssembly.GetManifestResourceStream("PDFGeneratorLetteraBenvenuto.TemplateBF_New2.pdf");
            else
                pdfStream = execingAssembly.GetManifestResourceStream("PDFGeneratorLetteraBenvenuto.templateSPI_New2.pdf");
            using (pdfStream)
            {
                PdfDocument pdfInternal = new PdfDocument(pdfStream);
                // Only page 1 of the template is imported. Everything else is added as page
                // elements on top of that single page.
                Page pageInternal = new ImportedPage(pdfInternal.GetPage(1));
                PageDimensions dimensionsInternal = new PageDimensions(PageSize.A4, PageOrientation.Portrait);
                dimensionsInternal.BottomMargin = topMargin_Body;
                dimensionsInternal.TopMargin = bottomMargin_Body;
                dimensionsInternal.LeftMargin = leftMargin_Body;
                dimensionsInternal.RightMargin = rightMargin_Body;
                pageInternal.Dimensions = dimensionsInternal;

                doc.Pages.Add(pageInternal);
                

                // Address lines are joined with CRLF in this order: salutation, then name and
                // surname separated by a space, then address.
                string Indirizzo = txtAppellativo + "\r\n" + txtNome + " " + txtCognome + "\r\n" + txtIndirizzo;
                FormattedTextArea areaIndirizzo = new FormattedTextArea(Indirizzo, x_Indirizzo_All, y_Indirizzo_All, height_Indirizzo_All, width_Indirizzo_All, FontFamily.Times, 11, true);
                // The letter date comes from app settings and is parsed with Italian date
                // conventions. A missing key gives DateTime.MinValue, and text that cannot be
                // parsed throws FormatException. The output has the form of two-digit day, full
                // Italian month name, four-digit year.
                DateTime dataLettera = Convert.ToDateTime(ConfigurationManager.AppSettings["DataFineTrimestreCorrente_LetteraAccompagnamento"], new System.Globalization.CultureInfo("it-IT", false).DateTimeFormat);
                String data1 = dataLettera.ToString("dd MMMM yyyy", new System.Globalization.CultureInfo("it-IT", false).DateTimeFormat);
               

                FormattedTextArea areadata = new FormattedTextArea("Torino, " + data1, x_Data_All, y_Data_All, width_Data_All, height_Data_All, FontFamily.Times,11, true);
                areadata.Style.Paragraph.Align = TextAlign.Justify;

                FormattedTextArea areaOggetto = new FormattedTextArea(txtOggetto, x_Oggetto_All, y_Oggetto_All, width_Oggetto_All, height_Oggetto_All, FontFamily.Times, 11, true);
                FormattedTextArea areaBody = new FormattedTextArea(txtTesto, x_Corpo_All, y_Corpo_All, width_Corpo_All, height_Corpo_All, FontFamily.Times, 11, true);
                // Only the body is fully justified. The date area uses plain Justify, and the
                // other areas keep their default alignment.
                areaBody.Style.Paragraph.Align = TextAlign.FullJustify;


                FormattedTextArea areaFirma = new FormattedTextArea(txtSaluti, x_Firma_All, y_Firma_All, width_Firma_All, height_Firma_All, FontFamily.Times, 11, true);
                // Centres a 94-unit-wide image horizontally over the signature box and places it
                // above the box. With the values above: x = 250 + (230 - 94) / 2 = 318 and y = 677
                // - 56 + 15 = 636.
                int x_logo= (int)areaFirma.X + ((int)areaFirma.Width - 94) / 2;
                int y_logo=(int)areaFirma.Y - (int)areaFirma.Height + 15;
                Image firma = null;
                // Scaled to 0.2. This is null if the resource cannot be loaded.
                firma=GetImageByResourceName("PDFGeneratorLetteraBenvenuto.firma_SP.jpg", x_logo, y_logo, 0.2f);

                // A short rule from x 0 to 150 at y 712, drawn just above the footnote label at
                // 715. It separates the footnote that matches the superscript 1 in the body text.
                Line lineaOrizzontale = new Line(x_Line_All, y_Line_All, x_Line_All + width_Line_All, y_Line_All, lineWidth_Line_All, RgbColor.Black);
                // Uses the shared Times font from Globals at size 7. The area is 580 wide so the
                // single sentence fits on one or two lines.
                Label lbl_NotaADiPié = new Label("¹Il private banker è un professionista della consulenza finanziaria, previdenziale e assicurativa, iscritto all’albo dei promotori finanziari.", x_Nota_address_All, y_Nota_address_All, width_Nota_address_All, height_Nota_address_All, Globals.OpenTypeFontTimes, fontSizeLabelSottolinea);

                pageInternal.Elements.Add(areaBody);
                pageInternal.Elements.Add(areaIndirizzo);
                pageInternal.Elements.Add(areaOggetto);
                pageInternal.Elements.Add(areadata);
                pageInternal.Elements.Add(firma);
                pageInternal.Elements.Add(areaFirma);
                pageInternal.Elements.Add(lineaOrizzontale);
                pageInternal.Elements.Add(lbl_NotaADiPié);
                // Draw is called inside the using block, so the template stream is still open
                // while the final document is rendered to bytes.
                return doc.Draw();
            }
        }

        
        /// <summary>
        /// Returns markup that FormattedTextArea interprets (P, b, font and sup tags), with tokens
        /// of the form /$NAME$/ embedded in the text. If tipoLettera matches neither case, the
        /// result is an empty string.
        /// </summary>
        private static string GetTesto()
        {
            string strTesto="";

            if (tipoLettera==TipoLettera.BenvenutoPosticipata)
                strTesto = "<P align='justify'>Gentile Cliente,\r\n\r\nla ringraziamo per aver aderito /$TIPOCOMTRATTO2$/: il servizio è stato attivato.\r\n\r\nLe ricordiamo che /$TIPOCOMTRATTO$/ sarà regolato, per gli aspetti che lo caratterizzano, dal Capo III delle “Norme contrattuali”  riportate nel “Contratto per la prestazione dei servizi di consulenza in materia di investimenti e di collocamento”, nonché dalle condizioni economiche riportate nel Modulo di Adesione /$TIPOCOMTRATTO2$/.\r\n\r\n<b>Allegato a questa comunicazione trova il report di Diagnosi del suo Portafoglio.</b>\r\n\r\nIl report rappresenta il suo patrimonio in /$BANCA$/, distribuito per Aree di Bisogno sulla base delle esigenze che ci ha manifestato. Inoltre, secondo i criteri specificati nel report stesso,  rappresenta gli investimenti realizzati presso terzi intermediari ed eventuali altri beni di cui lei ha fornito informazioni. In questo modo lei può disporre di una diagnosi globale della sua ricchezza mobiliare e immobiliare.\r\n\r\nLe ricordiamo che, con cadenza trimestrale, riceverà il Report di Monitoraggio.\r\n\r\nIl suo private banker<font size='1'><sup>1</sup></font>, la sua filiale e il servizio assistenza clienti, attivo dal lunedì al venerdì, dalle 8.30 alle 18.30, al numero /$NUMTEL$/, sono a sua disposizione per qualsiasi ulteriore richiesta di chiarimento si rivelasse necessaria.\r\n\r\nLa ringraziamo per la fiducia che ha voluto rinnovarci, e cogliamo questa occasione per porgerle i nostri più cordiali saluti.</P>";

            if (tipoLettera==TipoLettera.BenvenutoContestuale)
                strTesto = "<P align='justify'>Gentile cliente,\r\n\r\nla ringraziamo per aver sottoscritto in data /$DATA$/. il  “Contratto per la prestazione dei servizi di consulenza in materia di investimenti e di collocamento”. Il contratto è stato da noi accettato e, al contempo, abbiamo attivato /$TIPOCOMTRATTO$/ a cui lei ha scelto di aderire.\r\n\r\nI servizi saranno regolati dalle disposizioni contenute nelle “Norme contrattuali” riportate nel predetto contratto e, in particolare, per gli aspetti che caratterizzano /$TIPOCOMTRATTO$/, dal Capo III,  nonché dalle condizioni economiche riportate nel Modulo di Adesione /$TIPOCOMTRATTO2$/.\r\n\r\n<b>Allegato a questa comunicazione trova il report di Diagnosi del suo Portafoglio.</b>\r\n\r\nIl report rappresenta il suo patrimonio in /$BANCA$/, distribuito per Aree di Bisogno sulla base delle esigenze che ci ha manifestato. Inoltre, secondo i criteri specificati nel report stesso,  rappresenta gli investimenti realizzati presso terzi intermediari ed eventuali altri beni di cui lei ha fornito informazioni. In questo modo lei può disporre di una diagnosi globale della sua ricchezza mobiliare e immobiliare.\r\n\r\nLe ricordiamo che, con cadenza trimestrale, riceverà il Report di Monitoraggio.\r\n\r\nIl suo private banker<font size='1'><sup>1</sup></font>, la sua filiale e il servizio assistenza clienti, attivo dal lunedì al venerdì, dalle 8.30 alle 18.30, al numero /$NUMTEL$/, sono a sua disposizione per qualsiasi ulteriore richiesta di chiarimento si rivelasse necessaria.\r\n\r\nLa ringraziamo per la fiducia che ha voluto rinnovarci, e cogliamo questa occasione per porgerle i nostri più cordiali saluti.</P>";

            return strTesto;

            
        }

        /// <summary>
        /// Always returns an empty string, so the subject area is added to the page with no text.
        /// </summary>
        private static string GetOggetto()
        {
            string strOggetto = "";

            return strOggetto;
        }


        /// <summary>
        /// Returns a centred three-line signature block. Only an exact "F" selects the first
        /// variant. This relies on GetLetteraBA having already trimmed and upper-cased rete.
        /// </summary>
        private static string GetSaluti()
        {
            string strSaluti ="";
            if (rete.Equals("F"))
                strSaluti = "<P align='center'>Marco Rinaldi" + "\r\n" + "L’Amministratore Delegato" + "\r\n" + "Galvonex Invest SIM S.p.A.</P>";
            else 
                strSaluti = "<P align='center'>Giorgio Ferrante" + "\r\n" + "L’Amministratore Delegato e Direttore Generale" + "\r\n" + "Eltara S.p.A.</P>";
            return strSaluti;
        }
    }
    #endregion

}

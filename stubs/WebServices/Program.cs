// Stand-in (stub) for the SOAP 1.1 services that 003 (PelriNix) and 010 (MonitoraggioMovimentazione) call; not the real services.
// An HttpListener on 127.0.0.1:<porta> that routes on the SOAPAction header and answers from a data file (dati.xml):
//   <servizio azione="<namespaces of the SOAPActions>" campi="<namespace of the data fields>"> holds the answer template
//     (_Result and _Response become {op}Result and {op}Response; {ns} (the action's namespace), {codiceErrore}, {descrizione}, {token}
//     and {dati} are filled in; an element with testo="1" is sent as a string holding its XML);
//   every other child of <dati> is an entry (client, rete): it matches a request when each of its attributes but errore/token equals
//     the request element of the same name (any case); the entry's child named as the operation, whose attributes match too, gives the data
//     (each attribute of a data element becomes a child element in the service's field namespace).
// A matching entry with errore="N" answers code N; no data for the client or operation answers 20 (no data); otherwise 0 and the data.
// A request that is not XML, has no parameters or an unknown SOAPAction gets a SOAP fault.
// Start: mono WebServices.exe <porta> <file dati>
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml;

namespace WebServices
{
    class Program
    {
        const string SOAP = "http://schemas.xmlsoap.org/soap/envelope/";
        static XmlDocument dati = new XmlDocument();

        static void Main(string[] args)
        {
            int porta = args.Length > 0 ? int.Parse(args[0]) : 18080;
            dati.Load(args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "dati.xml"));
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + porta + "/");
            listener.Start();
            Console.WriteLine("WebServices in ascolto su http://127.0.0.1:" + porta + "/");
            while (true)
            {
                HttpListenerContext ctx = listener.GetContext();
                try { Rispondi(ctx); }
                catch (Exception e) { Console.Error.WriteLine(e.Message); }
            }
        }

        #region Richiesta e risposta
        static void Rispondi(HttpListenerContext ctx)
        {
            string azione = (ctx.Request.Headers["SOAPAction"] ?? "").Trim('"');
            string ns = azione.Contains("/") ? azione.Substring(0, azione.LastIndexOf('/')) : "";
            string op = azione.Substring(azione.LastIndexOf('/') + 1);
            string corpo;
            try
            {
                XmlElement servizio = dati.DocumentElement.ChildNodes.OfType<XmlElement>()
                    .FirstOrDefault(e => e.Name == "servizio" && e.GetAttribute("azione").Split(' ').Contains(ns));
                if (servizio == null)
                    throw new Exception("SOAPAction sconosciuta: " + azione);
                XmlDocument richiesta = new XmlDocument();
                richiesta.XmlResolver = null;
                richiesta.Load(ctx.Request.InputStream);
                XmlElement body = richiesta.GetElementsByTagName("Body", SOAP).OfType<XmlElement>().FirstOrDefault();
                if (body == null || !body.ChildNodes.OfType<XmlElement>().Any())
                    throw new Exception("Richiesta senza parametri: " + op);
                corpo = Risultato(servizio, ns, op, body);
                ctx.Response.StatusCode = 200;
            }
            catch (Exception e)
            {
                corpo = "<soap:Fault><faultcode>soap:Client</faultcode><faultstring>" + System.Security.SecurityElement.Escape(e.Message) + "</faultstring><detail /></soap:Fault>";
                ctx.Response.StatusCode = 500;
            }
            byte[] b = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"" + SOAP + "\"><soap:Body>" + corpo + "</soap:Body></soap:Envelope>");
            ctx.Response.ContentType = "text/xml; charset=utf-8";
            ctx.Response.ContentLength64 = b.Length;
            ctx.Response.OutputStream.Write(b, 0, b.Length);
            ctx.Response.Close();
        }

        // builds <{op}Result> from the service's template and the data of the entry that matches the request
        static string Risultato(XmlElement servizio, string ns, string op, XmlElement body)
        {
            int codice = 20;
            string token = "0";
            XmlElement trovato = null;
            foreach (XmlElement voce in dati.DocumentElement.ChildNodes.OfType<XmlElement>())
            {
                if (voce.Name == "servizio" || !Corrisponde(voce, body)) continue;
                if (voce.HasAttribute("errore"))
                {
                    codice = int.Parse(voce.GetAttribute("errore"));
                    break;
                }
                trovato = voce.ChildNodes.OfType<XmlElement>().FirstOrDefault(e => e.Name == op && Corrisponde(e, body));
                if (trovato == null) continue;
                codice = 0;
                if (voce.HasAttribute("token")) token = voce.GetAttribute("token");
                break;
            }
            Console.WriteLine(op + " -> " + codice);
            string descrizione = codice == 0 ? "" : codice == 20 ? "Nessun dato trovato" : "Errore del servizio";
            XmlElement modello = (XmlElement)servizio.SelectSingleNode("risposta");
            XmlDocument risposta = new XmlDocument();
            risposta.LoadXml(modello.InnerXml.Replace("_Result", op + "Result").Replace("_Response", op + "Response").Replace("{ns}", ns)
                .Replace("{codiceErrore}", codice.ToString()).Replace("{descrizione}", descrizione).Replace("{token}", token));
            XmlNode segnaposto = risposta.SelectSingleNode("//text()[contains(.,'{dati}')]");
            if (trovato != null)
                foreach (XmlNode n in trovato.ChildNodes)
                    segnaposto.ParentNode.InsertBefore(Campi(risposta.ImportNode(n, true), servizio.GetAttribute("campi")), segnaposto);
            segnaposto.ParentNode.RemoveChild(segnaposto);
            foreach (XmlElement testo in risposta.SelectNodes("//*[@testo='1']").OfType<XmlElement>().ToList())
            {
                testo.RemoveAttribute("testo");
                testo.InnerText = testo.InnerXml;
            }
            return risposta.DocumentElement.OuterXml;
        }

        // true when each attribute of the entry (but errore and token) equals the request element of the same name
        static bool Corrisponde(XmlElement voce, XmlElement body)
        {
            foreach (XmlAttribute a in voce.Attributes)
            {
                if (a.Name == "errore" || a.Name == "token") continue;
                XmlElement el = body.GetElementsByTagName("*").OfType<XmlElement>()
                    .FirstOrDefault(e => string.Equals(e.LocalName, a.Name, StringComparison.OrdinalIgnoreCase));
                if (el == null || el.InnerText != a.Value) return false;
            }
            return true;
        }

        // turns the attributes of each data element into child elements in the service's field namespace
        static XmlNode Campi(XmlNode n, string ns)
        {
            if (n is XmlElement el)
            {
                foreach (XmlElement figlio in el.ChildNodes.OfType<XmlElement>().ToList()) Campi(figlio, ns);
                XmlNode primo = el.FirstChild;
                foreach (XmlAttribute a in el.Attributes.OfType<XmlAttribute>().Where(x => x.NamespaceURI != "http://www.w3.org/2000/xmlns/").ToList())
                {
                    XmlElement campo = el.OwnerDocument.CreateElement(a.LocalName, ns);
                    campo.InnerText = a.Value;
                    el.InsertBefore(campo, primo);
                    el.Attributes.Remove(a);
                }
            }
            return n;
        }
        #endregion
    }
}

/*
 * Plain data holders with public fields describing report sections. A section holds a list of
 * constraints, each with a key, type, validity flag and a count. Option sets hold lists of
 * key/type options, and query parameter sets hold key/filter pairs. Each constructor sets strings
 * to empty, flags to false, counts to zero and lists to new empty lists, so none of these fields
 * is null after construction.
 */
using System.Collections.Generic;

namespace PDFGenerator
{
    public class Vincolo
    {
        public string chiave;
        public string tipo;
        public bool valido;
        public int numeroSezioniVincolate;

        public Vincolo()
        {
            chiave = "";
            tipo = "";
            valido = false;
            numeroSezioniVincolate = 0;
        }
    }

    public class Opzione
    {
        public string chiave;
        public string tipo;
        public Opzione()
        {
            chiave = "";
            tipo = "";
        }
    }

    public class ParametroQuery
    {
        public string chiave;
        public string filtro;
        public ParametroQuery()
        {
            chiave = "";
            filtro = "";
        }
    }
    public class ParametriQuery
    {
        public string chiave;
        public List<ParametroQuery> parametri;
        public ParametriQuery()
        {
            chiave = "";
            parametri = new List<ParametroQuery>();
        }
    }

    public class OpzioniSezione
    {
        public string chiave;
        public List<Opzione> opzioni;
        public OpzioniSezione()
        {
            chiave = "";
            opzioni = new List<Opzione>();
        }
    }

    public class Sezione
    {
        public string chiave;
        public List<Vincolo> vincoli;
        public Sezione()
        {
            chiave = "";
            vincoli = new List<Vincolo>();
        }
    }
}

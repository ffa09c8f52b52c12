/*
 * Collects the notes referenced in a report and gives each distinct note type one asterisk number
 * and one text. Adding a note of a type already in the list copies the first note's number, text
 * and placement. The report can then repeat the same marker.
 */
using System.Collections.Generic;

namespace PDFGenerator
{
    public class ListaNote : List<Nota>
    {
        public void Add(Nota item)
        {
            // A new type gets the next free number and a text prefix built from its asterisks; for
            // example, number 2 gives "(**) text". GradoCopertura notes go under the section and
            // every other type goes at the foot of the page. Both branches append the item.
            Nota tmp = this.Find((t) => t.TipoNota == item.TipoNota);
            if (tmp == null)
            {
                item.NumeroAsterisco = recuperaNumeroAsterisco();
                item.Testo = "(" + item.ToString() + ") " + item.Testo;


                if (item.TipoNota == Nota.TipologiaNota.GradoCopertura)
                    item.Posizionamento = Nota.TipologiaPosizionamento.PièDiSezione;
                else
                    item.Posizionamento = Nota.TipologiaPosizionamento.PièDiPagina;
            }
            else
            {
                item.NumeroAsterisco = tmp.NumeroAsterisco;
                item.Testo = tmp.Testo;
                item.Posizionamento = tmp.Posizionamento;
            }
            base.Add(item);
        }

        /// <summary>
        /// Appends the note as it is, without numbering, prefixing or placement.
        /// </summary>
        public void Insert(Nota item)
        {
            base.Add(item);
        }

        /// <summary>
        /// Runs one pass per existing note and bumps the candidate whenever some note already uses
        /// it. Example with numbers 1, 2 already present: 1 is taken, so 2; 2 is taken, so 3; the
        /// result is 3. An empty list returns 1.
        /// </summary>
        private int recuperaNumeroAsterisco()
        {
            int vretval = 1;

            foreach (Nota nota in this)
            {
                if (this.Exists((t) => t.NumeroAsterisco == vretval))
                    vretval++;
            }

            return vretval;
        }

        /// <summary>
        /// On an empty list, returns a NonImpostato placeholder. On a non-empty list with no
        /// matching type, it returns null.
        /// </summary>
        public Nota Find(Nota.TipologiaNota tipoNota)
        {
            if (this.Count > 0)
                return this.Find((t) => t.TipoNota == tipoNota);
            else
                return new Nota(Nota.TipologiaNota.NonImpostato, null);
        }

        public Nota Find(Nota.TipologiaNota tipoNota, string IdTabellaAssociata)
        {
            if (this.Count > 0)
            {
                Nota nota = this.Find((t) => t.TipoNota == tipoNota && t.IdTabellaAssociata == IdTabellaAssociata);
                if (nota != null)
                    return nota;
                else
                    return new Nota(Nota.TipologiaNota.NonImpostato, null);
            }
            else
                return new Nota(Nota.TipologiaNota.NonImpostato, null);
        }

    }
}

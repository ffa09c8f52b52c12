/*
 * Rischio is a plain record of area, project name and factor. Its RibasamentoTotale starts at 0
 * and changes only through its setter. MyItemCompare sorts RischioRelativo_PesoPercentuale items
 * by Rischio or by Peso, chosen by TipologiaRitorno, so that property should be set before
 * sorting.
 */
using System;
using System.Collections.Generic;


using ceTe.DynamicPDF;
using DataAccessLayer;

using ceTe.DynamicPDF.PageElements;
using ceTe.DynamicPDF.DynamicPage;
using Dundas.Charting.WebControl;
using NLog;

public class Rischio
{
    private decimal _fattoreribasamento = 0;
    private decimal _ribasamentototale = 0;
    private string _area = string.Empty;
    private string _nomeprogetto = string.Empty;

    public Rischio(string Area, string NomeProgetto, decimal FattoreRibasamento)
    {
        this._area = Area;
        this._nomeprogetto = NomeProgetto;
        this._fattoreribasamento = FattoreRibasamento;
    }

    public string Area
    {
        get { return _area; }
        set { _area = value; }
    }

    public string NomeProgetto
    {
        get { return _nomeprogetto; }
        set { _nomeprogetto = value; }
    }


    public decimal RibasamentoTotale
    {
        get { return _ribasamentototale; }
        set { _ribasamentototale = value; }
    }

    public decimal FattoreRibasamento
    {
        get { return _fattoreribasamento; }
        set { _fattoreribasamento = value; }
    }
}

public class MyItemCompare : IComparer<RischioRelativo_PesoPercentuale>
{
    private TipoRitorno _tipologiaritorno;

    public TipoRitorno TipologiaRitorno
    {
        get { return _tipologiaritorno; }
        set { _tipologiaritorno = value; }
    }

    #region IComparer<RischioRelativo_PesoPercentuale> Members

    /// <summary>
    /// Null items sort before any non-null item, and two nulls compare equal. Otherwise it compares
    /// Rischio when TipologiaRitorno is RISCHIO, and Peso in every other case. Ties are broken by
    /// Area, with null treated as an empty string, so for equal Peso an item with a null Area sorts
    /// before one with Area "A".
    /// </summary>
    public int Compare(RischioRelativo_PesoPercentuale x, RischioRelativo_PesoPercentuale y)
    {
        if (x == null)
        {
            if (y == null)
            {
                return 0;
            }
            else
            {
                return -1;
            }
        }
        else
        {
            if (y == null)
            {
                return 1;
            }
            else
            {
                int retval;
                if (_tipologiaritorno == TipoRitorno.RISCHIO)
                    retval = x.Rischio.CompareTo(y.Rischio);
                else
                    retval = x.Peso.CompareTo(y.Peso);

                if (retval != 0)
                {
                    return retval;
                }
                else
                {
                    return CheckNull(x.Area).CompareTo(CheckNull(y.Area));
                }
            }
        }
    }

    #endregion

    /// <summary>
    /// Maps null to an empty string so CompareTo can be called on every Area.
    /// </summary>
    private string CheckNull(string val)
    {
        if (val == null) return "";
        return val;
    }
}

/*
 * Declares a key with a decimal value and an optional colour, plus a two-member enum.
 */
using System.Drawing;

public struct IValoriSerie
{
	public string chiave;
	public decimal valore;
    public Color? colore;
}

public enum TipoRitorno
{
    RISCHIO = 0,
    PESO = 1
}

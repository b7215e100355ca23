using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One entry of the notification centre: a fan notice (IdTypListu 0) or a letter made from a
/// template (1-3), with its text already filled from its variables.
/// </summary>
[Serializable]
public class Listy {
	public string Temat;
	public string NameYoutuber;
	public string Uzytkownik;
	public Texture2D Avatar;
	public string text;
	public List<ZmiennaListy> Zmienne;
	public bool Like;
	public bool wiadomosc;
	public int suby;
	public int dzien;
	public int List;
	public int IdTypListu;
}

/*
 * Serializable data holders used by the game scripts. SzablonListy and SzablonListyLanguages store
 * one parsed message template from the language file, with its name, type id and per-language
 * content.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

#region Nowości PotionII
[Serializable]
public class PotionII {
	public List<string> name = new List<string>();
	public List<Texture2D> texture = new List<Texture2D>();
}
#endregion

#region Nowości 7
[Serializable]
public class Czasteczka {
	public float przesunY;
	public float wielkosc;
	public float odchylenieX;
	public float KierunekX;
}
#endregion

#region Nowości 7
[Serializable]
public class BractwoZdolnosci {
	public string Tytul;
	public string CoDodaje;
	public string Opis;
	public bool Zdobyta;
	public int KtoryRaz;
}
#endregion

#region Nowości 6
[Serializable]
public class SzablonListy {
	public string nameElement;
	public int IdTypListu;
	public SzablonListyLanguages DataList;
}
[Serializable]
public class SzablonListyLanguages {
	public string Temat;
	public string Uzytkownik;
	public Texture2D Avatar;
	/// <summary>
	/// Raw body lines of the template. Lines beginning with '#' are variable slots that
	/// NewsPierwszeWideo replaces when it builds the message.
	/// </summary>
	public List<string> text;
	public bool Like;
	public bool wiadomosc;
	public int suby;
	public int dzien;
	public int List;
}
#endregion

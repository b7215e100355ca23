/*
 * Plain [Serializable] data classes with no behaviour. TubeStimKategorie names a list of
 * GameInList entries. ListRenderer is one flat row whose Kategoria and Gra flags let it carry
 * either kind, plus positions and counters.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

[Serializable]
public class TubeStimKategorie
{
	public string NazwaKategorii;
	public List<GameInList> Gry;
}
[Serializable]
public class GameInList
{
	public string NazwaGry;
	public int cena;
	public bool Dostep;
	public int MaxNagranoRazy;
}

[Serializable]
public class ListRenderer
{
	public string Nazwa;
	public float Pozycja;					
	public float PozycjaRenderer;
	public bool Kategoria;
	public string NazwaKategorii;
	public Vector2 wielkoscKategorii;
	public bool Gra;
	public int NagranoRazy;
	public int MaxNagranoRazy;
	public int GranaPrzez;
	public int cena;
	public bool Dostep;
	public bool Koniec;
}

using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One element of the career tree. IndexColor is its tint: alpha 1 means bought, below 1 it is
/// drawn faded. Name and Opis come from LanguagesKariera; Wymaga lists the elements that must be
/// bought first.
/// </summary>
[Serializable]
public class ElementKariery {
	public string Name;
	public string Opis;
	public Color IndexColor;
	public bool Lock;
	public int BuyExp;
	public List<WymaganieKariery> Wymaga;
}

/// <summary>
/// A requirement of a career element: the category (0 Filmy, 1 Inne, 2 Gry) and the index in it.
/// </summary>
[Serializable]
public class WymaganieKariery {
	public int Kategoria;
	public int Id;
}

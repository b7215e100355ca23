using System;

/// <summary>
/// A tag video proposed by another channel: the title, its index in Tagi.Tag_NagrajTag and who
/// proposed it.
/// </summary>
[Serializable]
public class Proponowane {
	public string Tytul;
	public int IdTitle;
	public string OdKogo;
}

using System;

/// <summary>
/// A letter variable: replaces a "#n" line of a template. Id is an index into Tagi.Tag_NagrajTag,
/// or -1 when Text is used as it is.
/// </summary>
[Serializable]
public class ZmiennaListy {
	public int Id;
	public string Text;
}

/*
 * Reads the language file picked by the saved index. It keeps each line whose first character
 * equals IDLoad, stripped of that prefix, in TextString, then disables itself after this one pass.
 */
using UnityEngine;
using System;
using System.IO;
using System.Collections.Generic;


public class Languages : MonoBehaviour {
	private TextAsset FileName;
	public StreamReader file;

	public string IDLoad;

	public List<TextAsset> LanguagesFile; 
	public List<string> TextString; 

	public int jezyk;

	void Start () {
		FileName = LanguagesFile[PlayerPrefs.GetInt("LanguagesFile_##TT")];
		string line;
		string StringFix;
		MemoryStream mem = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(FileName.text));
		file = new StreamReader(mem);
		
		while((line = file.ReadLine()) != null)
		{
			// Empty lines and lines starting with '/' are skipped.
			if(line != string.Empty && line[0] != '/'){
				if(line[0]+string.Empty == IDLoad){
					// TrimStart removes every leading repeat of the character: with IDLoad "A",
					// "AAbc" becomes "bc".
					StringFix = line.TrimStart(IDLoad[0]);
					TextString.Add(StringFix);
				}
			}
		}
		file.Close();
		
		enabled = false;
	}
}

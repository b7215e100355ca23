/*
 * Loads the lines tagged with IDLoad from the file chosen by the saved language index, strips the
 * tag and stores them in TextString, then disables itself.
 */
using UnityEngine;
using System;
using System.IO;
using System.Collections.Generic;


public class LanguagesTitle : MonoBehaviour {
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
			if(line != string.Empty && line[0] != '/'){
				// The comparison matches only when IDLoad is exactly one character long.
				if(line[0]+string.Empty == IDLoad){
					StringFix = line.TrimStart(IDLoad[0]);
					TextString.Add(StringFix);
				}
			}
		}
		file.Close();

		enabled = false;
	}
}

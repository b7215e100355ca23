/*
 * Loads the lines tagged with IDLoad from the saved language's file, as Languages does. It then
 * packs them into five-line blocks in TextKariera and prefixes one fixed entry with "2".
 */
using UnityEngine;
using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;


public class LanguagesKariera : MonoBehaviour {
	private TextAsset FileName;
	public StreamReader file;

	public string IDLoad;

	public List<TextAsset> LanguagesFile; 
	public List<string> TextString; 
	public List<string> TextKariera; 


	public string StaticText;

	void Start () {
		FileName = LanguagesFile[PlayerPrefs.GetInt("LanguagesFile_##TT")];
		string line;
		string StringFix;
		MemoryStream mem = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(FileName.text));
		file = new StreamReader(mem);
		
		while((line = file.ReadLine()) != null)
		{
			if(line != string.Empty && line[0] != '/'){
				if(line[0]+string.Empty == IDLoad){
					StringFix = line.TrimStart(IDLoad[0]);
					TextString.Add(StringFix);
				}
			}
		}
		file.Close();

		int i = 0;
		int ii = 0;
		// ii counts lines in the current block. Twelve lines give blocks of 0-4 and 5-9, and the
		// add after the loop stores the partial block 10-11. With no lines, a single entry holding
		// StaticText's starting value is added.
		while( i < TextString.Count){

			if(ii <5){
				StaticText += TextString[i]+"\n";
			}else{
				TextKariera.Add (string.Empty+StaticText);
				StaticText = string.Empty;
				StaticText += TextString[i]+"\n";
				ii=0;
			}

			i++;
			ii++;
		}
		TextKariera.Add (string.Empty+StaticText);

		// Requires at least 274 loaded lines, otherwise the indexer throws.
		TextString[273] = "2"+TextString[273];


		enabled = false;
	}
}

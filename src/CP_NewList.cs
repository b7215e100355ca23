/*
 * Turns the language-specific list text file into message templates and spawns notification
 * entries in the notification centre from them. StartManual reads the file whose index is stored
 * under the language key. It collects marker lines into scratch fields and turns each start/end
 * pair into a SzablonListy in BazaListow. NewsPierwszeWideo fills a message from one template and
 * its variables. Both it and Powiadomienie add a Listy to centrumPowiadomien.Wiadomosci and clone
 * the GO prefab into the Powiadomienia container. They share idPole for stacking and the template
 * GO, whose children they edit before cloning.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

public class CP_NewList: MonoBehaviour {
	public LoadGame loadGame;
	public CentrumPowiadomien centrumPowiadomien;
	public Powiadomienia powiadomienia;
	public List <TextAsset> LanguagesFile;
	TextAsset FileName;

	public StreamReader file = null;

	public List<SzablonListy> BazaListow = new List<SzablonListy>();

	public bool start;
	public bool end;
	public bool wiadomosc;
	public bool like;
	public Texture2D avatar;
	public string name;
	public string temat;
	public string uzytkownik;
	public List<string> textList = new List<string>();
	public int id;
	public int idEnd;

	public GameObject GO;
	public Transform Powiadomienia;
	public int idPole;

	public string text;
	public int IdList;

	/// <summary>
	/// Parses by fixed character positions. A list opens with '#' and 'S' at index 8 and closes
	/// with '#' and 'E' at index 8. The id is the single character at index 6, so only ids 0-9.
	/// Lines starting with '/' are skipped. Marker lines take their value from index 2 up to ';',
	/// and a line without its ';' or ']' reads past its end and throws.
	/// </summary>
	public void StartManual () {

		FileName = LanguagesFile[PlayerPrefs.GetInt("LanguagesFile_##TT")];

		string line;

		byte[] byteArray = System.Text.Encoding.UTF8.GetBytes (FileName.text);
		MemoryStream stream = new MemoryStream(byteArray);
		file = new StreamReader(stream);

		while ((line = file.ReadLine()) != null) {
			if (line != "") {
				if (line[0] != '/') {
					// line[6]-48 turns a digit character into its value, so '3' gives 3. The name
					// runs from index 15 up to the first ']'.
					if(line[0] + "" == "#" && line[8] + "" == "S"){
						id = line[6]-48;
						for(int i = 15; line[i] != ']'; i++) {
							if(line[i] != ']'){
								name = name+""+line[i];
							}
						}
						start = true;
					}

					if (line[0] + "" == "*" && line[2] == 'T')
						wiadomosc = true;

					if (line[0] + "" == "&" && line[2] == 'T')
						like = true;

					if (line[0] + "" == "^") {
						// TrimStart removes every leading character equal to either of the first
						// two, leaving the file name. That name is compared with each texture name
						// plus ".png", and the last match wins.
						string result = line.TrimStart (line [0], line [1]);
						if (line [2] + "" != "X") {
							for (int i = 0; i < loadGame.AvatarsWiadomosc.Count; i++) {
								if (loadGame.AvatarsWiadomosc [i].name + ".png" == result) {
									avatar = loadGame.AvatarsWiadomosc [i];
								}
							}
						} else {
							avatar = null;
						}
					}

					if (line[0] + "" == "$"){
						for(int i = 2; line[i] != ';'; i++) {
							if(line[i] != ';'){
								temat = temat+""+line[i];
							}
						}
					}

					if (line[0] + "" == "%"){
						for(int i = 2; line[i] != ';'; i++) {
							if(line[i] != ';'){
								uzytkownik = uzytkownik+""+line[i];
							}
						}
					}

					// Each '_' line becomes one body line of the current list, kept in file order.
					if (line[0] + "" == "_"){
						textList.Add("");
						for(int i = 2; line[i] != ';'; i++) {
							if(line[i] != ';'){
								textList[textList.Count-1] = textList[textList.Count-1]+""+line[i];
							}
						}
					}

					if(line[0] + "" == "#" && line[8] + "" == "E"){
						idEnd = line[6]-48;
						// Only a closing marker with the same digit as the open list builds a
						// template. A mismatch logs an error and the scratch fields keep
						// accumulating.
						if (idEnd == id){
							end = true;
							if(end){
								SzablonListy Szablon = new SzablonListy();
								SzablonListyLanguages Languages = new SzablonListyLanguages();
								Szablon.nameElement = name;
								Szablon.IdTypListu = id;

								Languages.Temat = temat;
								Languages.Uzytkownik = uzytkownik;
								Languages.Avatar = avatar;
								// The body is copied into a new list because textList is cleared
								// and reused for the next template just below.
								Languages.text = new List<string>(textList);
								Languages.Like = like;
								Languages.wiadomosc = wiadomosc;
								Languages.suby = 0;
								Languages.dzien = 0;
								Languages.List = 0;
								Szablon.DataList = Languages;
								this.BazaListow.Add(Szablon);

								Szablon = null;
								name = "";
								uzytkownik = "";
								temat = "";
								avatar = null;
								textList.Clear ();
								wiadomosc = false;
								like = false;
								id = 0;
								idEnd = 0;
								start = false;
								end = false;
							}
						}
						else
							Debug.LogError("List ["+id+"] nie został zamknięty w pliku zródłowym \""+FileName.name+"\"");
					}
				}
			}
		}
		file.Close();

		// A successful close resets start and end. This check therefore only fires when the last
		// list opened in the file was never closed.
		if (start == true && end == false && id >= idEnd) {
			Debug.LogError ("List [" + id + "] nie został zamknięty w pliku zródłowym \"" + FileName.name + "\"\nWprowadź linijkę: \"#List_" + id + "_End\" do pluku zródłowego.");
		}
	}

	void Update () {
	
	}

	/// <summary>
	/// Builds the message body from the template lines. A line starting with '#' is replaced
	/// entirely by zmienne[digit at index 1].Text, so "#2" inserts zmienne[2].Text. Every line,
	/// empty ones included, ends with "\n". The field text must be empty on entry, and it is
	/// cleared again at the end.
	/// </summary>
	public void NewsPierwszeWideo (int IDBazaListow, string NameYoutuber, List<ZmiennaListy> zmienne) {
		string line;
		Listy Languages = new Listy();
		Languages.Temat = BazaListow[IDBazaListow].DataList.Temat;
		Languages.NameYoutuber = NameYoutuber;
		// The avatar always comes from the template. Only the sender name changes when a name is
		// passed.
		if(Languages.NameYoutuber == null){
			Languages.Uzytkownik = BazaListow[IDBazaListow].DataList.Uzytkownik;
			Languages.Avatar = BazaListow[IDBazaListow].DataList.Avatar;
		}
		else{
			Languages.Uzytkownik = NameYoutuber;
			Languages.Avatar = BazaListow[IDBazaListow].DataList.Avatar;
		}
		for (int i2 = 0; i2 < BazaListow[IDBazaListow].DataList.text.Count; i2++) {
			line = BazaListow[IDBazaListow].DataList.text[i2]+"";
			if(line != ""){
				if (line[0] + "" == "#"){
					line = BazaListow[IDBazaListow].DataList.text[i2];
					IdList = line[1]-48;
					text = text+""+zmienne[IdList].Text+"\n";
				}
				else{
					text = text+BazaListow[IDBazaListow].DataList.text[i2]+"\n";
				}
			} else {
				text = text+BazaListow[IDBazaListow].DataList.text[i2]+"\n";
			}
		}
		Languages.Zmienne = zmienne;
		Languages.text = text;

		Languages.Like = BazaListow[IDBazaListow].DataList.Like;
		Languages.wiadomosc = BazaListow[IDBazaListow].DataList.wiadomosc;
		Languages.suby = BazaListow[IDBazaListow].DataList.suby;
		Languages.dzien = BazaListow[IDBazaListow].DataList.dzien;
		Languages.List = BazaListow[IDBazaListow].DataList.List;
		Languages.IdTypListu = BazaListow[IDBazaListow].IdTypListu;
		centrumPowiadomien.Wiadomosci.Add(Languages);

		// This is the prefab itself, not a copy. Its children are edited first, so the Instantiate
		// below clones the filled-in texts and avatar.
		GameObject Powiadomienie = GO;

		Transform AvatarT = Powiadomienie.transform.FindChild("Avatar");
		Transform TextCzynnoscT = Powiadomienie.transform.FindChild("TextCzynnosc");
		Transform Text1T = Powiadomienie.transform.FindChild("Text1");
		Transform Text2T = Text1T.transform.FindChild("Text2");

		Image image = AvatarT.GetComponent<Image>();
		// Languages.Avatar must not be null here, because its width and height are read to build
		// the sprite.
		image.sprite = Sprite.Create(Languages.Avatar, new Rect(0, 0, Languages.Avatar.width, Languages.Avatar.height), new Vector2(0,0));

		Image ColorBackground = Powiadomienie.GetComponent<Image>();
		ColorBackground.color = new Color32(40, 90, 111, 255);

		// List type 3 uses a different action caption from every other type.
		if(Languages.IdTypListu == 3){
			Text TextCzynnosc = TextCzynnoscT.GetComponent<Text>();
			TextCzynnosc.text = loadGame.LG_Script.TextString[268];
		}
		else{
			Text TextCzynnosc = TextCzynnoscT.GetComponent<Text>();
			TextCzynnosc.text = loadGame.LG_Script.TextString[74];
		}
		Text Text = Text1T.GetComponent<Text>();
		Text.text = loadGame.LG_Script.TextString[75];

		Text Text2 = Text2T.GetComponent<Text>();
		Text2.text = loadGame.LG_Script.TextString[76];

		idPole++;
		GameObject Info = (GameObject)Instantiate (Powiadomienie);
		Info.transform.parent = Powiadomienia.transform;
		Info.active = true;
		Info.transform.position = GO.transform.position;
		Info.transform.localScale = GO.transform.localScale;
		Transform Button2 = Info.transform.FindChild("Button");
		Button2.gameObject.SetActive (true);
		// The button is renamed to the message's index in Wiadomosci, which links the clicked
		// entry to its stored message.
		Button2.name = ""+(centrumPowiadomien.Wiadomosci.Count-1);
		Info.transform.position = GO.transform.position;
		// Entry n is placed n*87 higher while the container moves 87 lower per entry. The newest
		// entry therefore lands where the first one did, and older ones move down by 87 each.
		Info.transform.localPosition = new Vector3(Info.transform.localPosition.x, Info.transform.localPosition.y+(idPole*87), Info.transform.localPosition.z);
		Powiadomienia.localPosition = new Vector3(Powiadomienia.localPosition.x, Powiadomienia.localPosition.y-87, Powiadomienia.localPosition.z);
		centrumPowiadomien.PoleList.Add (Info);

		text = "";
		Languages = null;
	}

	/// <summary>
	/// A non-message notification: it shows a like or no-like caption with the subscriber count. It
	/// still adds a Listy to Wiadomosci, so the indices stored in message button names stay aligned
	/// with that list.
	/// </summary>
	public void Powiadomienie (string uzytkownik, Texture2D avatar, bool like, int suby) {
		Listy Languages = new Listy();
		Languages.Uzytkownik = uzytkownik;
		Languages.Avatar = avatar;
		Languages.Like = like;
		Languages.suby = suby;
		centrumPowiadomien.Wiadomosci.Add (Languages);

		GameObject Powiadomienie = GO;

		Transform AvatarT = Powiadomienie.transform.FindChild("Avatar");
		Transform TextCzynnoscT = Powiadomienie.transform.FindChild("TextCzynnosc");
		Transform Text1T = Powiadomienie.transform.FindChild("Text1");
		Transform Text2T = Text1T.transform.FindChild("Text2");

		Transform Button = Powiadomienie.transform.FindChild("Button");
		// The button is hidden on the prefab itself, so this clone has none. NewsPierwszeWideo
		// re-enables it on its own clones.
		Button.gameObject.SetActive (false);

		Image image = AvatarT.GetComponent<Image>();
		image.sprite = Sprite.Create(Languages.Avatar, new Rect(0, 0, Languages.Avatar.width, Languages.Avatar.height), new Vector2(0,0));

		Image ColorBackground = Powiadomienie.GetComponent<Image>();
		ColorBackground.color = new Color32(55, 55, 55, 255);

		if(Languages.Like){
			Text TextCzynnosc = TextCzynnoscT.GetComponent<Text>();
			TextCzynnosc.text = loadGame.LG_Script.TextString[72];

			Text Text = Text1T.GetComponent<Text>();
			Text.text = loadGame.LG_Script.TextString[66]+" "+Languages.Uzytkownik;
			
			Text Text2 = Text2T.GetComponent<Text>();
			Text2.text = loadGame.LG_Script.TextString[67]+Languages.suby+" "+loadGame.LG_Script.TextString[69];
		}
		else{
			Text TextCzynnosc = TextCzynnoscT.GetComponent<Text>();
			TextCzynnosc.text = loadGame.LG_Script.TextString[73];

			Text Text = Text1T.GetComponent<Text>();
			Text.text = loadGame.LG_Script.TextString[66]+" "+Languages.Uzytkownik;
			
			Text Text2 = Text2T.GetComponent<Text>();
			Text2.text = loadGame.LG_Script.TextString[68]+Languages.suby+" "+loadGame.LG_Script.TextString[69];
		}
		
		idPole++;
		GameObject Info = (GameObject)Instantiate (Powiadomienie);
		Info.transform.parent = Powiadomienia.transform;
		Info.active = true;
		Info.transform.position = GO.transform.position;
		Info.transform.localScale = GO.transform.localScale;
		Info.transform.localPosition = new Vector3(Info.transform.localPosition.x, Info.transform.localPosition.y+(idPole*87), Info.transform.localPosition.z);
		Powiadomienia.localPosition = new Vector3(Powiadomienia.localPosition.x, Powiadomienia.localPosition.y-87, Powiadomienia.localPosition.z);
		centrumPowiadomien.PoleList.Add (Info);
		Languages = null;
	}
}

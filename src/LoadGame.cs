/*
 * Restores a saved game from PlayerPrefs into the other game scripts that the Inspector links to
 * this component, once at scene start. Start first gets the Languages component and resets the
 * notification list through cp_NewList. It then sets the player's avatar and calls Load, unless a
 * PlayerPrefs flag tells it to skip loading. Load copies counters, energy, career index colours,
 * vlog interest, tag proposals and the purchase count into their scripts. It also rebuilds every
 * saved notification-centre entry as a Listy object and as a UI row cloned from the GO template.
 * The text field is shared scratch space: each message's lines are added to it, and it is cleared
 * once that message's row is built.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

/// <summary>
/// All of its work happens in Start, because Update is empty; once loading finishes, or is skipped,
/// the component disables itself.
/// </summary>
public class LoadGame : MonoBehaviour 
{



	#region OdwolaniaDoSkryptuGry
	public GUIBack guiBack;
	public GUIKariera guiKariera;
	public GUIUpBelka guiUpBelka;
	public GUIVideo guiVideo;
	public CentrumPowiadomien centrumPowiadomien;
	public Odpoczynek odpoczynek;
	public ElemetyMask elemetyMask;
	public CP_NewList cp_NewList;
	public TubeStim TubeSteam;
	public GUIFilm guiFilm;
	public BractwoW bractwoW;


	#endregion OdwolaniaDoSkryptuGry

	#region Innne
	//Dodawanie powiadomienia
	public bool load = false;
	//Usuwanie save po w³¹czeniu
	public bool DeleteSave = false;
	//Przechowywanie Avatarów
	public Texture2D[] Avatars;
	/// <summary>
	/// Type 0 messages look up their avatar here by matching the texture name against the saved
	/// name, so the order of this list doesn't matter.
	/// </summary>
	public List<Texture2D> AvatarsWiadomosc;
	//Przechowywanie prefaba powiadomienia
	public GameObject GO;
	/// <summary>
	/// Parent of the cloned message rows; Load moves its localPosition down 87 units for each
	/// loaded message after the first.
	/// </summary>
	public Transform Powiadomienia;
	#endregion Innne

	public LoadGame()
	{
	}

	#region Standard's Function
	//LowTier
	private GameObject LG;
	/// <summary>
	/// Localized strings, read by index for the row captions; Start fills it before Load needs it.
	/// </summary>
	public Languages LG_Script;
	
	//TextMesh
	private string text;

	/// <summary>
	/// The list reset runs before Load, which later sets cp_NewList.idPole from the saved message
	/// count.
	/// </summary>
	private void Start()
	{
		//Banki danych
		LG = GameObject.Find("Languages");
		LG_Script = LG.GetComponent<Languages>();
		
		
		
		//Reset Listy
		cp_NewList.StartManual();
		
		//Wczytanie
		LoadTotal();
		// A missing key reads as 0, so loading goes ahead by default; any nonzero value skips it.
		if(PlayerPrefs.GetInt("Nie_Wczytuj_Do_Pierwszedo_Zapisu") == 0)
		{
			Load();
		}
		else
		{
			this.enabled = false;
		}
	}

	private void Update()
	{

	}
	//Funkcja wczytywania gry
	//Wczytania graczy
	//Centrum Powiadomieñ
	//Tutaj wczytywanie graczy do pola " Centrum Powiadomieñ"
	private void LoadTotal()
	{
		//Wczytywanie avatara
		guiBack.GUI_S[7].normal.background = Avatars[PlayerPrefs.GetInt("Avatar")-1];
	}
	/// <summary>
	/// PlayerPrefs returns 0, 0f or an empty string for keys that were never written, so on a fresh
	/// save the scalar fields fall back to zero.
	/// </summary>
	private void Load()
	{
		#region GuiBack
		//Poziom i punkty doœwiadczenia
		odpoczynek.Lvl = PlayerPrefs.GetInt("LvLDoswiadczenie_##");
		// Coins are saved as a float and the cast drops the fraction, so 1234.9 becomes 1234 here,
		// while guiBack.monety below keeps the full value.
		odpoczynek.popSaldo = (int)PlayerPrefs.GetFloat("Monety_##");
		//Reszta 
		guiBack.suby = PlayerPrefs.GetFloat("Suby_##");
		guiBack.monety = PlayerPrefs.GetFloat("Monety_##");
		guiBack.filmy = PlayerPrefs.GetInt("Filmy_##");
		guiBack.dni = PlayerPrefs.GetInt("Dni_##");
		guiBack.WszystkiWyswietlenia = PlayerPrefs.GetFloat("WszystkiWyswietlenia_##");
		guiBack.ZarobionoWSumia = PlayerPrefs.GetFloat("ZarobionoWSumia_##");
		guiBack.max_ener = PlayerPrefs.GetInt("Max_Ener_##");
		guiBack.now_ener = PlayerPrefs.GetFloat("Now_Ener_##");
		#endregion GuiBack
		#region GuiUpBelka
		//Wczytywanie Batarta
		//Kariera
		guiUpBelka.karieraH = PlayerPrefs.GetInt("KarieraH_##");
		//Vlogi
		guiUpBelka.VlogiH = PlayerPrefs.GetInt("VlogiH_##");
		//Gry
		guiUpBelka.GryH = PlayerPrefs.GetInt("GryH_##");
		
		//Wczytywanie kolorÃ³w indexu exp
		for (int i = 0;i<elemetyMask.IndexExp_Filmy.Count;i++)
		{
			// Only saved alphas of 1 or more are applied; a lower value or a missing key leaves
			// the current colour as it is.
			if(PlayerPrefs.GetFloat("Kariera_IndexExp_Filmy_"+i) >= 1)
			{
				elemetyMask.IndexExp_Filmy[i].IndexColor = new Color(1,1,1,PlayerPrefs.GetFloat("Kariera_IndexExp_Filmy_"+i));
			}
		}
		for (int i = 0;i<elemetyMask.IndexExp_Inne.Count;i++)
		{
			if(PlayerPrefs.GetFloat("Kariera_IndexExp_Inne_"+i) >= 1)
			{
				elemetyMask.IndexExp_Inne[i].IndexColor = new Color(1,1,1,PlayerPrefs.GetFloat("Kariera_IndexExp_Inne_"+i));
			}
		}
		for (int i = 0;i<elemetyMask.IndexExp_Gry.Count;i++)
		{
			if(PlayerPrefs.GetFloat("Kariera_IndexExp_Gry_"+i) >= 1)
			{
				elemetyMask.IndexExp_Gry[i].IndexColor = new Color(1,1,1,PlayerPrefs.GetFloat("Kariera_IndexExp_Gry_"+i));
			}
		}
		//PunktyExpa
		guiKariera.PunktyExpa = PlayerPrefs.GetInt("Punkty_Expa_##");
		//nagraneÂ¿?
		guiVideo.NagraneGry = PlayerPrefs.GetInt("Nagrane_Gry_##");
		
		guiVideo.NagraneVlogi = PlayerPrefs.GetInt("Nagrane_Vlogi_##");
		#endregion GuiUpBelka
		#region LoadingRun
		//Sprawdzanie czy trzeba odpalaæ zadania dla 100 widzów
		guiBack.List_100_subow = System.Convert.ToBoolean(PlayerPrefs.GetInt("#_100_Widzow_List"));
		// Booleans are saved as ints, and Convert.ToBoolean maps 0 to false and any other value to
		// true.
		TubeSteam.partnershipON = System.Convert.ToBoolean(PlayerPrefs.GetInt("#_partnershipON"));
		//Wczytywanie  przy pierwszym wyswietleniu listy
		if(PlayerPrefs.GetInt ("GuiVideo_FirstVideo_##") == 1)
		{
			// Only a stored 1 sets firstVideo; any other value leaves it unchanged.
			guiVideo.firstVideo = true;
		}
		#endregion LoadingRun
		#region Filmy
		#region Vlogi
		// Wczytanie nowych zainteresowañ
		for (int i = 0;i<guiFilm.recordVlogInterest.Count;i++)
		{
			// The keys are indexed by list position, so recordVlogInterest must already have its
			// full length; a missing key stores 0.
			guiFilm.recordVlogInterest[i] = PlayerPrefs.GetFloat("#_TubeTycoon_Vlogi_Zainteresowanie_"+(i));
		}
		#endregion Vlogi
		#endregion Filmy
		#region CentrumPowiadomien
		int k;//licznik prosty
		// The saved count is read again on every pass; k also names the row's button and sets the
		// row's height.
		for (k = 0;k<PlayerPrefs.GetInt("Ilosc_Wiadomosci_Centrum_Powiadomien_##");k++)
		{
			Listy w = new Listy();
			// Type 0 entries are rebuilt only from keys saved per message. Other types copy their
			// content from the BazaListow template with the same IdTypListu: types 1 and 2 copy it
			// as it is, and type 3 fills in saved variables.
			if(PlayerPrefs.GetInt(k+"#_centrum_IdTypListu_##") == 0)
			{
				//Tych danych nie pobieramy z skrytpu poniewa¿ jest usytem wiadomoœci i nie mo¿e siê zmienic
				//W¹tek Wiadomoœci
				//Nazwa U¿ytkownika
				w.Uzytkownik = PlayerPrefs.GetString(k+"#_centrum_Uzytkownik_##");
				//Avatar
				for (int j = 0;j<AvatarsWiadomosc.Count;j++)
				{
					// If several textures share the saved name, the last one wins; if none
					// matches, w.Avatar stays unset.
					if(AvatarsWiadomosc[j].name == PlayerPrefs.GetString(k+"#_centrum_Avatar_##"))
					{
						w.Avatar = AvatarsWiadomosc[j];
					}
				}
				//Like
				if(PlayerPrefs.GetInt(k+"#_centrum_Like_##") == 1)
				{
					w.Like = true;
				}
				else
				{
					w.Like = false;
				}
				w.suby = PlayerPrefs.GetInt(k+"#_centrum_Suby_##");
				w.dzien = PlayerPrefs.GetInt(k+"#_centrum_Dzien_##");
				w.List = PlayerPrefs.GetInt(k+"#_centrum_List_##");
			}
			else
			{
				for (int g = 0;g<cp_NewList.BazaListow.Count;g++)
				{
					// Each template with a matching id is applied, so with duplicates the last
					// one's fields win, while text keeps growing across them.
					if(cp_NewList.BazaListow[g].IdTypListu == PlayerPrefs.GetInt(k+"#_centrum_IdTypListu_##"))
					{
						if(PlayerPrefs.GetInt(k+"#_centrum_IdTypListu_##") == 1 || PlayerPrefs.GetInt(k+"#_centrum_IdTypListu_##") == 2)
						{
							//Prosty tekst
							//Temat
							w.Temat = cp_NewList.BazaListow[g].DataList.Temat;
							//Uzytkownik
							w.Uzytkownik =cp_NewList.BazaListow[g].DataList.Uzytkownik;
							//Avatar
							w.Avatar = cp_NewList.BazaListow[g].DataList.Avatar;
							//Tekst odrazu za³adowany
							for (int z = 0;z<cp_NewList.BazaListow[g].DataList.text.Count;z++)
							{
								// Lines go into the shared text field, each ending with a newline;
								// the field is cleared only after the row is built.
								text = text + cp_NewList.BazaListow[g].DataList.text[z] + "\n";
							}
							w.text = text;
							//Like
							w.Like = cp_NewList.BazaListow[g].DataList.Like;
							//Wiadomoœæ
							w.wiadomosc = cp_NewList.BazaListow[g].DataList.wiadomosc;
							//Suby
							w.suby = cp_NewList.BazaListow[g].DataList.suby;
							//Dzien
							w.dzien = cp_NewList.BazaListow[g].DataList.dzien;
							//List
							w.List = cp_NewList.BazaListow[g].DataList.List;
							//IdTypListu
							w.IdTypListu = cp_NewList.BazaListow[g].IdTypListu;
						}
						else if(PlayerPrefs.GetInt(k+"#_centrum_IdTypListu_##") == 3)
						{
							//List
							//Temat
							w.Temat = cp_NewList.BazaListow[g].DataList.Temat;
							//Uzytkownik
							w.Uzytkownik =PlayerPrefs.GetString(k+"#_centrum_Uzytkownik_##");
							//Avatar
							w.Avatar = cp_NewList.BazaListow[g].DataList.Avatar;
							//Zmienne
							List <ZmiennaListy> Zmienne = new List<ZmiennaListy>();
							ZmiennaListy ZL = new ZmiennaListy();
							// Variables are saved per message: for k = 2 and j = 0 the keys are
							// "2#_Zmienna_0_ID" and "2#_Zmienna_0_Name". Their position in Zmienne
							// is what template placeholders refer to.
							for (int j = 0;j<PlayerPrefs.GetInt(k+"#_Ilosc_Zmiennych_##");j++)
							{
								ZL = new ZmiennaListy();
								ZL.Id = PlayerPrefs.GetInt(k+"#_Zmienna_"+j+"_ID");
								ZL.Text = PlayerPrefs.GetString(k+"#_Zmienna_"+j+"_Name");
								Zmienne.Add(ZL);
							}
							w.Zmienne = Zmienne;
							//Tekst
							for (int z = 0; z<cp_NewList.BazaListow[g].DataList.text.Count;z++)
							{
								string line = cp_NewList.BazaListow[g].DataList.text[z] + string.Empty;
								if(line != string.Empty)
								{
									// A template line that starts with # is a placeholder, and the
									// character after # picks a variable.
									if(line[0] + string.Empty == "#")
									{
										line = cp_NewList.BazaListow[g].DataList.text[z];
										// Subtracting 48, the code of '0', turns a digit character
										// into its value: "#2" gives 2 and selects w.Zmienne[2].
										// Only one character is read, so placeholders can reach
										// variables 0 to 9.
										int id = line[1] -48;
										// An Id other than -1 indexes Tag_NagrajTag and the tag is
										// shown in quotes; -1 means the saved Text is used as it
										// is.
										if(w.Zmienne[id].Id != -1)
										{
											text = text + "\"" + guiFilm.tagi.Tag_NagrajTag[w.Zmienne[id].Id] + "\"\n";
										}
										else
										{
											text = text + w.Zmienne[id].Text + "\n";
										}
									}
									else
									{
										text = text + cp_NewList.BazaListow[g].DataList.text[z] + "\n";
									}
								}
								else
								{
									// Empty template lines still add a newline, so blank lines
									// stay in the letter.
									text = text + cp_NewList.BazaListow[g].DataList.text[z] + "\n";
								}
							}

							w.text = text;
							//Like
							w.Like = cp_NewList.BazaListow[g].DataList.Like;
							//Wiadomoœæ
							w.wiadomosc = cp_NewList.BazaListow[g].DataList.wiadomosc;
							//Suby
							w.suby = cp_NewList.BazaListow[g].DataList.suby;
							//Dzien
							w.dzien = cp_NewList.BazaListow[g].DataList.dzien;
							//List
							w.List = cp_NewList.BazaListow[g].DataList.List;
							//IdTypListu
							w.IdTypListu = cp_NewList.BazaListow[g].IdTypListu;
						}
					}
				}
			}

			// GO is changed in place with this message's avatar and captions before it is cloned,
			// so the template itself keeps the last message's values.
			GameObject Listwiadomosc;
			Listwiadomosc = GO;
			Transform ChildAvatar = Listwiadomosc.transform.FindChild("Avatar");
			Transform txtCzynnosc = Listwiadomosc.transform.FindChild("TextCzynnosc");
			Transform txt1 = Listwiadomosc.transform.FindChild("Text1");
			// Text2 is found under Text1, not under the row root.
			Transform txt2 = txt1.transform.FindChild("Text2");
			Image img = ChildAvatar.GetComponent<Image>();
			// The sprite covers the whole texture, with its pivot at the bottom-left corner (0,0).
			img.sprite = Sprite.Create(w.Avatar, new Rect(0, 0,w.Avatar.width,w.Avatar.height), new Vector2(0,0));
			// Non-message rows get a dark grey background and captions for a like (72, 67) or a
			// dislike (73, 68), with the user and subscriber count. Message rows turn blue and use
			// captions 74 to 76, or 268 for type 3.
			if(w.wiadomosc == false)
			{
				Image img2 = Listwiadomosc.GetComponent<Image>();
				img2.color= new Color32(55,55,55,255);
				if(w.Like == true)
				{
					Text txt = txtCzynnosc.GetComponent<Text>();
					txt.text = LG_Script.TextString[72];
					Text txt3 = txt1.GetComponent<Text>();
					txt3.text = LG_Script.TextString[66] + " " + w.Uzytkownik;
					Text txt4 = txt2.GetComponent<Text>();
					txt4.text = LG_Script.TextString[67] + w.suby + " " + LG_Script.TextString[69];
				}
				else
				{
					Text txt = txtCzynnosc.GetComponent<Text>();
					txt.text = LG_Script.TextString[73];
					Text txt3 = txt1.GetComponent<Text>();
					txt3.text = LG_Script.TextString[66] + " " + w.Uzytkownik;
					Text txt4 = txt2.GetComponent<Text>();
					txt4.text = LG_Script.TextString[68] + w.suby + " " + LG_Script.TextString[69];
				}
			}
			else
			{
				//Czynnoœæ
				Image img2 = Listwiadomosc.GetComponent<Image>();
				img2.color= new Color32(40,90,111,255);
				if(w.IdTypListu == 3)
				{
					Text txt = txtCzynnosc.GetComponent<Text>();
					txt.text = LG_Script.TextString[268];//List otwarty
				}
				else
				{
					Text txt = txtCzynnosc.GetComponent<Text>();
					txt.text = LG_Script.TextString[74];//wiadomoœæ
				}
				Text txt3 = txt1.GetComponent<Text>();
				txt3.text = LG_Script.TextString[75];//od google 
				Text txt4 = txt2.GetComponent<Text>();
				txt4.text = LG_Script.TextString[76];//rejestracja
			}
			
			
			GameObject myListwiadomosc;
			// Instantiate copies GO as it is set up right now, so each row keeps its own captions.
			myListwiadomosc = (GameObject)Instantiate(Listwiadomosc);
			myListwiadomosc.transform.parent = Powiadomienia.transform;
			
			//Wy³¹czam przycisk gdy to wiadmoœæ
			Transform ButtonWiadomosc = myListwiadomosc.transform.FindChild("Button");
			// Naming the button after k links it to this message's place in the saved order.
			ButtonWiadomosc.name = "" + k;
			
			if(w.wiadomosc == false)
			{
				// Rows that are not messages lose their button, so only message rows keep one.
				Destroy(ButtonWiadomosc.gameObject);
			}
			
			myListwiadomosc.SetActive(true);
			
			// Each row starts at the template's world position and is raised 87 units for each
			// index, so k = 3 puts it 261 units above the template.
			myListwiadomosc.transform.position = GO.transform.position;
			myListwiadomosc.transform.position = new Vector3(myListwiadomosc.transform.position.x,myListwiadomosc.transform.position.y + 87*k,myListwiadomosc.transform.position.z);
			
			
			//Wczytywanie powiadomienia
			//Usuwanie zawartoœci
			text = string.Empty;
			
			//Dodawanie do bazy centrum powiadomieñ
			centrumPowiadomien.Wiadomosci.Add(w);
		}
		//Ustawianie doln¹ 87px wiadomoœci
		Powiadomienia.localPosition = new Vector3(Powiadomienia.localPosition.x,Powiadomienia.localPosition.y - 87*(PlayerPrefs.GetInt("Ilosc_Wiadomosci_Centrum_Powiadomien_##")-1),Powiadomienia.localPosition.z);
		// idPole becomes the index of the last loaded message: 5 saved messages give 4, and none
		// gives -1.
		cp_NewList.idPole = PlayerPrefs.GetInt("Ilosc_Wiadomosci_Centrum_Powiadomien_##")-1;
		#endregion CentrumPowiadomien
		//18.06.14 14:20 Add TubeSteam.Load = true; Poniewa¿ nie wczytywa³o mu efektów w³¹czonych na starcie gry
		TubeSteam.Load = true;
		#region ScriptFilmySave
		#region vlogi
		guiFilm.vlogi.ProsteVlogiLoncznie = PlayerPrefs.GetInt("#_TubeTycoon_Vlogi_ProsteVlogiLoncznie");
		guiFilm.vlogi.CodzienneVlogiLoncznie = PlayerPrefs.GetInt("#_TubeTycoon_Vlogi_CodzienneVlogiLoncznie");
		guiFilm.tagi.Tag_InnyTagLocznie = PlayerPrefs.GetInt("#_TubeTycoon_Tagi_InnyTagLocznie");
		guiFilm.tagi.Tag_WlasnyTagLoncznie = PlayerPrefs.GetInt("#_TubeTycoon_Tagi_WlasnyTagLoncznie");
		guiFilm.sport.FilmyKulinarneLoncznie = PlayerPrefs.GetInt("#_TubeTycoon_Sport_FilmyKulinarneLocznie");
		#endregion vlogi
		Proponowane getone = new Proponowane();
		// Saved proposals are added to Proponowane_NagrajTag without clearing it, and each title
		// is looked up in Tag_NagrajTag by the saved IdTitle.
		for(int i = 0;i<PlayerPrefs.GetInt("#_guiTagi_roponowane_NagrajTag.Count");i++)
		{
			//Dodawanie z pliku traida i nazwa u¿ytkownika
			getone = new Proponowane();
			getone.IdTitle = PlayerPrefs.GetInt("#_guiTagi_roponowane_NagrajTag"+i+"_IdTitle");
			getone.Tytul = guiFilm.tagi.Tag_NagrajTag[getone.IdTitle];
			getone.OdKogo = PlayerPrefs.GetString("#_guiTagi_roponowane_NagrajTag"+i+"_OdKogo");
			guiFilm.tagi.Proponowane_NagrajTag.Add(getone);
		}
		#endregion ScriptFilmySave
		bractwoW.IleRazKupiono = PlayerPrefs.GetInt("#_BractwoW_IleRazKupiono");
		// Loading happens only once, and this matches the skip branch in Start.
		this.enabled = false;
	}
	#endregion Standard's Function
}

using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The notification centre: the notices and letters that CP_NewList and LoadGame add to
/// Wiadomosci, with their uGUI rows under Panel. The top bar's bell asks for it to open or close
/// (Anim); opening clears the unread count. A row whose Button child is active opens its letter
/// (the child's name is the letter's index) in a window that slides down from above the screen.
/// Leaving the office for another screen closes it.
/// </summary>
public class CentrumPowiadomien : MonoBehaviour {

	public GUIBack guiBack;
	public GameObject Panel;
	public Transform Powiadomienia;

	public List<Listy> Wiadomosci;
	public List<GameObject> PoleList;

	public List<Rect> GUI_R;
	public List<Rect> GUI_RS;
	public List<GUIStyle> GUI_S;
	public List<int> GUI_S_Size;
	public List<Vector2> GUI_SA;
	public List<Color> GUI_C;
	public Rect wartosc, wynik;
	public float Pitagoras, textScale;

	public int NewList;

	public bool Anim;
	public bool On;
	public bool OFF;
	public bool CP;

	/// <summary>
	/// Slide of the centre's panel: minus its right edge while closed, 0 when open.
	/// </summary>
	public float przesunCentrum;
	/// <summary>
	/// Offset of the letter window; one screen height above the screen while no letter is open.
	/// </summary>
	public float przesunListWiadomosc;
	public int IdWiadomosci = -1;
	public bool OtworzList, ZamknijList;
	/// <summary>
	/// Scroll of the rows, dragged over the open panel: 0 shows the newest first, below 0 the older ones.
	/// </summary>
	public float przesunList;
	float myszY;
	bool przewin;

	GameObject LG;
	Languages LG_Script;
	float Liczba_480_H, Liczba_6___H, Zamkniete;

	void Start () {
		LG = GameObject.Find("Languages");
		LG_Script = LG.GetComponent<Languages>();

		for(int i = 0; i < GUI_S.Count; i++)
			GUI_S_Size.Add(GUI_S[i].fontSize);

		for(int i = 0; i < GUI_S.Count; i++)
			GUI_SA.Add(GUI_S[i].contentOffset);

		Pitagoras = Mathf.Sqrt(PlayerPrefs.GetFloat("Screen.w")*PlayerPrefs.GetFloat("Screen.w")+PlayerPrefs.GetFloat("Screen.h")*PlayerPrefs.GetFloat("Screen.h"));

		for(int i = 0; i < GUI_R.Count; i++){
			wynik.x = 854/GUI_R[i].x;wynik.y = 480/GUI_R[i].y;wynik.width = 854/GUI_R[i].width;wynik.height = 480/GUI_R[i].height;
			wartosc.x = PlayerPrefs.GetFloat("Screen.w")/wynik.x; wartosc.y = PlayerPrefs.GetFloat("Screen.h")/wynik.y; wartosc.width = PlayerPrefs.GetFloat("Screen.w")/wynik.width; wartosc.height = PlayerPrefs.GetFloat("Screen.h")/wynik.height;
			GUI_R[i] = new Rect(wartosc.x+PlayerPrefs.GetFloat("przesunPosition.x"), wartosc.y+PlayerPrefs.GetFloat("przesunPosition.y"), wartosc.width, wartosc.height);
		}

		for(int i = 0; i < GUI_S.Count; i++){
			textScale = GUI_S_Size[i] * Pitagoras/ 979.6509f;
			GUI_S[i].fontSize = (int)textScale;}

		for(int i = 0; i < GUI_R.Count; i++)
			GUI_RS.Add(GUI_R[i]);

		for(int i = 0; i < GUI_S.Count; i++){
			GUI_S[i].contentOffset = new Vector2(GUI_SA[i].x * PlayerPrefs.GetFloat("Screen.w")/854, GUI_SA[i].y * PlayerPrefs.GetFloat("Screen.h")/480);}

		Liczba_480_H = 480 * PlayerPrefs.GetFloat("Screen.h")/480;
		Liczba_6___H = 6 * PlayerPrefs.GetFloat("Screen.h")/480;
		Zamkniete = -(GUI_RS[0].x + GUI_RS[0].width);

		przesunCentrum = Zamkniete;
		przesunListWiadomosc = -Liczba_480_H;
		Panel.SetActive(false);
	}

	void Update () {
		// The centre belongs to the office: it closes when another screen covers the office.
		if(CP && guiBack.GUI_C[6].a < 1)
			Anim = true;

		if(Anim && !On && !OFF){
			if(!CP){
				On = true;
				NewList = 0;
				Panel.SetActive(true);
			}
			else{
				CP = false;
				Anim = false;
				OFF = true;
			}
		}

		if(On){
			przesunCentrum -= przesunCentrum * 12 * Time.deltaTime;
			if(przesunCentrum >= -1){
				przesunCentrum = 0;
				On = false;
				Anim = false;
				CP = true;
			}
		}

		if(OFF){
			przesunCentrum += Zamkniete * 6 * Time.deltaTime;
			if(przesunCentrum <= Zamkniete){
				przesunCentrum = Zamkniete;
				OFF = false;
				Panel.SetActive(false);
			}
		}

		// A drag over the open panel scrolls its rows; CP_List keeps the scroll within the list.
		float mysz = Screen.height - Input.mousePosition.y;
		if(Input.GetKeyDown(KeyCode.Mouse0))
			przewin = CP && IdWiadomosci == -1 && GUI_R[0].Contains(new Vector2(Input.mousePosition.x, mysz));
		else if(przewin && Input.GetKey(KeyCode.Mouse0))
			przesunList += mysz - myszY;
		myszY = mysz;

		if(OtworzList){
			przesunListWiadomosc -= przesunListWiadomosc * 12 * Time.deltaTime;
			if(przesunListWiadomosc >= -1){
				przesunListWiadomosc = 0;
				OtworzList = false;
			}
		}

		if(ZamknijList){
			przesunListWiadomosc -= Liczba_480_H * 5 * Time.deltaTime;
			if(przesunListWiadomosc <= -Liczba_480_H){
				przesunListWiadomosc = -Liczba_480_H;
				ZamknijList = false;
				IdWiadomosci = -1;
			}
		}
	}

	/// <summary>
	/// The panel while it slides in or out.
	/// </summary>
	public void SGUI () {
		GUI.backgroundColor = GUI_C[0];
		GUI.Box(new Rect(GUI_R[0].x + przesunCentrum, GUI_R[0].y, GUI_R[0].width, GUI_R[0].height), string.Empty, GUI_S[0]);
	}

	/// <summary>
	/// While the centre is open, a shield over its panel keeps clicks from the screens drawn after it.
	/// </summary>
	public void SButton () {
		if(CP){
			GUI.backgroundColor = new Color(1, 1, 1, 0);
			GUI.Button(GUI_R[0], string.Empty, GUI_S[0]);
		}
	}

	/// <summary>
	/// The open centre: its title, a button on every row that has one (newest first; the rows that
	/// the drag's scroll puts inside the panel), and the opened letter.
	/// </summary>
	public void CP_List () {
		GUI.backgroundColor = GUI_C[0];
		GUI.Box(GUI_R[0], string.Empty, GUI_S[0]);
		GUI.Box(GUI_R[1], LG_Script.TextString[77], GUI_S[1]);

		List<int> listy = new List<int>();
		for(int i = 0; i < Powiadomienia.childCount; i++){
			Transform wiersz = Powiadomienia.GetChild(i);
			for(int j = 0; j < wiersz.childCount && wiersz.gameObject.activeSelf; j++){
				int id;
				if(wiersz.GetChild(j).gameObject.activeSelf && int.TryParse(wiersz.GetChild(j).name, out id) && id < Wiadomosci.Count)
					listy.Add(id);
			}
		}
		listy.Sort();
		listy.Reverse();

		float koniec = GUI_R[0].y + GUI_R[0].height - GUI_R[2].y - listy.Count*(GUI_R[2].height + Liczba_6___H);
		if(przesunList < koniec)
			przesunList = koniec;
		if(przesunList > 0)
			przesunList = 0;

		GUI.backgroundColor = GUI_C[1];
		for(int i = 0; i < listy.Count; i++){
			Rect wiersz = new Rect(GUI_R[2].x, GUI_R[2].y + przesunList + i*(GUI_R[2].height + Liczba_6___H), GUI_R[2].width, GUI_R[2].height);
			if(wiersz.y < GUI_R[2].y || wiersz.y + wiersz.height > GUI_R[0].y + GUI_R[0].height)
				continue;
			if(GUI.Button(wiersz, Wiadomosci[listy[i]].Temat, GUI_S[2]) && IdWiadomosci == -1){
				IdWiadomosci = listy[i];
				OtworzList = true;
			}
		}

		if(IdWiadomosci >= 0){
			Listy w = Wiadomosci[IdWiadomosci];
			float y = przesunListWiadomosc;
			GUI.backgroundColor = GUI_C[2];
			GUI.Box(new Rect(GUI_R[3].x, GUI_R[3].y + y, GUI_R[3].width, GUI_R[3].height), string.Empty, GUI_S[3]);
			GUI.Box(new Rect(GUI_R[4].x, GUI_R[4].y + y, GUI_R[4].width, GUI_R[4].height), w.Temat, GUI_S[4]);
			GUI.Box(new Rect(GUI_R[5].x, GUI_R[5].y + y, GUI_R[5].width, GUI_R[5].height), LG_Script.TextString[78] + " " + w.Uzytkownik, GUI_S[5]);
			GUI_S[6].normal.background = w.Avatar;
			GUI.Box(new Rect(GUI_R[6].x, GUI_R[6].y + y, GUI_R[6].width, GUI_R[6].height), string.Empty, GUI_S[6]);
			GUI.Box(new Rect(GUI_R[7].x, GUI_R[7].y + y, GUI_R[7].width, GUI_R[7].height), w.text, GUI_S[7]);
			if(GUI.Button(new Rect(GUI_R[8].x, GUI_R[8].y + y, GUI_R[8].width, GUI_R[8].height), LG_Script.TextString[79], GUI_S[8]) && !OtworzList)
				ZamknijList = true;
		}
	}
}

using UnityEngine;
using System.Collections.Generic;

using IxsaNia;

public class Miasto : MonoBehaviour 
{	
	#region OdwolaniaDoSkryptuGry
	
	public GUIBack guiBack;
	public BractwoW bractwoW;
	public Sklep sklep;
	#endregion OdwolaniaDoSkryptuGry
	
	#region Potrzeby GUI
	public List<Vector2> AnimacjaTextu;
	public Vector2 BractwoW;
	public Vector2 Sklep;
	public List<Rect> GUI_R;	
	public List<Rect> GUI_RS;	
	public List<GUIStyle> GUI_S;
	public List<int> GUI_S_Size;
	public List<Vector2> GUI_SA;
	public List<Color> GUI_C;
	#endregion Potrzebe GUI
	
	#region Wyposa¿enie
	public bool ToCity;
	public bool ToBiuro;
	public float przesun1;
	public Rect wartosc;
	public Rect wynik;
	public float Pitagoras;
	public float textScale;
	private int etapExit;
	public string IDWybor;
	public bool ON;
	#endregion Wyposa¿enie
	
	#region LowTier
	private GameObject LG = null;
	private Languages LG_Script = null;
	#endregion LowTier
	
	private int ID;
	private float time;
	
	#region Standard's Funciton
	
	private void Start()
	{
		#region LowTier
		//Pobieranie obiektu posiadaj¹cego skrypt
		LG = GameObject.Find("Languages");
		//Zapisywanie skryptu
		LG_Script = LG.GetComponent<Languages>();
		#endregion LowTier
		
		
		//Dodawanie wielkoœci wszsystkich textów w GUI_S
		for (int i = 0;i<GUI_S.Count;i++)
		{
			// Base font sizes and offsets are copied before scaling, since GUI_S is overwritten
			// with the scaled values below.
			GUI_S_Size.Add(GUI_S[i].fontSize);
		}
		
		//Dodawanie wielkoœci AnchorOffset w tych w GUI_S,u¿ywanych w kodzie
		for (int i = 0;i<GUI_S.Count;i++)
		{
			GUI_SA.Add(GUI_S[i].contentOffset);
		}
		
		//Obliczanie przeciwprostk¹tnej ekranu na podstawie PlayerPrefs
		Pitagoras = Mathf.Sqrt(PlayerPrefs.GetFloat("Screen.w")*PlayerPrefs.GetFloat("Screen.w") + PlayerPrefs.GetFloat("Screen.h")*PlayerPrefs.GetFloat("Screen.h"));
		
		
		//Obliczanie proporcji rozmiarów GUI_R
		for (int i = 0;i<GUI_R.Count;i++)
		{
			// Rects are authored for an 854x480 screen; dividing the base size by the authored
			// value and then the saved size by that ratio scales them, e.g. x = 427 on a 1708 wide
			// screen becomes 854.
			wynik.x = 854f/GUI_R[i].x;
			wynik.y = 480f/GUI_R[i].y;
			wynik.width = 854f/GUI_R[i].width;
			wynik.height = 480f/GUI_R[i].height;
			
			wartosc.x = PlayerPrefs.GetFloat("Screen.w")/wynik.x;
			wartosc.y = PlayerPrefs.GetFloat("Screen.h")/wynik.y;
			wartosc.width = PlayerPrefs.GetFloat("Screen.w")/wynik.width;
			wartosc.height = PlayerPrefs.GetFloat("Screen.h")/wynik.height;
			
			GUI_R[i] = wartosc;
			
			GUI_R[i] = new Rect(GUI_R[i].x + PlayerPrefs.GetFloat("przesunPosition.x"),GUI_R[i].y+PlayerPrefs.GetFloat("przesunPosition.y"),GUI_R[i].width,GUI_R[i].height);
		}
		//Obliczanie proporcji rozmiarów GUIStyle i dodawanie przesuniecia
		for (int i = 0;i<GUI_S.Count;i++)
		{
			//Obliczanie wielkoœci textu
			//Starta , koñcowa wielkoœæ ekranu i wielkoœæ textu
			textScale = 1.0f * GUI_S_Size[i]*Pitagoras / 979.6509f;
			GUI_S[i].fontSize = (int)textScale;
		}
		
		//Dodawanie do pomocniczej listy wyliczonej listy GUI_R
		for(int i = 0;i<GUI_R.Count;i++)
		{
			// GUI_RS keeps the scaled, unanimated rects so AnimText can offset GUI_R[3] from a
			// fixed base each frame.
			GUI_RS.Add(GUI_R[i]);
		}
		
		//Obliczanie proporcji ContentOffset
		for(int i = 0;i<GUI_S.Count;i++)
		{
			GUI_S[i].contentOffset = new Vector2(GUI_SA[i].x*PlayerPrefs.GetFloat("Screen.w")/854,GUI_SA[i].y*PlayerPrefs.GetFloat("Screen.h")/480);
		}
		//Tworzenie wektora wypisuj¹cego co jest wybrane
		BractwoW = new Vector2(-140f*PlayerPrefs.GetFloat("Screen.w")/854,0);
		Sklep = new Vector2(-365f*PlayerPrefs.GetFloat("Screen.w")/854,0);
		//Animacja textów Przechodzenie miêdzy plansz¹ startow¹ a miastem
		time = 0.2f;
	}
	
	private void Update()
	{
		if(guiBack.Miasto || ToCity || ToBiuro)
		{
			if(ToCity)
			{
				toCity();
			}
			if(ToBiuro)
			{
				toBiuro();
			}
			if(ON)
			{
				AnimText();
			}
			if(guiBack.Miasto)
			{
				przesun1 += 15f * Time.deltaTime;
			}
			// The scrolling strip wraps back to 0 once it has moved about one screen width.
			if(przesun1 > 856f*PlayerPrefs.GetFloat("Screen.w")/856)
			{
				przesun1 = 0;
			}
		}
	}
	#endregion Standard's Funciton
	
	public void SGUI()
	{

		#region Off Gui
		GUI.backgroundColor = GUI_C[0];
		GUI.Box(GUI_R[0],string.Empty,GUI_S[0]);
		GUI.backgroundColor = GUI_C[2];
		GUI.Box(new Rect(GUI_R[2].x-przesun1,GUI_R[2].y,GUI_R[2].width,GUI_R[2].height),string.Empty,GUI_S[2]);
		GUI.backgroundColor = GUI_C[1];
		GUI.Box(GUI_R[1],string.Empty,GUI_S[1]);
		#endregion Off Gui
		#region Text
		GUI.backgroundColor = GUI_C[3];
		if(IDWybor == "1")
		{
			GUI.Box(GUI_R[3],LG_Script.TextString[516],GUI_S[3]);
		}
		else if(IDWybor == "2")
		{
			GUI.Box(new Rect(GUI_R[3].x-this.BractwoW.x,GUI_R[3].y-this.BractwoW.y,GUI_R[3].width,GUI_R[3].height),LG_Script.TextString[517],GUI_S[3]);
		}
		else if (IDWybor == "3")
		{
			GUI.Box(new Rect(GUI_R[3].x-this.Sklep.x,GUI_R[3].y-this.Sklep.y,GUI_R[3].width,GUI_R[3].height),LG_Script.TextString[518],GUI_S[3]);
		}
		#endregion Text
		
		#region Przyciski
		GUI.backgroundColor = GUI_C[4];
		if(GUI.Button(GUI_R[4],string.Empty))
		{
			//Gdy zaraz nie wychodzimy z bractwa w¹ scie¿ki
			if(bractwoW.GUI_C[2].a <= 0.0f)
			{
				//Gdy nie wychodzimy ze sklepiku
				if(sklep.GUI_C[1].a <= 0.0f)
				{
					//Powrot do biura
					if(IDWybor == "1")
					{
						ToBiuro = true;
					}
					ON = true; // Uruchomienie animacji textu
					IDWybor = "1"; // Urchamianie animacji
				}
			}
		}
		GUI.backgroundColor = GUI_C[5];
		if(GUI.Button(GUI_R[5],string.Empty))
		{
			//Gdy zaraz nie wychodzimy z bractwa w¹ scie¿ki
			if(bractwoW.GUI_C[2].a <= 0.0f)
			{
				//Gdy nie wychodzimy ze sklepiku
				if(sklep.GUI_C[1].a <= 0.0f)
				{			
					//Otwieranie wittryny bractwa
					if(IDWybor == "2")
					{
						bractwoW.AnimOn = true;
					}
					ON = true; // Uruchomienie animacji textu
					IDWybor = "2"; // Urchamianie animacji
				}
			}
		}
		GUI.backgroundColor = GUI_C[6];
		if(GUI.Button(GUI_R[6],string.Empty))
		{
			//Gdy zaraz nie wychodzimy z bractwa w¹ scie¿ki
			if(bractwoW.GUI_C[2].a <= 0.0f)
			{
				//Gdy nie wychodzimy ze sklepiku
				if(sklep.GUI_C[1].a <= 0.0f)
				{
					//Otwieranie wittryny sklepowej
					if(IDWybor == "3")
					{
						sklep.AnimOn = true;
					}
					ON = true; // Uruchomienie animacji textu
					IDWybor = "3"; // Urchamianie animacji
				}
			}
		}
		#endregion Przyciski
	}
	
	#region Function
	
	
	
	//Animacja napisu
	private void AnimText()
	{
		// The caption steps through AnimacjaTextu offsets, one every 0.2 seconds, wrapping to the
		// first.
		GUI_R[3] = new Rect(GUI_RS[3].x + AnimacjaTextu[ID].x,GUI_RS[3].y + AnimacjaTextu[ID].y,GUI_RS[3].width,GUI_RS[3].height);
		time -= 1 * Time.deltaTime;
		if(time <= 0)
		{
			ID ++;
			time = 0.2f;
			if(AnimacjaTextu.Count <= ID)
			{
				ID = 0;
			}
		}
	}
	//Prosta animacja wyœwietlenia miasta
	private void toCity()
	{
		// Three stages: fade the overlay in at 5 alpha per second, switch screens while fully
		// covered, then fade out; the swap stays hidden behind the overlay.
		if(etapExit == 0)
		{
			guiBack.GUI_C[7] += new Color(0,0,0,5f * Time.deltaTime);
			if(guiBack.GUI_C[7].a > 1.0f)
			{
				guiBack.GUI_C[7] = new Color(guiBack.GUI_C[7].r,guiBack.GUI_C[7].g,guiBack.GUI_C[7].b,1f);
				etapExit = 1;
			}
		}
		else if(etapExit == 1)
		{
			float boxR = Random.Range(0.0f,1.0f);
			float boxG = Random.Range(0.51f,0.82f);
			float boxB = Random.Range(0.39f,0.66f);;
			this.GUI_C[1] = new Color(boxR,boxG,boxB,1f);
			guiBack.guiVideo.offAll = true;
			guiBack.Miasto = true;
			etapExit = 2;
		}
		else if(etapExit == 2)
		{
			guiBack.GUI_C[7] -= new Color(0,0,0,5f * Time.deltaTime);
			if(guiBack.GUI_C[7].a < 0.0f)
			{
				guiBack.GUI_C[7] = new Color(guiBack.GUI_C[7].r,guiBack.GUI_C[7].g,guiBack.GUI_C[7].b,0);
				etapExit = 0;	
				ToCity = false;
			}
		}
	}
	//Prosta animacja wyjœcia z miasta
	private void toBiuro()
	{
		if(etapExit == 0)
		{
			guiBack.GUI_C[7] += new Color(0,0,0,5f * Time.deltaTime);
			if(guiBack.GUI_C[7].a > 1.0f)
			{
				guiBack.GUI_C[7] = new Color(guiBack.GUI_C[7].r,guiBack.GUI_C[7].g,guiBack.GUI_C[7].b,1f);
				etapExit = 1;
			}
		}
		else if(etapExit == 1)
		{
			// Leaving the city resets the selection and caption animation so the next visit starts
			// from none chosen.
			IDWybor = "0";
			ID = 0;
			ON = false;
			guiBack.guiVideo.offAll = false;
			guiBack.Miasto = false;
			etapExit = 2;
		}
		else if(etapExit == 2)
		{
			guiBack.GUI_C[7] -= new Color(0,0,0,5f * Time.deltaTime);
			if(guiBack.GUI_C[7].a < 0.0f)
			{
				guiBack.GUI_C[7] = new Color(guiBack.GUI_C[7].r,guiBack.GUI_C[7].g,guiBack.GUI_C[7].b,0);
				etapExit = 0;	
				ToBiuro = false;
			}
		}
	}
	#endregion Function
}

/*
 * Keeps a per-install game ID in a main file and a backup copy, and rebuilds whichever of the two
 * is missing from the other. When both are missing, it generates a random 10-pick key, registers
 * it through BazaDanych and writes it to both files. Update drives everything once per frame:
 * login when the main file exists, key generation while Generate is set, mirroring of the files,
 * then one step of the CreateIdGame stage machine. The stages hand off through the shared flags
 * Generate and CreateID and the reply string BazaDanych.Error.
 */
using UnityEngine;
using System.IO;
 using System;
using System.Collections.Generic;

public class Analytics : MonoBehaviour {
	
	public List<string> Litery_male;
	public List<string> Litery_duze;
	public List<string> Znaki_Specjalne;

	public AnalyticsBase BazaDanych;
    public string lokalizacjaPlikuGlownego;
	public string lokalizacjaFolderuGlownego;
	public string lokalizacjaPlikuZapasowego;
    public string lokalizacjaFolderuZapasowego;

	public bool Generate;
	public string KeyGenerate;

	public int etapCreateIdGame=0;
	public bool CreateID=false;

	public bool Zalogowany=false;
	public bool LogowanieNow=false;

	private string languages;

	public string IdGame;

	/// <summary>
	/// One static cryptographic generator serves every LosujZakres call.
	/// </summary>
	private static readonly System.Security.Cryptography.RandomNumberGenerator losowanie = System.Security.Cryptography.RandomNumberGenerator.Create();

	/// <summary>
	/// Paths are assigned only for Android, Windows Phone 8 and the Windows editor; on any other
	/// platform the fields keep their serialized values. Creating the folders here lets the later
	/// File.CreateText calls find their directories.
	/// </summary>
	void Start () {

		if(Application.platform == RuntimePlatform.Android){//Android Dowolna wersja systemu
			lokalizacjaPlikuGlownego = Application.persistentDataPath+"/IdGame.txt";
			lokalizacjaPlikuZapasowego = Application.persistentDataPath+"/System/data/TT/IdTT.txt";
			
			lokalizacjaFolderuGlownego = Application.persistentDataPath;
			lokalizacjaFolderuZapasowego = Application.persistentDataPath+"/System/data/TT";
				
		}else if(Application.platform == RuntimePlatform.WP8Player){//Windows Phone Dowolna wersja systemu
			lokalizacjaPlikuGlownego = Application.persistentDataPath+"/IdGame.txt";
			lokalizacjaPlikuZapasowego = Application.persistentDataPath+"/System/data/TT/IdTT.txt";

			lokalizacjaFolderuGlownego = Application.persistentDataPath;
			lokalizacjaFolderuZapasowego = Application.persistentDataPath+"/System/data/TT";

		}else if(Application.platform == RuntimePlatform.WindowsEditor){//Edytor Windows
			lokalizacjaPlikuGlownego = Application.persistentDataPath+"/IdGame.txt";
			lokalizacjaPlikuZapasowego = Application.persistentDataPath+"/System/data/TT/IdTT.txt";

			lokalizacjaFolderuGlownego = Application.persistentDataPath;
			lokalizacjaFolderuZapasowego = Application.persistentDataPath+"/System/data/TT";
		}
		if (!System.IO.Directory.Exists(lokalizacjaFolderuGlownego)){
						Directory.CreateDirectory(lokalizacjaFolderuGlownego);
		}
		if (!System.IO.Directory.Exists(lokalizacjaFolderuZapasowego)){
			Directory.CreateDirectory(lokalizacjaFolderuZapasowego);
		}
	}

	void Update () {
		
		// Logowanie sends its request once, guarded by LogowanieNow, even though this check
		// repeats every frame.
		if(Zalogowany == false && System.IO.File.Exists(lokalizacjaPlikuGlownego) == true){
			Logowanie();
		}
		// GenerateKey finishes within this frame and clears Generate, so the CreateIdGame call
		// below can already see the finished key.
		if(Generate == true){
			GenerateKey();
		}

		//Tworzenie danych zapasowych lub ich przywracanie
		//Zalogowanie
		//Rejestracja

		if(System.IO.File.Exists(lokalizacjaPlikuGlownego) == false){//Sprawdzanie czy jest Glowny Plik
			if(System.IO.File.Exists(lokalizacjaPlikuZapasowego) == false){ //Tworzenie IDGame
				if(CreateID == false){
					CreateID = true;
				}
			}else{ //Czytanie ID i tworzenie pliku glownego
				// ReadToEnd keeps the backup's trailing newline and WriteLine adds another;
				// Logowanie reads only the first line, so the ID itself is unaffected.
				StreamReader reader = new StreamReader(lokalizacjaPlikuZapasowego); 
				String id = reader.ReadToEnd();
				reader.Close();
				using (StreamWriter tw = File.CreateText(lokalizacjaPlikuGlownego)) {
					tw.WriteLine(id); 
				}
			}
		}else{ //Tworzenie kopii zapasowej 
			if(System.IO.File.Exists(lokalizacjaPlikuZapasowego) == false){
				StreamReader reader = new StreamReader(lokalizacjaPlikuGlownego); 
				String id = reader.ReadToEnd();
				reader.Close();
				using (StreamWriter tw = File.CreateText(lokalizacjaPlikuZapasowego)) {
					tw.WriteLine(id); 
				}
					
			}
		}
		
		// CreateIdGame runs after the file checks, so it advances at most one stage per frame.
		if(CreateID == true){
			CreateIdGame();
		}
	}

	/// <summary>
	/// Trace: in frame N, stage 0 sets Generate and moves to 1. In frame N+1, Update's GenerateKey
	/// builds the key and clears Generate, so stage 1 registers it in that same frame and moves to
	/// 2. Stage 2 waits while Error is empty.
	/// </summary>
	void CreateIdGame(){
		if(etapCreateIdGame == 0){
			Generate=true;
			etapCreateIdGame = 1;
		}else if(etapCreateIdGame == 1){
			if(Generate == false){
				BazaDanych.DoRegister(KeyGenerate);				
				etapCreateIdGame=2;
			}
		}else if(etapCreateIdGame == 2){
			// A duplicate-ID reply sends the machine back to stage 0, so a fresh key is generated
			// and registered.
			if(BazaDanych.Error == "A IdGame with this name already exists, please choose another one!"){
				etapCreateIdGame=0;
			}else if(BazaDanych.Error == "IdGame has been created!"){
				etapCreateIdGame=3;
			}else if(BazaDanych.Error != string.Empty){
				// Any other reply or a failed request: everything resets and, while both files are
				// still missing, creation starts again next frame.
				CreateID = false;
				BazaDanych.Error = string.Empty;
				KeyGenerate = string.Empty;
				Generate = false;
				etapCreateIdGame=0;
			}
		}else if(etapCreateIdGame == 3){
			// Both files get the new key; on the next frame the main file exists, which triggers
			// Logowanie.
			using (StreamWriter tw = File.CreateText(lokalizacjaPlikuGlownego)) {
						tw.WriteLine(KeyGenerate); 
					}
			using (StreamWriter tw = File.CreateText(lokalizacjaPlikuZapasowego)) {
				tw.WriteLine(KeyGenerate); 
			}

			etapCreateIdGame=0;
			CreateID = false;
		}
	}

	/// <summary>
	/// Index 0 gives "pl" and 1 gives "en"; any other index leaves languages at its previous value.
	/// </summary>
	public void SetToBase(){
		if(PlayerPrefs.GetInt("LanguagesFile_##TT") == 0){
			languages = "pl";
		}else if(PlayerPrefs.GetInt("LanguagesFile_##TT") == 1){
			languages = "en";
		}

		// A stored IdWersja that is not an integer, including the empty default, makes
		// Convert.ToInt32 throw.
		BazaDanych.DoBralenix (languages, Convert.ToInt32(PlayerPrefs.GetString("IdWersja")), IdGame);
	}

	void Logowanie(){
		if(LogowanieNow == false){
			StreamReader reader = new StreamReader(lokalizacjaPlikuGlownego); 
			// Only the first line counts; prefixing string.Empty turns the null returned for an
			// empty file into "".
			IdGame = string.Empty+reader.ReadLine();
			reader.Close();

			BazaDanych.DoLogin(IdGame);
			LogowanieNow = true;
		}
	}

	/// <summary>
	/// Returns a value in [min, max). For example, min 1 and max 5 give the random value modulo 4,
	/// plus 1, so 1 to 4. When max &lt;= min, it returns min.
	/// </summary>
	int LosujZakres(int min, int max){
		if(max <= min){
			return min;
		}
		byte[] bufor = new byte[4];
		losowanie.GetBytes(bufor);
		uint wartoscLosowa = BitConverter.ToUInt32(bufor, 0);
		return min + (int)(wartoscLosowa % (uint)(max - min));
	}

	void GenerateKey(){
		KeyGenerate = string.Empty;

		for(int i=0; i < 10; i++){
			// MixE picks one of four sources with equal odds: lowercase list, uppercase list,
			// special list, or a digit 0 to 9. An empty list yields index 0 and the indexer
			// throws.
			int MixE = LosujZakres(1,5);

			if(MixE == 1){
				KeyGenerate += Litery_male[LosujZakres(0,Litery_male.Count)];
			}else if(MixE == 2){
				KeyGenerate += Litery_duze[LosujZakres(0,Litery_duze.Count)];
			}else if(MixE == 3){
				KeyGenerate += Znaki_Specjalne[LosujZakres(0,Znaki_Specjalne.Count)];
			}else if(MixE == 4){
				KeyGenerate += string.Empty+LosujZakres(0,10);
			}
		}

		Generate=false;
	}
}

/*
 * Runs an animated new-player registration screen drawn with immediate-mode GUI. Start scales
 * rects, fonts and offsets authored for 854x480 to the screen size saved in PlayerPrefs, and hides
 * the form. SGUI draws the screen on each GUI pass while Update advances a small state machine.
 * The first click slides the main button down and fades in the name, gender, avatar and color
 * pickers. Once every picker is used and a real name is typed, the button turns red, and a second
 * click slides it up, grows and darkens it, saves the profile and loads the next scene.
 */
using UnityEngine;
using System.Collections.Generic;

public class Register : MonoBehaviour {

    /// <summary>
    /// Read only for its wersja value, which is saved as "Version".
    /// </summary>
    public Menu menu;

    /// <summary>
    /// Control rects in 854x480 units, rescaled in place by Start; GUI_R[1] is rewritten every
    /// animated frame.
    /// </summary>
    public List<Rect>GUI_R;
    /// <summary>
    /// Snapshot of the scaled rects; the animations place GUI_R[1] relative to GUI_RS[1] so
    /// movement does not build up. It is filled with Add, so it must start empty for index i to
    /// match GUI_R.
    /// </summary>
    public List<Rect>GUI_RS;

    public List<GUIStyle>GUI_S;
    /// <summary>
    /// Authored font sizes, recorded before Start overwrites fontSize; this must start empty so
    /// indices match GUI_S.
    /// </summary>
    public List<int>GUI_S_Size;

    /// <summary>
    /// Authored content offsets, recorded the same way and under the same empty-at-start rule.
    /// </summary>
    public List<Vector2>GUI_SA;

    /// <summary>
    /// Background tints: [0] is the backdrop, [1] the main button, and [2]..[7] the form panels.
    /// The alpha of GUI_C[2] gates whether SGUI draws the form at all.
    /// </summary>
    public List<Color>GUI_C;

    public string PlayerName;
    /// <summary>
    /// Scale of the main button about its center; AnimRegisterEnd multiplies it, so a value of zero
    /// would never grow.
    /// </summary>
    public float pomniejszPrzycisk;

    /// <summary>
    /// True while an open or finish animation is running; Update picks which one from
    /// EnabledRegister.
    /// </summary>
    public bool AnimRegisterDown;
    /// <summary>
    /// Remaining slide distance in screen pixels, which decays toward 0 on each animated frame.
    /// </summary>
    public float przesun;

    /// <summary>
    /// 0 until Update first enables or disables registration; the opening animation only runs while
    /// it is 0.
    /// </summary>
    int etap = 0;

    GameObject LG;
    Languages LG_Script;

    /// <summary>
    /// True while every choice is valid; it switches the main button's click from opening to
    /// finishing.
    /// </summary>
    public bool EnabledRegister;

    public Rect wartosc, wynik;

    /// <summary>
    /// Diagonal of the saved screen size; dividing it by 979.6509, the diagonal of 854x480, gives
    /// the uniform scale used for fonts and button growth.
    /// </summary>
    public float Pitagoras;

    public float textScale;

    public bool skalao = false;

	// Use this for initialization
	void Start () {
        // Needs a GameObject named "Languages" with a Languages component; its TextString array
        // supplies every label drawn here.
        LG = GameObject.Find("Languages");
        LG_Script = LG.GetComponent<Languages>();

        // Hide the form by zeroing the alpha of the same tints and text colors that guiRegisterOn
        // later fades back in; the two index sets must stay identical.
        for (int i = 2;i<=7;i++){
            GUI_C[i] = new Color(GUI_C[i].r, GUI_C[i].g, GUI_C[i].b, 0);
        }

        GUI_S[32].normal.textColor = new Color(GUI_S[32].normal.textColor.r, GUI_S[32].normal.textColor.g, GUI_S[32].normal.textColor.b, 0);
        GUI_S[19].normal.textColor = new Color(GUI_S[19].normal.textColor.r, GUI_S[19].normal.textColor.g, GUI_S[19].normal.textColor.b, 0);
        GUI_S[9].normal.textColor = new Color(GUI_S[9].normal.textColor.r, GUI_S[9].normal.textColor.g, GUI_S[9].normal.textColor.b, 0);
        GUI_S[6].normal.textColor = new Color(GUI_S[6].normal.textColor.r, GUI_S[6].normal.textColor.g, GUI_S[6].normal.textColor.b, 0);
        GUI_S[5].normal.textColor = new Color(GUI_S[5].normal.textColor.r, GUI_S[5].normal.textColor.g, GUI_S[5].normal.textColor.b, 0);
        GUI_S[4].normal.textColor = new Color(GUI_S[4].normal.textColor.r, GUI_S[4].normal.textColor.g, GUI_S[4].normal.textColor.b, 0);
        for (int i = 20;i<=30;i++){
            GUI_S[i].normal.textColor = new Color(GUI_S[i].normal.textColor.r, GUI_S[i].normal.textColor.g, GUI_S[i].normal.textColor.b, 0);
        }

        // Must run before the font loop below, which overwrites fontSize.
        for (int i = 0;i<GUI_S.Count;i++){
            GUI_S_Size.Add(GUI_S[i].fontSize);
        }

        for (int i = 0;i<GUI_S.Count;i++){
            GUI_SA.Add(GUI_S[i].contentOffset);
        }

        Pitagoras = Mathf.Sqrt(PlayerPrefs.GetFloat("Screen.w")*PlayerPrefs.GetFloat("Screen.w")+PlayerPrefs.GetFloat("Screen.h")*PlayerPrefs.GetFloat("Screen.h"));


        for (int i = 0;i<GUI_R.Count;i++){

            // wartosc.x = W / (854 / x) = W * x / 854, so x = 427 on a saved width of 1708 becomes
            // 854. A zero coordinate gives 854/0 = infinity and W/infinity = 0, so zeros stay
            // zero.
            wynik.x = 854 / GUI_R[i].x;
            wynik.y = 480 / GUI_R[i].y;
            wynik.width = 854 / GUI_R[i].width;
            wynik.height = 480 / GUI_R[i].height;

            wartosc.x = PlayerPrefs.GetFloat("Screen.w") / wynik.x;
            wartosc.y = PlayerPrefs.GetFloat("Screen.h") / wynik.y;
            wartosc.width = PlayerPrefs.GetFloat("Screen.w") / wynik.width;
            wartosc.height = PlayerPrefs.GetFloat("Screen.h") / wynik.height;

            GUI_R[i] = wartosc;

            // Shift by the saved offset; a missing key reads as 0.
            GUI_R[i] = new Rect(GUI_R[i].x + PlayerPrefs.GetFloat("przesunPosition.x"), GUI_R[i].y + PlayerPrefs.GetFloat("przesunPosition.y"), GUI_R[i].width, GUI_R[i].height);
        }

        for (int i = 0;i<GUI_S.Count;i++){
            // Fonts scale with the diagonal: size 20 at 1708x960 (diagonal about 1959.3) becomes
            // 40. The int cast truncates.
            textScale = GUI_S_Size[i]*Pitagoras/979.6509f;

            GUI_S[i].fontSize = (int)textScale;
        }
        // Taken after scaling and offset, so GUI_RS holds the final resting positions.
        for (int i = 0;i<GUI_R.Count;i++){
                GUI_RS.Add(GUI_R[i]);
        } 
        for (int i = 0;i<GUI_S.Count;i++){
            // Offsets scale per axis, not by the diagonal as fonts do.
            GUI_S[i].contentOffset = new Vector2(GUI_SA[i].x*PlayerPrefs.GetFloat("Screen.w") / 854, GUI_SA[i].y*PlayerPrefs.GetFloat("Screen.h") / 480);
        } 

        // 160 reference pixels scaled by height, for example 320 at a saved height of 960.
        przesun = 160f*PlayerPrefs.GetFloat("Screen.h")/480;
    
	}
	
	// Update is called once per frame
	void Update () {

        // After etap becomes 1, a click still sets GUIRegisterOn but no longer starts the opening.
        if (GUIRegisterOn == true && etap == 0) {
            AnimRegisterDown = true;
        }

        if (AnimRegisterDown == true && EnabledRegister == false) {
            AnimRegister();
        }
        if (AnimRegisterDown == true && EnabledRegister == true) {
            AnimRegisterEnd();
        }

        // Enable once all three pickers were clicked, the name is non-empty and differs from the
        // placeholder text, and the finish sequence has not begun. The button turns red and
        // przesun is reset, so AnimRegisterEnd starts from the full slide distance.
        if (AnimPlec && AnimAvatar && AnimColor && EnabledRegister == false && PlayerName != LG_Script.TextString[28] && etap2 == 0 && PlayerName != string.Empty) {

            etap = 1;

            r = 192f;
            g = 0f;
            b = 0f;
            GUI_C[1] = new Color32((byte)r,(byte)g,(byte)b,255);

            przesun = 160f*PlayerPrefs.GetFloat("Screen.h")/480;

            EnabledRegister = true;

        }

        // Clearing the name disables registration again and restores the grey tint; the picker
        // flags stay set.
        if (EnabledRegister == true && PlayerName == string.Empty) {
            
            etap = 1;

            r = 100f;
            g = 100f;
            b = 100f;
            GUI_C[1] = new Color32((byte)r,(byte)g,(byte)b,255);

            przesun = 160f*PlayerPrefs.GetFloat("Screen.h")/480;

            EnabledRegister = false;

        }

	}

    /// <summary>
    /// Button tint channels in 0..255, cast to byte for Color32. AnimRegister grows g and b by
    /// multiplying them, so they must start above zero to reach 100.
    /// </summary>
    public float r = 192f;
    public float g = 1f;
    public float b = 1f;

    public bool GUIRegisterOn;

    /// <summary>
    /// 0 while the button slides back up, 1 while it grows and darkens until the save.
    /// </summary>
    public int etap2 = 0;

    /// <summary>
    /// Set once AnimRegisterEnd has captured the button's position; it is never reset.
    /// </summary>
    int raz2;

    Rect rect;

    int plec;
    /// <summary>
    /// Set by the first click in the gender group and never cleared, so it also means "gender
    /// picked"; AnimAvatar and AnimColor work the same way.
    /// </summary>
    bool AnimPlec;
    Rect rectPlec;
    /// <summary>
    /// Extra size in pixels and, at the same time, rotation angle in degrees for the gender
    /// highlight.
    /// </summary>
    float powiekszPlec;

    int IdAvatar;
    bool AnimAvatar;
    Rect rectAvatar;
    float powiekszAvatar;

    Color UColor;
    bool AnimColor;
    Rect rectColor;
    float powiekszColor;

    /// <summary>
    /// Draws a highlight box over the chosen gender button. Each call removes 5*deltaTime of
    /// powiekszPlec, so the starting 30 or 25 decays roughly exponentially, and the box settles
    /// from enlarged and tilted onto the button. GUI.matrix is restored so the rotation does not
    /// reach later controls.
    /// </summary>
    void Plec() {
        Matrix4x4 savedMatrix = GUI.matrix;

        powiekszPlec -= powiekszPlec * 5f * Time.deltaTime;
        
        Vector2 v = new Vector2(rectPlec.x+rectPlec.width/2, rectPlec.y+rectPlec.height/2);
 
        GUIUtility.RotateAroundPivot(powiekszPlec, v);
                        GUI.Box(new Rect(rectPlec.x-powiekszPlec/2, rectPlec.y-powiekszPlec/2, rectPlec.width+powiekszPlec, rectPlec.height+powiekszPlec), string.Empty, GUI_S[31]);  

        GUI.matrix = savedMatrix;
    }

    /// <summary>
    /// Same decay as Plec, but the box takes its size from GUI_R[23] rather than the clicked avatar
    /// and is placed relative to rectAvatar.
    /// </summary>
    void Avatar() {
        Matrix4x4 savedMatrix = GUI.matrix;

        powiekszAvatar -= powiekszAvatar * 5f * Time.deltaTime;
        
        Vector2 v = new Vector2(rectAvatar.x+rectAvatar.width/2, rectAvatar.y+rectAvatar.height/2);
 
        GUIUtility.RotateAroundPivot(powiekszAvatar, v);
                        GUI.Box(new Rect(rectAvatar.x+(rectAvatar.width-GUI_R[23].width)/2-powiekszAvatar/2, rectAvatar.y+(rectAvatar.height-GUI_R[23].width)/2-powiekszAvatar/2, GUI_R[23].width+powiekszAvatar, GUI_R[23].height+powiekszAvatar), string.Empty, GUI_S[31]);  

        GUI.matrix = savedMatrix;
    }

    /// <summary>
    /// Same decay as Plec, applied to the chosen color button.
    /// </summary>
    void Colors() {
        Matrix4x4 savedMatrix = GUI.matrix;

        powiekszColor -= powiekszColor * 5f * Time.deltaTime;
        
        Vector2 v = new Vector2(rectColor.x+rectColor.width/2, rectColor.y+rectColor.height/2);
 
        GUIUtility.RotateAroundPivot(powiekszColor, v);
                        GUI.Box(new Rect(rectColor.x-powiekszColor/2, rectColor.y-powiekszColor/2, rectColor.width+powiekszColor, rectColor.height+powiekszColor), string.Empty, GUI_S[31]);  

        GUI.matrix = savedMatrix;
    }

    /// <summary>
    /// Runs every frame while AnimRegisterDown and EnabledRegister are both true. Stage 0 slides
    /// the button back up; stage 1 grows and darkens it, then saves and loads the next scene.
    /// </summary>
    void AnimRegisterEnd() {
        
        if (etap2 == 0) {

            // Capture the lowered position left by the opening animation, once.
            if (raz2 == 0) {
                rect = GUI_R[1];
                raz2 = 1;
            }

            przesun -= przesun * Mathf.Min(1f, (9f*PlayerPrefs.GetFloat("Screen.h")/480) * Time.deltaTime);

            // y = captured y - (full distance - remaining), so when przesun reaches 0 the button
            // sits a full slide above the captured spot.
            GUI_R[1] = new Rect(GUI_RS[1].x, rect.y - (160f*PlayerPrefs.GetFloat("Screen.h")/480-przesun), GUI_RS[1].width, GUI_RS[1].height);

            if (przesun <= 0.2f) {
                etap2 = 1;
            }

        }
        else if (etap2 == 1) {
            

            // Text alpha falls 35 per second, so it is gone within about 0.03 s.
            GUI_S[1].normal.textColor -= new Color(0,0,0,35*Time.deltaTime);


            // Each frame multiplies the scale by about 1 + 18*deltaTime at the reference diagonal,
            // with the rate scaled by Pitagoras.
            pomniejszPrzycisk += pomniejszPrzycisk * (18f*Pitagoras)/979.6509f * Time.deltaTime;

            // The red channel starts near 0.75 (192/255) and drops 5 per second, reaching 0 in
            // about 0.15 s.
            GUI_C[1] -= new Color(5*Time.deltaTime, 0,0,0);

            if (pomniejszPrzycisk >= 2000f*Pitagoras/979.6509f) {
                pomniejszPrzycisk = 2000f*Pitagoras/979.6509f;
            }

            // Waiting for 1990 rather than 2000 lets the clamped value pass. Order: profile
            // fields, starting stats from DeleteSave, the Have_Save flag, then the next scene by
            // build index.
            if (GUI_C[1].r <= 0 && pomniejszPrzycisk >= 1990f*Pitagoras/979.6509f) {
                
                PlayerPrefs.SetInt("SaveHave",1);
                
                PlayerPrefs.SetInt("Plec",plec);
                PlayerPrefs.SetInt("Avatar",IdAvatar);
                PlayerPrefs.SetFloat("Color.r",UColor.r);
                PlayerPrefs.SetFloat("Color.g",UColor.g);
                PlayerPrefs.SetFloat("Color.b",UColor.b);

                PlayerPrefs.SetString("PlayerName",PlayerName);
                PlayerPrefs.SetString("Version",menu.wersja);

                DeleteSave();

                PlayerPrefs.SetInt("Have_Save",1);

                Application.LoadLevel(Application.loadedLevel+1);
            }

        }

    }

    /// <summary>
    /// Raises alpha by 5 per second, so the form appears in about 0.2 s. When GUI_S[30] reaches 1,
    /// every alpha snaps to exactly 1 (the additions overshoot) and both flags clear, which stops
    /// Update calling AnimRegister.
    /// </summary>
    void guiRegisterOn() {
        int Animt = 5;

        for (int i = 2;i<=7;i++){
            GUI_C[i] += new Color(0,0,0,Animt*Time.deltaTime);
        }

        GUI_S[32].normal.textColor += new Color(0,0,0,Animt*Time.deltaTime);
        GUI_S[19].normal.textColor += new Color(0,0,0,Animt*Time.deltaTime);
        GUI_S[9].normal.textColor += new Color(0,0,0,Animt*Time.deltaTime);
        GUI_S[6].normal.textColor += new Color(0,0,0,Animt*Time.deltaTime);
        GUI_S[5].normal.textColor += new Color(0,0,0,Animt*Time.deltaTime);
        GUI_S[4].normal.textColor += new Color(0,0,0,Animt*Time.deltaTime);
        for (int i = 20;i<=30;i++){
            GUI_S[i].normal.textColor += new Color(0,0,0,Animt*Time.deltaTime);
        }


        if (GUI_S[30].normal.textColor.a >= 1) {

            for (int i = 2;i<=7;i++){
                GUI_C[i] = new Color(GUI_C[i].r, GUI_C[i].g, GUI_C[i].b, 1);
            }

            GUI_S[32].normal.textColor = new Color(GUI_S[32].normal.textColor.r, GUI_S[32].normal.textColor.g, GUI_S[32].normal.textColor.b, 1);
            GUI_S[19].normal.textColor = new Color(GUI_S[19].normal.textColor.r, GUI_S[19].normal.textColor.g, GUI_S[19].normal.textColor.b, 1);
            GUI_S[9].normal.textColor = new Color(GUI_S[9].normal.textColor.r, GUI_S[9].normal.textColor.g, GUI_S[9].normal.textColor.b, 1);
            GUI_S[6].normal.textColor = new Color(GUI_S[6].normal.textColor.r, GUI_S[6].normal.textColor.g, GUI_S[6].normal.textColor.b, 1);
            GUI_S[5].normal.textColor = new Color(GUI_S[5].normal.textColor.r, GUI_S[5].normal.textColor.g, GUI_S[5].normal.textColor.b, 1);
            GUI_S[4].normal.textColor = new Color(GUI_S[4].normal.textColor.r, GUI_S[4].normal.textColor.g, GUI_S[4].normal.textColor.b, 1);
            for (int i = 20;i<=30;i++){
                GUI_S[i].normal.textColor = new Color(GUI_S[i].normal.textColor.r, GUI_S[i].normal.textColor.g, GUI_S[i].normal.textColor.b, 1);
            }

            AnimRegisterDown = false;
            GUIRegisterOn = false;

        }

    }

    void AnimRegister() {

        if (etap == 0) {

            // Moves the tint from (192,1,1) toward grey (100,100,100). g grows by a factor of 1 +
            // 50*deltaTime per frame; at 60 fps that is about 1.83x, reaching 100 from 1 in
            // roughly 8 frames.
            r -= r * 10f * Time.deltaTime;
            g += g * 50f * Time.deltaTime;
            b += b * 50f * Time.deltaTime;

            if (r <= 100) {
                r = 100;
            }
            if (g >= 100) {
                g = 100;
            }
            if (b >= 100) {
                b = 100;
            }

            // Backdrop alpha falls 6 per second and is not clamped at 0.
            GUI_C[0] -= new Color(0,0,0,6*Time.deltaTime);

            // The button drops by the decaying distance, at most all of it in a frame; the form
            // only starts fading in once less than 1 px remains.
            przesun -= przesun * Mathf.Min(1f, (10f*PlayerPrefs.GetFloat("Screen.h")/480) * Time.deltaTime);


            GUI_C[1] = new Color32((byte)r,(byte)g,(byte)b,255);

            // The button moves down from its resting y by the part of the slide already covered.
            GUI_R[1] = new Rect(GUI_RS[1].x, GUI_RS[1].y + (160f*PlayerPrefs.GetFloat("Screen.h")/480-przesun), GUI_RS[1].width, GUI_RS[1].height);

            // The form fades in only near the end of the slide; this keeps running every frame
            // until guiRegisterOn clears AnimRegisterDown.
            if (przesun <= 1f) {

                guiRegisterOn();

            }

        }

    }

    /// <summary>
    /// Draws the screen using GUI calls, so it must run inside an OnGUI pass. Later draws cover
    /// earlier ones: backdrop, form, highlights, main button, closing label.
    /// </summary>
    public void SGUI() {

        GUI.backgroundColor = GUI_C[0];
        GUI.Box(GUI_R[0],string.Empty, GUI_S[0]);

        if (GUI_C[2].a > 0) {

            GUI.backgroundColor = GUI_C[2];
            GUI.Box(GUI_R[2],string.Empty, GUI_S[2]);

            GUI.backgroundColor = GUI_C[3];
            GUI.Box(GUI_R[3],string.Empty, GUI_S[3]);

            GUI.Box(GUI_R[4],LG_Script.TextString[27], GUI_S[4]);

            GUI.backgroundColor = GUI_C[4];
            // Input is capped at 10 characters. A Box is redrawn over the area, showing the grey
            // placeholder when the field is empty or the black name otherwise.
            PlayerName = GUI.TextArea(GUI_R[5], PlayerName, 10, GUI_S[5]);
            if (PlayerName == string.Empty) {

                GUI_S[5].normal.textColor = new Color32(161,161,161,255);
                GUI.Box(GUI_R[5],LG_Script.TextString[28], GUI_S[5]);

            }
            else {

                GUI_S[5].normal.textColor = new Color32(0,0,0,255);
                GUI.Box(GUI_R[5],string.Empty+PlayerName, GUI_S[5]);

            }

            GUI.Box(GUI_R[6],LG_Script.TextString[29], GUI_S[6]);

            GUI.backgroundColor = GUI_C[5];
            if (GUI.Button(GUI_R[7], string.Empty, GUI_S[7])) {
                powiekszPlec = 30f;
                plec = 1;
                rectPlec = GUI_R[7];
                AnimPlec = true;
            }

            GUI.backgroundColor = GUI_C[6];
            if (GUI.Button(GUI_R[8], string.Empty, GUI_S[8])) {
                powiekszPlec = 25f;
                plec = 2;
                rectPlec = GUI_R[8];
                AnimPlec = true;
            }

            GUI.Box(GUI_R[9],LG_Script.TextString[30], GUI_S[9]);

            GUI.backgroundColor = GUI_C[7];
            // The nine avatar buttons set IdAvatar to 1..9.
            if (GUI.Button(GUI_R[10], string.Empty, GUI_S[10])) {
                powiekszAvatar = 25f;
                IdAvatar = 1;
                rectAvatar = GUI_R[10];
                AnimAvatar = true;
            }

            GUI.backgroundColor = GUI_C[7];
            if (GUI.Button(GUI_R[11], string.Empty, GUI_S[11])) {
                powiekszAvatar = 25f;
                IdAvatar = 2;
                rectAvatar = GUI_R[11];
                AnimAvatar = true;
            }

            GUI.backgroundColor = GUI_C[7];
            if (GUI.Button(GUI_R[12], string.Empty, GUI_S[12])) {
                powiekszAvatar = 25f;
                IdAvatar = 3;
                rectAvatar = GUI_R[12];
                AnimAvatar = true;
            }

            GUI.backgroundColor = GUI_C[7];
            if (GUI.Button(GUI_R[13], string.Empty, GUI_S[13])) {
                powiekszAvatar = 25f;
                IdAvatar = 4;
                rectAvatar = GUI_R[13];
                AnimAvatar = true;
            }

            GUI.backgroundColor = GUI_C[7];
            if (GUI.Button(GUI_R[14], string.Empty, GUI_S[14])) {
                powiekszAvatar = 25f;
                IdAvatar = 5;
                rectAvatar = GUI_R[14];
                AnimAvatar = true;
            }

            GUI.backgroundColor = GUI_C[7];
            if (GUI.Button(GUI_R[15], string.Empty, GUI_S[15])) {
                powiekszAvatar = 25f;
                IdAvatar = 6;
                rectAvatar = GUI_R[15];
                AnimAvatar = true;
            }

            GUI.backgroundColor = GUI_C[7];
            if (GUI.Button(GUI_R[16], string.Empty, GUI_S[16])) {
                powiekszAvatar = 25f;
                IdAvatar = 7;
                rectAvatar = GUI_R[16];
                AnimAvatar = true;
            }

            GUI.backgroundColor = GUI_C[7];
            if (GUI.Button(GUI_R[17], string.Empty, GUI_S[17])) {
                powiekszAvatar = 25f;
                IdAvatar = 8;
                rectAvatar = GUI_R[17];
                AnimAvatar = true;
            }

            GUI.backgroundColor = GUI_C[7];
            if (GUI.Button(GUI_R[18], string.Empty, GUI_S[18])) {
                powiekszAvatar = 25f;
                IdAvatar = 9;
                rectAvatar = GUI_R[18];
                AnimAvatar = true;
            }

            GUI.Box(GUI_R[19],LG_Script.TextString[31], GUI_S[19]);
                                
            // Each color button is tinted with its own style's text color but drawn with
            // GUI_S[20]. The picked color is that text color at the moment of the click, and only
            // its RGB is saved.
            GUI.backgroundColor = GUI_S[20].normal.textColor;
            if (GUI.Button(GUI_R[20], string.Empty, GUI_S[20])) {
                powiekszColor = 25f;
                UColor = GUI_S[20].normal.textColor;
                rectColor = GUI_R[20];
                AnimColor = true;
            }

            GUI.backgroundColor = GUI_S[21].normal.textColor;
            if (GUI.Button(GUI_R[21], string.Empty, GUI_S[20])) {
                powiekszColor = 25f;
                UColor = GUI_S[21].normal.textColor;
                rectColor = GUI_R[21];
                AnimColor = true;
            }

            GUI.backgroundColor = GUI_S[22].normal.textColor;
            if (GUI.Button(GUI_R[22], string.Empty, GUI_S[20])) {
                powiekszColor = 25f;
                UColor = GUI_S[22].normal.textColor;
                rectColor = GUI_R[22];
                AnimColor = true;
            }

            GUI.backgroundColor = GUI_S[23].normal.textColor;
            if (GUI.Button(GUI_R[23], string.Empty, GUI_S[20])) {
                powiekszColor = 25f;
                UColor = GUI_S[23].normal.textColor;
                rectColor = GUI_R[23];
                AnimColor = true;
            }

            GUI.backgroundColor = GUI_S[24].normal.textColor;
            if (GUI.Button(GUI_R[24], string.Empty, GUI_S[20])) {
                powiekszColor = 25f;
                UColor = GUI_S[24].normal.textColor;
                rectColor = GUI_R[24];
                AnimColor = true;
            }

            GUI.backgroundColor = GUI_S[25].normal.textColor;
            if (GUI.Button(GUI_R[25], string.Empty, GUI_S[20])) {
                powiekszColor = 25f;
                UColor = GUI_S[25].normal.textColor;
                rectColor = GUI_R[25];
                AnimColor = true;
            }

            GUI.backgroundColor = GUI_S[26].normal.textColor;
            if (GUI.Button(GUI_R[26], string.Empty, GUI_S[20])) {
                powiekszColor = 25f;
                UColor = GUI_S[26].normal.textColor;
                rectColor = GUI_R[26];
                AnimColor = true;
            }

            GUI.backgroundColor = GUI_S[27].normal.textColor;
            if (GUI.Button(GUI_R[27], string.Empty, GUI_S[20])) {
                powiekszColor = 25f;
                UColor = GUI_S[27].normal.textColor;
                rectColor = GUI_R[27];
                AnimColor = true;
            }

            GUI.backgroundColor = GUI_S[28].normal.textColor;
            if (GUI.Button(GUI_R[28], string.Empty, GUI_S[20])) {
                powiekszColor = 25f;
                UColor = GUI_S[28].normal.textColor;
                rectColor = GUI_R[28];
                AnimColor = true;
            }

            GUI.backgroundColor = GUI_S[29].normal.textColor;
            if (GUI.Button(GUI_R[29], string.Empty, GUI_S[20])) {
                powiekszColor = 25f;
                UColor = GUI_S[29].normal.textColor;
                rectColor = GUI_R[29];
                AnimColor = true;
            }

            GUI.backgroundColor = GUI_S[30].normal.textColor;
            if (GUI.Button(GUI_R[30], string.Empty, GUI_S[20])) {
                powiekszColor = 25f;
                UColor = GUI_S[30].normal.textColor;
                rectColor = GUI_R[30];
                AnimColor = true;
            }

                GUI.Box(GUI_R[31], LG_Script.TextString[26], GUI_S[32]);

        }

        // Highlights are drawn after the form so they appear on top of it.
        GUI.backgroundColor = GUI_C[4];
        if (AnimAvatar == true) {
            Avatar();
        }

        if (AnimPlec == true) {
            Plec();
        }

        if (AnimColor == true) {
            Colors();
        }
        GUI.backgroundColor = GUI_C[1];
        Matrix4x4 savedMatrix = GUI.matrix;
        
        Vector2 v = new Vector2(GUI_R[1].x+GUI_R[1].width/2, GUI_R[1].y+GUI_R[1].height/2);
        // Scales the button about its center; restoring the matrix afterwards keeps later controls
        // unscaled.
        GUIUtility.ScaleAroundPivot(new Vector2(pomniejszPrzycisk,pomniejszPrzycisk), v);
        if (GUI.Button(GUI_R[1], LG_Script.TextString[25],GUI_S[1])) {
            if (EnabledRegister == false) {
                GUIRegisterOn = true;
            }
            else {
                AnimRegisterDown = true;
            }
        }
        GUI.matrix = savedMatrix;

        // The closing label fades in at 4 per second once the red tint is at 0 and the scale
        // passes 20 reference units, well before the save at 1990.
        if (GUI_C[1].r <= 0 && pomniejszPrzycisk >= 20f*Pitagoras/979.6509f) {

            if (GUI_S[33].normal.textColor.a < 1) {
                GUI_S[33].normal.textColor += new Color(0,0,0,4*Time.deltaTime);
            }
            else {
                GUI_S[33].normal.textColor = new Color(1,1,1, 1);
            }

            GUI.Box(GUI_R[32], LG_Script.TextString[0], GUI_S[33]);
            
        }

    }

    /// <summary>
    /// Writes starting values for a new profile, overwriting any earlier ones. It runs after the
    /// profile fields are saved and before Have_Save is set.
    /// </summary>
    void DeleteSave() {

             //Zapisywanie ilości sub

        PlayerPrefs.SetInt("Suby_##",0);
        
             //Zapisywanie Monet

        PlayerPrefs.SetInt("Monety_##",100);


             //Zapisywanie ilości wyświetlonych filmów

        PlayerPrefs.SetInt("Filmy_##",0);

             //Dni z rzędu

        PlayerPrefs.SetInt("Dni_##",1);


             //Energia

        PlayerPrefs.SetInt("Max_Ener_##",50);

        PlayerPrefs.SetFloat("Now_Ener_##",0);


             //Misje

        PlayerPrefs.SetInt("Nie_Wczytuj_Do_Pierwszedo_Zapisu",1);

    }


}

/*
 * Posts form data to remote endpoints and handles each reply in a coroutine. Each of the four
 * request methods builds a WWWForm, starts a WWW request and hands it to a private coroutine that
 * waits for it to finish. Register stores the reply in Error, Login updates flags on the Analytics
 * reference depending on the reply text, and the last coroutine deactivates the GameObject.
 */
using UnityEngine;
using System.Collections;

public class AnalyticsBase : MonoBehaviour {

	public Analytics an;
	
	/// <summary>
	/// Cleared by DoLogin and DoRegister, but only Register fills it: either the raw reply text or
	/// an "Error: " message. After a login it stays empty.
	/// </summary>
	public string Error;

	
	// Update is called once per frame
	public void Update () {
	
	}

	public void DoLogin(string IdGame)
	{
		Debug.Log("Login to: " + IdGame);

		Error = string.Empty;
		
		WWWForm form = new WWWForm();
		form.AddField("IdGame", IdGame);

		WWW w = new WWW("http://analytics.example/SerwerPeople/Analytics/login.php", form);
		StartCoroutine(Login(w, IdGame));
	}

	public void DoRegister(string IdGame)
	{
		Error = string.Empty;

		WWWForm form = new WWWForm();
		form.AddField("IdGame", IdGame);

		WWW w = new WWW("http://analytics.example/SerwerPeople/Analytics/register.php", form);
		StartCoroutine(Register(w,IdGame));
	}
	
	IEnumerator Register(WWW w, string IdGame)
	{

		// Yielding a WWW suspends the coroutine until the request completes; w.error is null when
		// it succeeded.
		yield return w;
		
		if (w.error == null)
		{ 
			Debug.Log(w.text.ToString());

			Error = w.text.ToString();

		}
		else
		{
			Debug.Log("Error: " + w.error.ToString());

			Error = "Error: " + w.error.ToString();
		}
	}
	
	IEnumerator Login (WWW w, string IdGame)
	{
		
		yield return w;
		
		if (w.error == null)
		{
			// Only an exact match counts as a successful login. Any other reply text, like a
			// transport error, clears LogowanieNow instead.
			if (w.text == "login-SUCCESS")
			{
				an.Zalogowany = true;
				an.SetToBase();
			}
			else
			{
				an.LogowanieNow = false;
			}
		
		}
		else
		{
			Debug.Log("Error: " + w.error.ToString());
			an.LogowanieNow = false;
		}
	}

	public void SetLevel(string IdGame , string Kategoria, string wartosc)
	{
		WWWForm form = new WWWForm();
		form.AddField("IdGame", IdGame);
		form.AddField("kategoria", Kategoria);
		form.AddField("wartoscZmiennej", wartosc);

		Debug.Log("Set to >      " + IdGame + "     < for '" + Kategoria + "' [" + wartosc + "]");
		
		WWW w = new WWW("http://analytics.example/SerwerPeople/Analytics/SetToBase.php", form);
		StartCoroutine(SLevel(w));
	}

	IEnumerator SLevel (WWW w)
	{
		
		yield return w;
		
		if (w.error == null)
		{
			Debug.Log(w.text);
		}
		else
		{
			Debug.Log("Error: " + w.error.ToString());
		}
	}

	public void DoBralenix(string language, int version, string IdGame)
	{
		WWWForm form = new WWWForm();
		form.AddField("language", language);
		// Numbers are sent as strings; version 12 is posted as "12".
		form.AddField("version", string.Empty + version.ToString());
		form.AddField("texturelow", "" + 0);
		form.AddField("system", "andr");
		form.AddField("id", IdGame);
		
		WWW w = new WWW("http://stats.example/statyTT/log.php", form);
		StartCoroutine(Bralenix(w));
	}


	IEnumerator Bralenix (WWW w)
	{
		
		yield return w;
		
		if (w.error == null)
		{
			Debug.Log(w.text);
			Debug.Log("Bralenix");
		}
		else
		{
			Debug.Log("Error: " + w.error.ToString());
		}

		// Runs on success and failure alike. Deactivating the object also stops any other
		// coroutine still running on this behaviour.
		gameObject.SetActive(false);
	}
}

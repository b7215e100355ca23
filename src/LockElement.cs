using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Recomputes which career elements are locked: an element is locked until every element it
/// requires is bought. Runs when update is set (after a purchase, and once at the start, after
/// the save is loaded).
/// </summary>
public class LockElement : MonoBehaviour {

	public ElemetyMask MaskGUI;
	public bool update = true;

	/// <summary>
	/// Alpha of an element that can be bought, and of a locked one.
	/// </summary>
	public float alphaOtwarty = 0.6f;
	public float alphaZamkniety = 0.25f;

	void Update () {
		if(!update)
			return;

		for(int k = 0; k < 3; k++){
			List<ElementKariery> lista = MaskGUI.Kategoria(k);
			for(int i = 0; i < lista.Count; i++){
				ElementKariery e = lista[i];
				e.Lock = false;
				for(int w = 0; w < e.Wymaga.Count; w++)
					if(MaskGUI.Kategoria(e.Wymaga[w].Kategoria)[e.Wymaga[w].Id].IndexColor.a < 1)
						e.Lock = true;

				if(e.IndexColor.a < 1)
					e.IndexColor = new Color(e.IndexColor.r, e.IndexColor.g, e.IndexColor.b, e.Lock ? alphaZamkniety : alphaOtwarty);
			}
		}
		update = false;
	}
}

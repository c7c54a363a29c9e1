/*
 * Runs a start countdown when the object loads: the Race label shows 1, 2 and 3 a second apart,
 * then a final text for half a second, after which the label is cleared and the Start_line object
 * is destroyed, about 3.5 seconds in all.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;


public class StartRace : MonoBehaviour {
	public Text	Race;
	public GameObject Start_line;
	private int loop;
	void Start () {
		Race.text = "1";
		StartCoroutine ("Countdown");
	}
	
	// Update is called once per frame
	void Update () {

	
	}

	IEnumerator Countdown() {
		
	Race.text = "1";         
		yield return new WaitForSeconds(1);
		Race.text = "2";         
		yield return new WaitForSeconds(1);
		Race.text = "3";         
		yield return new WaitForSeconds(1);
		Race.text = "ﺐﻨﺷﺎﻳ ﻙﺮﺣ";   
		yield return new WaitForSeconds(.5f);
		Race.text = string.Empty;  
		Destroy (Start_line);
		
	}
}

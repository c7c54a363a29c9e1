/*
 * Drives one race for the player's car: trigger colliders count start-line crossings, checkpoint
 * order and hits, and the sixth start-line crossing runs ShowResult. Start must run first, because
 * it looks up by tag the UI texts, banner image, animation and lights that later methods use, and
 * the scene name decides which ones it looks up. ShowResult reads the scores back out of the drift
 * texts, writes the banner and adds winnings to the saved "money" preference. It then plays the
 * animation and pauses the game ten seconds later. finashRihhtnow is public and toggles the two
 * flasher lights.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class RaceCount : Photon.MonoBehaviour {
	private string loop;
	public GameObject Restart_button;
	public GameObject Home_button;
	private Transform pos;
	public Animation aim;
	public Image FainshRaceIMG;
	public Light flasher1;
	public Light flasher2;
	private int crossings;
	private int Light_state;
	public RCCCarControllerV2 carcontrol;
	private string[] collision_messages = new string[] {
		"ﺐﻴﻌﻟﺍ ﻙﺍﺍﺍﺪﻋ",
		"ﺐﻨﻨﻨﺷ",
		" ﺮﻄﺑ ﺮﻄﺷ",
		"ﻚﺘﻳﺪﻓ ﺪﻛﺭﺍ",
		"ﻭﻭﻭﻮﻔﻛ",
		"ﻝﺍﺍﺍﺎﺟﺭ",
		"ﻚﻴﻴﻴﻴﻴﻠﻋ ﺢﺻ",
		"ﺮﻴﻴﻴﺧ ﻰﻄﻋ",
		"ﺢﻴﺤﺻ ﻪﻳﺍ ﻪﻳﺍ ﻪﻳﺍ",
		"ﻡﺍﺍﺍﻼﺳ"
	};
	private string[] d1, d2, d3, d4;
	private Text  Loop_text;
	private Text  FainshRace;
	private Text Drift_text1;
	private Text race;
	private Text Drift_text2;
	private Text Drift_text3;
	private Text Drift_text4;
	private Text	Name;
	private Text Name1;
	private int drift1_int;
	private int drift2_int;
	private int drift3_int;
	private int drift4_int;
	// Use this for initialization
	void Start () {
		// In the Offlien_Mood scene all four drift score texts and both flasher lights are looked
		// up; any other scene gets the two name texts and only the first and fourth drift texts.
		// Each tag must be present in the scene, or calling GetComponent on the null result of the
		// lookup throws.
		if (Application.loadedLevelName.Equals ("Offlien_Mood")) {
			Drift_text1 = GameObject.FindWithTag ("TextDrift").GetComponent<Text> ();
			Drift_text2 = GameObject.FindWithTag ("TextDrift1").GetComponent<Text> ();
			Drift_text3 = GameObject.FindWithTag ("TextDrift2").GetComponent<Text> ();
			Drift_text4 = GameObject.FindWithTag ("TextDrift3").GetComponent<Text> ();

		} else {
			Name = GameObject.FindWithTag ("Name").GetComponent<Text> ();
			Name1 = GameObject.FindWithTag ("Name3").GetComponent<Text> ();
			Drift_text1 = GameObject.FindWithTag ("TextDrift").GetComponent<Text> ();
			Drift_text4 = GameObject.FindWithTag ("TextDrift3").GetComponent<Text> ();
			
		}
		FainshRaceIMG = GameObject.FindWithTag ("FainshRaceIMG").GetComponent<Image> ();
		// The animation and the FainshRace text are both taken from the object that the
		// "FainshRace" tag lookup returns.
		aim = GameObject.FindWithTag ("FainshRace").GetComponent<Animation> (); 
		race = GameObject.FindWithTag ("Race").GetComponent<Text> ();
		Loop_text = GameObject.FindGameObjectWithTag ("Loop").GetComponent<Text> ();
		FainshRace = GameObject.FindGameObjectWithTag ("FainshRace").GetComponent<Text> ();
		if (Application.loadedLevelName.Equals("Offlien_Mood")){
		flasher1 = GameObject.FindGameObjectWithTag ("flash1").GetComponent<Light> ();
		flasher2 = GameObject.FindGameObjectWithTag ("flash2").GetComponent<Light> ();
		}
		FainshRace.enabled = false;    
		FainshRaceIMG.enabled = false;
		// The banner's starting colour is kept in banner_color; the result branches in ShowResult
		// replace it with red before assigning it back to the image.
		banner_color = FainshRaceIMG.color;
		flasher1.enabled = false;
		flasher2.enabled = false;    
	}
	
	// Update is called once per frame
	void Update () {
		// This adds the score on Drift_text1, its first token as ShowResult reads it, to the saved
		// money on every frame.
		PlayerPrefs.SetInt ("money", PlayerPrefs.GetInt ("money") + int.Parse(Drift_text1.text.Split (new string[]{ "X", " ", "." }, System.StringSplitOptions.None) [0]));
	}
	/// <summary>
	/// Waits 30 seconds of scaled time, sets fixed scores for the first and fourth slots, then
	/// starts ShowResult, which parses the drift texts into these fields again at its start before
	/// comparing.
	/// </summary>
	IEnumerator ForceResult(){
		yield return new WaitForSeconds (30);
		drift1_int = 900;
		drift4_int = 9000;
		StartCoroutine (ShowResult());
	}
	/// <summary>
	/// Hides the message text one second after a hit. Each hit starts its own coroutine, so with
	/// two hits under a second apart the first timer hides the newer message early; once
	/// Time.timeScale is 0 the wait never ends.
	/// </summary>
	IEnumerator HideMessage(){
		yield return new WaitForSeconds (1);
		FainshRace.enabled = false;
	}
	/// <summary>
	/// Each score is the first token of its text split on "X", space and "."; for example "1200X3"
	/// gives 1200 and "75.5" gives 75. Text that starts with a separator or a non-digit makes
	/// int.Parse throw. Only the slots parsed here are refreshed, and the others keep earlier
	/// values, zero by default.
	/// </summary>
	IEnumerator ShowResult(){
		if (Application.loadedLevelName.Equals ("Offlien_Mood")) {
			print ("in offline");
			d1 = Drift_text1.text.Split (new string[]{ "X", " ", "." }, System.StringSplitOptions.None);
			d2 = Drift_text2.text.Split (new string[]{ "X", " ", "." }, System.StringSplitOptions.None);
			d3 = Drift_text3.text.Split (new string[]{ "X", " ", "." }, System.StringSplitOptions.None);
			d4 = Drift_text4.text.Split (new string[]{ "X", " ", "." }, System.StringSplitOptions.None);
			
			drift1_int = int.Parse (d1 [0]);
			drift2_int = int.Parse (d2 [0]);
			drift3_int = int.Parse (d3 [0]);
			drift4_int = int.Parse (d4 [0]);
			
		} else {
			
			d1 = Drift_text1.text.Split (new string[]{ "X", " ", "." }, System.StringSplitOptions.None);

			d4 = Drift_text4.text.Split (new string[]{ "X", " ", "." }, System.StringSplitOptions.None);
			
			drift1_int = int.Parse (d1 [0]);
	
			drift4_int = int.Parse (d4 [0]);
		}
		
		Debug.Log (aim.clip.length + "the time aim");
		FainshRace.enabled = true;  
		FainshRaceIMG.enabled = true;  
		race.text = string.Empty;
		FainshRace.fontSize = 123;    
		FainshRace.color = Color.black;
		
		if (!Application.loadedLevel.Equals("Offlien_Mood")) {
			print("in online");
			// The player wins only with a score strictly above all three others; a tie with any of
			// them falls to the retry banner with the restart and home buttons.
			if (drift1_int > drift2_int && drift1_int > drift3_int && drift1_int > drift4_int) {
				
				FainshRace.text = "ﺐﻨﺷﺎﻳ ﺕﺰﻓ ﺪﻘﻟ\n" + Drift_text1.text;
				Home_button.SetActive (true);
				PlayerPrefs.SetInt ("money", PlayerPrefs.GetInt ("money") + drift1_int);

			} else {
				
				FainshRace.text = "ﺔﻴﻧﺎﺛ ﺓﺮﻣ ﺪﻴﻋ ﺎﻓﺍ\n" + Drift_text1.text;
				Restart_button.SetActive (true);
				Home_button.SetActive (true);
				banner_color.a =180;
				banner_color = Color.red;   
				banner_color.a =180;
				FainshRaceIMG.color = banner_color;
				
			}
		} else {
			PlayerPrefs.SetInt("HOME_BUTTON" , 2);
			// Compares only the first and fourth scores: the name text that matches the higher
			// score is shown next to the player's score, and the player's score is added to money
			// either way. With equal scores neither branch runs and the banner text is left
			// unchanged.
			if(drift1_int>drift4_int){
				
				FainshRace.text = "ﺐﻨﺷﺎﻳ ﺕﺰﻓ ﺪﻘﻟ\n" + Drift_text1.text+"  "+Name.text;
				FainshRace.fontSize = 60;
				PlayerPrefs.SetInt ("money", PlayerPrefs.GetInt ("money") + drift1_int);
				banner_color.a =180;
				banner_color = Color.red;   
				banner_color.a =180;
				FainshRaceIMG.color = banner_color;
				
			}else if(drift1_int<drift4_int){
				
				FainshRace.text = "ﺐﻨﺷﺎﻳ ﺕﺰﻓ ﺪﻘﻟ\n" + Drift_text1.text+"  "+Name1.text;
				FainshRace.fontSize = 60;
				PlayerPrefs.SetInt ("money", PlayerPrefs.GetInt ("money") + drift1_int);
				banner_color.a =180;
				banner_color = Color.red;   
				banner_color.a =180;
				FainshRaceIMG.color = banner_color;
			}
			
		}
		aim.Play ();
		// The banner and animation stay for 10 seconds of scaled time, then Time.timeScale is set
		// to 0, which freezes physics and any later WaitForSeconds.
		yield return new WaitForSeconds (10);
		Time.timeScale = 0;
		Debug.Log ("kos amk");
		FainshRace.enabled = false;
	}
	
	void OnTriggerEnter(Collider other) {
		if (other.gameObject.tag == "chack1") {
			loop = "loop1";
		}
		// A collision shows one random message for 1 second. Random.Range with int bounds excludes
		// the upper bound, so the bound is the number of messages.
		if (other.gameObject.tag == "COL" && other.gameObject.tag != "CAR") {
			Debug.Log ("is COL");    
			FainshRace.enabled = true;    
			FainshRace.fontSize = 90;    
			FainshRace.color = Color.red;
			FainshRace.text = collision_messages [Random.Range (0, collision_messages.Length)];
			StartCoroutine (HideMessage ());
		} else if (other.gameObject.tag == "chack2") {
			// The chack2 trigger changes loop only when chack1 set "loop1" first.
			if (loop == "loop1") {
				loop = "loop2";
				
			}
			Debug.Log ("loop2");
		} else if (other.gameObject.tag == "StartAndEnd") {
			// crossings counts every entry into the StartAndEnd trigger: the third sets the lap
			// label to "2/2" and the sixth starts ShowResult, while later entries change nothing
			// else.
			crossings++;
			if (crossings == 3) {
				Loop_text.text = "2/2";
				
			} else if (crossings == 6) {
				
				StartCoroutine (ShowResult ());
				
			}
		}
	}
	private Color banner_color ;
	/// <summary>
	/// Each call toggles both flasher lights. If flasher1 is not set yet, the lights are copied
	/// from the RaceCount on carcontrol's object and, if it has them, the method calls itself again.
	/// </summary>
	public void finashRihhtnow(){
		if (flasher1 == null) {
			flasher1 = carcontrol.gameObject.GetComponent<RaceCount>().flasher1;
			flasher2 = carcontrol.gameObject.GetComponent<RaceCount>().flasher2;
			// The recursive call runs at most once, because flasher1 is now non-null and the call
			// goes to the toggle branch.
			if (flasher1 != null) finashRihhtnow();
		} else {
			if (flasher_state == 0) {
				
				flasher1.enabled = true;        
				flasher2.enabled = true;        
				flasher_state = 1;
			} else if (flasher_state == 1) {
				flasher_state = 0;        
				flasher1.enabled = false;        
				flasher2.enabled = false;
			}
			}
	}
	/// <summary>
	/// 0 means both flashers are off and 1 means both are on; finashRihhtnow only ever sets these
	/// two values.
	/// </summary>
	int flasher_state = 0;
}

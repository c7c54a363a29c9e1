/*
 * Every frame ranks the player's drift score, held in the first of four score texts, against the
 * other three and shows the place in the Race label. Start finds the texts by tag. Update then
 * parses each score, picks first, second, third or last place from strict comparisons, and moves
 * the texts' anchored y positions to match.
 */
using UnityEngine;
using UnityEngine.UI;

public class cul_Aracvment : MonoBehaviour {
	public Text	Drift_text1;
	public Text	Drift_text2;
	public Text	Drift_text3;
	public Text	Drift_text4;

	public Text Race;
	private string[] d1, d2, d3, d4;
	private RectTransform pos1 ;
	private float drift_text2_y;
	private int drift1_int;
	private int drift2_int;
	private int drift3_int;
	private int drift4_int;

	// Use this for initialization
	void Start () {
		Race = GameObject.FindWithTag ("Race").GetComponent<Text> ();

		Drift_text1 = GameObject.FindWithTag ("TextDrift").GetComponent<Text> ();
		Drift_text2 = GameObject.FindWithTag ("TextDrift1").GetComponent<Text> ();
		Drift_text3 = GameObject.FindWithTag ("TextDrift2").GetComponent<Text> ();
		Drift_text4 = GameObject.FindWithTag ("TextDrift3").GetComponent<Text> ();
		drift_text2_y = Drift_text2.rectTransform.anchoredPosition.y;
	}
	
	// Update is called once per frame
	void Update () {
		
		// Each score is the first token of its text split on "X", space and "."; "840X2" reads as
		// 840, and a text that does not start with digits makes int.Parse throw.
		d1 = Drift_text1.text.Split (new string[]{"X"," ","."}, System.StringSplitOptions.None);
		d2 = Drift_text2.text.Split (new string[]{"X"," ","."}, System.StringSplitOptions.None);
		d3 = Drift_text3.text.Split (new string[]{"X"," ","."}, System.StringSplitOptions.None);
		d4 = Drift_text4.text.Split (new string[]{"X"," ","."}, System.StringSplitOptions.None);

		drift1_int = int.Parse (d1 [0]);
		drift2_int = int.Parse (d2 [0]);
		drift3_int = int.Parse (d3 [0]);
		drift4_int = int.Parse (d4 [0]);
		
		// Place is found from strict comparisons only, so a tie between the player and any other
		// score matches none of the four cases, and the label and positions stay as the last frame
		// left them. For example, 500 against 300, 600 and 100 is above two scores and below one,
		// which is second place.
		if(drift1_int>drift2_int && drift1_int>drift3_int && drift1_int>drift4_int){
			Race.text = "ﻝﻭﻷﺍ ﺰﻛﺮﻤﻟﺍ";
			Debug.Log("the first ");
			Drift_text2.rectTransform.anchoredPosition = new Vector2(0, -158f);
			Drift_text1.rectTransform.anchoredPosition = new Vector2(0, 158f);
			Drift_text4.rectTransform.anchoredPosition = new Vector2(0, 0f);
			Drift_text3.rectTransform.anchoredPosition = new Vector2(0, 0f);
			
		}else if((drift1_int<drift2_int && drift1_int>drift3_int && drift1_int>drift4_int) ||
		 (drift1_int<drift3_int && drift1_int>drift2_int && drift1_int>drift4_int) ||
		 (drift1_int<drift4_int && drift1_int>drift2_int && drift1_int>drift3_int)){
			Race.text = "ﻲﻧﺎﺜﻟﺍ ﺰﻛﺮﻤﻟﺍ";
			Debug.Log("the secand ");
			Drift_text1.rectTransform.anchoredPosition = new Vector2(0, 104.0267f);
			Drift_text3.rectTransform.anchoredPosition = new Vector2(0, -104.0267f);
			Drift_text4.rectTransform.anchoredPosition = new Vector2(0, 0f);
			Drift_text2.rectTransform.anchoredPosition = new Vector2(0, 0f);
		}else if((drift1_int<drift2_int && drift1_int<drift3_int && drift1_int>drift4_int)||
		         (drift1_int<drift2_int && drift1_int<drift4_int && drift1_int>drift3_int)||
		         (drift1_int<drift3_int && drift1_int<drift2_int && drift1_int>drift4_int)||
		         (drift1_int<drift3_int && drift1_int<drift4_int && drift1_int>drift2_int)||
		         (drift1_int<drift4_int && drift1_int<drift1_int && drift1_int>drift3_int)||
		         (drift1_int<drift4_int && drift1_int<drift3_int && drift1_int>drift2_int)){
			Race.text = "ﺚﻟﺎﺜﻟﺍ ﺰﻛﺮﻤﻟﺍ";
			Debug.Log("the theard ");
			Drift_text1.rectTransform.anchoredPosition = new Vector2(0, 51.8f);
			Drift_text4.rectTransform.anchoredPosition = new Vector2(0, -51.8f);
			
			Drift_text2.rectTransform.anchoredPosition = new Vector2(0, 0f);
			Drift_text3.rectTransform.anchoredPosition = new Vector2(0, 0f);
		}else if(drift1_int<drift2_int && drift1_int<drift3_int && drift1_int<drift4_int){
			Race.text = "ﺮﻴﺧﻷﺍ ﺰﻛﺮﻤﻟﺍ";

			Drift_text1.rectTransform.anchoredPosition = new Vector2(0, -7.62f);
			Drift_text2.rectTransform.anchoredPosition = new Vector2(0, 0f);
			Drift_text3.rectTransform.anchoredPosition = new Vector2(0, 0f);
			Drift_text4.rectTransform.anchoredPosition = new Vector2(0, 0f);
			
		}
		
	}
}

/*
 * Runs the road selection menu: count_road picks one of eight roads, Next and Back step it between
 * 1 and 8 and swap the visible road image, and Check_When_Move refreshes the state, buy and price
 * labels for it. Ownership of roads 2 to 8 is saved in the preferences "R2" to "R8" as "inbag",
 * and coins are saved in "money". Payment spends coins to set that flag. Check_payment loads the
 * Offlien_Mood scene only when the selected road is road 1 or owned, and a rewarded ad adds coins.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class SelectRoad : MonoBehaviour {
	public GameObject img1;
	public GameObject img2;
	public GameObject img3;
	public GameObject img4;
	public GameObject img5;
	public GameObject img6;
	public GameObject img7;
	public GameObject img8;
	public GameObject img9;
	public GameObject img;
	/// <summary>
	/// Selected road. It starts at 0, and the call to Next in Start moves it to 1 before any button
	/// can be used.
	/// </summary>
	private int count_road ;
	public Text Button_state;
	public Text Text_Box;
	public Text Button_buy;
	public Text price;
	public Text your_money;
	// Use this for initialization
	void Start () {
		// Ads must be initialised here before show_unity_ads can find one ready.
		Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID");
		Text_Box.text = ". ﺔﻟﻮﺠﻫ ﻂﻘﻓ ﻞﻳﻮﻄﻟﺍ ﻖﻳﺮﻄﻟﺍ ﻭ ﺀﺍﺮﺤﺼﻟﺍ ﺔﻈﺣﻼﻣ";
		your_money.text = PlayerPrefs.GetInt("money").ToString();
		Next ();
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}


	public void heyzap_voide_show(){
		show_unity_ads ();
	}
		

	/// <summary>
	/// The 5000 coins are added right after Show is called, without waiting for the ad to finish;
	/// when no ad is ready, nothing happens.
	/// </summary>
	public void show_unity_ads(){
		if (Advertisement.IsReady()) {
			Advertisement.Show();
			PlayerPrefs.SetInt("money",PlayerPrefs.GetInt("money")+5000);
			your_money.text = PlayerPrefs.GetInt("money").ToString();
		}

	}
	/// <summary>
	/// Desart and tail skip the ownership check and store their own road name in Type_Road before
	/// loading the Offlien_Mood scene.
	/// </summary>
	public void Desart(){
		PlayerPrefs.SetString("Type_Road","desart");
		img.SetActive(true);
		Application.LoadLevel("Offlien_Mood");
	}
	public void tail(){
		PlayerPrefs.SetString("Type_Road","tails");
		img.SetActive(true); 
		Application.LoadLevel("Offlien_Mood");
	}
	/// <summary>
	/// Road 1 always shows as free. For roads 2 to 8 the matching R key decides the labels: an
	/// owned road shows the play and paid labels, and any other road shows the locked and buy
	/// labels with the price that Payment deducts, for example 15000 for road 3.
	/// </summary>
	public void Check_When_Move(){
		Debug.Log (count_road);
		if (count_road == 1) {
			Button_state.text = "ﻞﻴﻐﺸﺗ";
			Button_buy.text = "ﻲﻧﺎﺠﻣ";
		}
		if (count_road == 2) {
			if(PlayerPrefs.GetString("R2").Equals("inbag")){
				Button_state.text = "ﻞﻴﻐﺸﺗ";
				Button_buy.text = "ﻉﻮﻓﺪﻣ";
			}else{
				Button_buy.text = "ﺀﺍﺮﺷ";
				Button_state.text = "ﻖﻠﻐﻣ";
				price.text = "10000SR";		
			}
		
		} else if (count_road == 3) {
			if(PlayerPrefs.GetString("R3").Equals("inbag")){
				Button_state.text = "ﻞﻴﻐﺸﺗ";
				Button_buy.text = "ﻉﻮﻓﺪﻣ";
			}else{
				Button_buy.text = "ﺀﺍﺮﺷ";
				Button_state.text = "ﻖﻠﻐﻣ";
				price.text = "15000SR";		
			}

		}else if (count_road == 4) 
		{
			
			if(PlayerPrefs.GetString("R4").Equals("inbag")){
				Button_state.text = "ﻞﻴﻐﺸﺗ";
				Button_buy.text = "ﻉﻮﻓﺪﻣ";
			}else{
				Button_buy.text = "ﺀﺍﺮﺷ";
				Button_state.text = "ﻖﻠﻐﻣ";
			}
		price.text = "20000SR";
			
		}else if (count_road == 5) {
			
			if(PlayerPrefs.GetString("R5").Equals("inbag")){
				Button_state.text = "ﻞﻴﻐﺸﺗ";
				Button_buy.text = "ﻉﻮﻓﺪﻣ";
			}else{
				Button_buy.text = "ﺀﺍﺮﺷ";
				Button_state.text = "ﻖﻠﻐﻣ";
				price.text = "25000SR";		
			}		

		}else if (count_road == 6) {
			
			if(PlayerPrefs.GetString("R6").Equals("inbag")){
				Button_state.text = "ﻞﻴﻐﺸﺗ";
				Button_buy.text = "ﻉﻮﻓﺪﻣ";
			}else{
				Button_buy.text = "ﺀﺍﺮﺷ";
				Button_state.text = "ﻖﻠﻐﻣ";
				price.text = "35000SR";		
			}	
		}else if (count_road == 7) {
			
			if(PlayerPrefs.GetString("R7").Equals("inbag")){
				Button_state.text = "ﻞﻴﻐﺸﺗ";
				Button_buy.text = "ﻉﻮﻓﺪﻣ";
			}else{
				Button_buy.text = "ﺀﺍﺮﺷ";
				Button_state.text = "ﻖﻠﻐﻣ";
				price.text = "55000SR";		
			}	
		}else if (count_road == 8) {
			
			if(PlayerPrefs.GetString("R8").Equals("inbag")){
				Button_state.text = "ﻞﻴﻐﺸﺗ";
				Button_buy.text = "ﻉﻮﻓﺪﻣ";
			}else{
				Button_buy.text = "ﺀﺍﺮﺷ";
				Button_state.text = "ﻖﻠﻐﻣ";
				price.text = "75000SR";		
			}	
		}
		
	}
	/// <summary>
	/// The chosen road reaches the race scene only through the Type_Road preference, which is set
	/// just before the scene load. A road from 2 to 8 that is not owned only gets the message in
	/// Text_Box.
	/// </summary>
	public void Check_payment(){
		if(count_road == 1){
				PlayerPrefs.SetString("Type_Road","R1");
				img.SetActive(true); 
				Application.LoadLevel("Offlien_Mood");
		}
		if(count_road == 2 && PlayerPrefs.GetString("R2").Equals("inbag")){
			PlayerPrefs.SetString("Type_Road","R2");
			img.SetActive(true); 
			Application.LoadLevel("Offlien_Mood");
		}else if(count_road == 3 && PlayerPrefs.GetString("R3").Equals("inbag")){
			PlayerPrefs.SetString("Type_Road","R3");
			img.SetActive(true); 
			Application.LoadLevel("Offlien_Mood");
		}else if(count_road == 4 && PlayerPrefs.GetString("R4").Equals("inbag")){
			PlayerPrefs.SetString("Type_Road","R4");
			img.SetActive(true); 
			Application.LoadLevel("Offlien_Mood");
		}else if(count_road == 5 && PlayerPrefs.GetString("R5").Equals("inbag")){
			PlayerPrefs.SetString("Type_Road","R5");
			img.SetActive(true); 
			Application.LoadLevel("Offlien_Mood");
		}else if(count_road == 6 && PlayerPrefs.GetString("R6").Equals("inbag")){
			PlayerPrefs.SetString("Type_Road","R6");
			img.SetActive(true); 
			Application.LoadLevel("Offlien_Mood");
		}else if(count_road == 7 && PlayerPrefs.GetString("R7").Equals("inbag")){
			PlayerPrefs.SetString("Type_Road","R7");
			img.SetActive(true); 
			Application.LoadLevel("Offlien_Mood");
		}else if(count_road == 8 && PlayerPrefs.GetString("R8").Equals("inbag")){
			PlayerPrefs.SetString("Type_Road","R8");
			img.SetActive(true); 
			Application.LoadLevel("Offlien_Mood");
		}else{
			Text_Box.text = "you most to buy , you can play desart or toll or R1 ";
		}
		
	}
	/// <summary>
	/// Buying needs enough coins, with an exact amount allowed, and the road must not already be
	/// owned. For example, 12000 coins on road 2 leave 2000 and set R2 to "inbag"; a second
	/// purchase attempt then fails the ownership test and shows the message instead of charging
	/// again.
	/// </summary>
	public void Payment(){
		
		if(count_road == 2 && PlayerPrefs.GetInt("money")>=10000&& !PlayerPrefs.GetString("R2").Equals("inbag")){
			
			PlayerPrefs.SetInt("money",PlayerPrefs.GetInt("money")-10000);
			PlayerPrefs.SetString("R2",	"inbag");
			your_money.text = PlayerPrefs.GetInt("money").ToString();
			Check_When_Move ();
			
		}else if(count_road == 3 && PlayerPrefs.GetInt("money")>=15000 && !PlayerPrefs.GetString("R3").Equals("inbag")){
			
			PlayerPrefs.SetInt("money",PlayerPrefs.GetInt("money")-15000);
			PlayerPrefs.SetString("R3",	"inbag");
			Check_When_Move ();
			your_money.text = PlayerPrefs.GetInt("money").ToString();
			
		}else if(count_road == 4 && PlayerPrefs.GetInt("money")>=20000 && !PlayerPrefs.GetString("R4").Equals("inbag")){
			
			PlayerPrefs.SetInt("money",PlayerPrefs.GetInt("money")-20000);
			PlayerPrefs.SetString("R4",	"inbag");
			your_money.text = PlayerPrefs.GetInt("money").ToString();
			Check_When_Move ();
			
		}else if(count_road == 5 && PlayerPrefs.GetInt("money")>=25000 && !PlayerPrefs.GetString("R5").Equals("inbag")){
			
			PlayerPrefs.SetInt("money",PlayerPrefs.GetInt("money")-25000);
			PlayerPrefs.SetString("R5",	"inbag");
			your_money.text = PlayerPrefs.GetInt("money").ToString();
			Check_When_Move ();
			
		}else if(count_road == 6 && PlayerPrefs.GetInt("money")>=35000 && !PlayerPrefs.GetString("R6").Equals("inbag")){
			
			PlayerPrefs.SetInt("money",PlayerPrefs.GetInt("money")-35000);
			PlayerPrefs.SetString("R6",	"inbag");
			your_money.text = PlayerPrefs.GetInt("money").ToString();
			Check_When_Move ();
			
		}else if(count_road == 7 && PlayerPrefs.GetInt("money")>=55000 && !PlayerPrefs.GetString("R7").Equals("inbag")){
			
			PlayerPrefs.SetInt("money",PlayerPrefs.GetInt("money")-55000);
			PlayerPrefs.SetString("R7",	"inbag");
			your_money.text = PlayerPrefs.GetInt("money").ToString();
			Check_When_Move ();
			
		}else if(count_road == 8 && PlayerPrefs.GetInt("money")>=75000 && !PlayerPrefs.GetString("R8").Equals("inbag")){
			
			PlayerPrefs.SetInt("money",PlayerPrefs.GetInt("money")-75000);
			PlayerPrefs.SetString("R8",	"inbag");
			your_money.text = PlayerPrefs.GetInt("money").ToString();
			Check_When_Move ();
			
		}else{
			Text_Box.text = "you most to buy , you can play desart or toll or R1 ";
		}
	}
	/// <summary>
	/// Each step turns on the new road's image and turns off the one before it; at road 8 another
	/// press keeps 8 and just shows img8 again. Road 1 sets its labels directly instead of calling
	/// Check_When_Move.
	/// </summary>
	public void Next(){

		// Next stops at road 8.
		if (count_road < 8) {
			count_road ++;
				}
			
			if(count_road == 1){
			img1.SetActive(true);
			img2.SetActive(false);
			Button_state.text = "ﻞﻴﻐﺸﺗ";
			price.text = "0 SR";
			Button_buy.text = "ﻲﻧﺎﺠﻣ";
			
		}else if(count_road == 2){
			img2.SetActive(true);
			img1.SetActive(false);
			Check_When_Move();
			
		}else if(count_road == 3){
			img3.SetActive(true);
			img2.SetActive(false);
			Check_When_Move();
		}else if(count_road == 4){
			img4.SetActive(true);
			img3.SetActive(false);
			Check_When_Move();
		}else if(count_road == 5){
			img5.SetActive(true);
			img4.SetActive(false);
			Check_When_Move();	
		}else if(count_road == 6){
			img6.SetActive(true);
			img5.SetActive(false);
			Check_When_Move();
		}else if(count_road == 7){
			img7.SetActive(true);
			img6.SetActive(false);
			Check_When_Move();
		}else if(count_road == 8){
			img8.SetActive(true);
			img7.SetActive(false);
			Check_When_Move();
		}
	}
	/// <summary>
	/// Mirrors Next: the road stepped onto is shown and the one after it is hidden, so going from 3
	/// to 2 shows img2 and hides img3. At road 1 it stays at 1.
	/// </summary>
	public void Back(){
		// Back stops at road 1.
		if (count_road > 1 ) {
		count_road --;
		}
		
		if(count_road == 1){
			img1.SetActive(true);
			img2.SetActive(false);
			Button_state.text = "ﻞﻴﻐﺸﺗ";
			price.text = "0 SR";
			Button_buy.text = "ﻲﻧﺎﺠﻣ";
			
		}else if(count_road == 2){
			img2.SetActive(true);
			img3.SetActive(false);
			Check_When_Move();
			
		}else if(count_road == 3){
			img3.SetActive(true);
			img4.SetActive(false);
			Check_When_Move();
		}else if(count_road == 4){
			img4.SetActive(true);
			img5.SetActive(false);
			Check_When_Move();
		}else if(count_road == 5){
			img5.SetActive(true);
			img6.SetActive(false);
			Check_When_Move();	
		}else if(count_road == 6){
			img6.SetActive(true);
			img7.SetActive(false);
			Check_When_Move();
		}else if(count_road == 7){
			img7.SetActive(true);
			img8.SetActive(false);
			Check_When_Move();
		}else if(count_road == 8){
			img8.SetActive(true);
			img9.SetActive(false);
			Check_When_Move();
		}
	}
}

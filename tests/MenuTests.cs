/*
 * Drives the road-select menu through its buttons and checks what each press leaves in the saved
 * prefs, the labels, the pictures and the loaded level. The engine's state is static, so the
 * constructor wipes PlayerPrefs and reloads the road-select level before every test, and xUnit
 * makes a new instance for each one. Menu then builds the scene and steps one frame before any
 * button is pressed.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

// The stand-ins' state is static, as Unity's is, so the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class MenuTests {
	/// <summary>
	/// The exact Text_Box message after a refused buy or after playing a locked road; it is
	/// compared character for character.
	/// </summary>
	const string mustBuy = "you most to buy , you can play desart or toll or R1 ";

	public MenuTests () {
		PlayerPrefs.DeleteAll ();
		// Resetting the level lets PlayingALockedRoadLoadsNothing check that the name is still
		// this one afterwards.
		Application.LoadLevel ("road select");
	}

	static SelectRoad Menu () {
		SelectRoad menu = Scenes.RoadSelect ();
		// Start only runs inside Frames.Step, so without this frame the labels stay empty and
		// every picture stays hidden.
		Frames.Step (0.1f);
		return menu;
	}

	[Fact]
	public void MenuOpensOnTheFreeFirstRoad () {
		PlayerPrefs.SetInt ("money", 700);
		SelectRoad menu = Menu ();
		Assert.True (Advertisement.IsReady ());
		Assert.NotEmpty (menu.Text_Box.text);
		Assert.Equal ("700", menu.your_money.text);
		Assert.True (menu.img1.activeSelf);
		Assert.Equal ("0 SR", menu.price.text);
	}

	[Fact]
	public void BrowsingShowsEachRoadWithItsState () {
		// Road 2 is owned beforehand, so its Button_state matches road 1's, while road 3, not
		// owned, shows other text.
		PlayerPrefs.SetString ("R2", "inbag");
		SelectRoad menu = Menu ();
		string play = menu.Button_state.text, free = menu.Button_buy.text;
		menu.Next ();
		Assert.True (menu.img2.activeSelf);
		Assert.False (menu.img1.activeSelf);
		Assert.Equal (play, menu.Button_state.text);
		Assert.NotEqual (free, menu.Button_buy.text);
		menu.Next ();
		Assert.NotEqual (play, menu.Button_state.text);
		// Road 3's price as the menu writes it, with no space, unlike road 1's "0 SR".
		Assert.Equal ("15000SR", menu.price.text);
		menu.Back ();
		Assert.True (menu.img2.activeSelf);
		Assert.False (menu.img3.activeSelf);
	}

	[Fact]
	public void BrowsingStopsAtTheFirstAndLastRoad () {
		// Back on road 1 stays on road 1, and eight Next presses stop on road 8 rather than
		// reaching road 9; R8 is marked owned so that Check_payment records it.
		PlayerPrefs.SetString ("R8", "inbag");
		SelectRoad menu = Menu ();
		menu.Back ();
		menu.Check_payment ();
		Assert.Equal ("R1", PlayerPrefs.GetString ("Type_Road"));
		for (int i = 0; i < 8; i++)
			menu.Next ();
		Assert.True (menu.img8.activeSelf);
		menu.Check_payment ();
		Assert.Equal ("R8", PlayerPrefs.GetString ("Type_Road"));
	}

	[Fact]
	public void BuyingARoadChargesItsPrice () {
		PlayerPrefs.SetInt ("money", 12000);
		SelectRoad menu = Menu ();
		string play = menu.Button_state.text;
		menu.Next ();
		menu.Payment ();
		// 12000 less road 2's price leaves 2000; the R2 flag and the money label change in the
		// same call.
		Assert.Equal (2000, PlayerPrefs.GetInt ("money"));
		Assert.Equal ("inbag", PlayerPrefs.GetString ("R2"));
		Assert.Equal ("2000", menu.your_money.text);
		Assert.Equal (play, menu.Button_state.text);
	}

	/// <summary>
	/// A shortfall below road 2's price and an already-owned road both leave money unchanged and
	/// show mustBuy.
	/// </summary>
	[Theory]
	[InlineData (5000, "")]
	[InlineData (12000, "inbag")]
	public void BuyingWithTooLittleMoneyOrAnOwnedRoadChargesNothing (int money, string owned) {
		PlayerPrefs.SetInt ("money", money);
		PlayerPrefs.SetString ("R2", owned);
		SelectRoad menu = Menu ();
		menu.Next ();
		menu.Payment ();
		Assert.Equal (money, PlayerPrefs.GetInt ("money"));
		Assert.Equal (mustBuy, menu.Text_Box.text);
	}

	[Fact]
	public void PlayingTheFirstRoadLoadsTheRace () {
		SelectRoad menu = Menu ();
		menu.Check_payment ();
		Assert.Equal ("R1", PlayerPrefs.GetString ("Type_Road"));
		// img is the loading picture, shown once a race is about to load.
		Assert.True (menu.img.activeSelf);
		Assert.Equal ("Offlien_Mood", Application.loadedLevelName);
	}

	[Fact]
	public void PlayingALockedRoadLoadsNothing () {
		SelectRoad menu = Menu ();
		menu.Next ();
		menu.Check_payment ();
		Assert.Equal (mustBuy, menu.Text_Box.text);
		Assert.False (menu.img.activeSelf);
		Assert.Equal ("road select", Application.loadedLevelName);
	}

	[Fact]
	public void DesertAndTailsLoadTheRace () {
		SelectRoad menu = Menu ();
		// Desart and tail store a road name rather than an R number.
		menu.Desart ();
		Assert.Equal ("desart", PlayerPrefs.GetString ("Type_Road"));
		Assert.Equal ("Offlien_Mood", Application.loadedLevelName);
		menu.tail ();
		Assert.Equal ("tails", PlayerPrefs.GetString ("Type_Road"));
	}

	[Fact]
	public void EachAdPays5000 () {
		SelectRoad menu = Menu ();
		menu.show_unity_ads ();
		menu.heyzap_voide_show ();
		// Two ads at 5000 each, starting from no money.
		Assert.Equal (10000, PlayerPrefs.GetInt ("money"));
		Assert.Equal ("10000", menu.your_money.text);
	}
}

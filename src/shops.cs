/*
 * Drives a shop of five upgrade tracks whose levels live in PlayerPrefs. Each frame, Update reads
 * every level and lang_ch, writes a Russian or English price label and a five-cell bar, and locks
 * a button once its track is complete. The btn_byu handlers map the current level to the next
 * price and call byu1. byu1 either deducts bitcoins and raises the level, or shows the red warning
 * objects. The next Update redraws from the new values, while sound and error feedback go through
 * static flags that sounds.Update plays and clears.
 */
using UnityEngine;
using UnityEngine.UI;

public class shops : MonoBehaviour {

	/// <summary>
	/// One purchase button per track. Each is made non-interactable at the top level, and nothing
	/// shown here enables it again.
	/// </summary>
	public Button one1;
	public Button two2;
	public Button three3;
	public Button four4;
	public Button five5;

	/// <summary>
	/// Price labels. They are rewritten every frame, so a change of lang_ch shows at once.
	/// </summary>
	public Text one11;
	public Text two22;
	public Text three33;
	public Text four44;
	public Text five55;

	/// <summary>
	/// Progress bars with one filled cell per level bought and five when the track is complete.
	/// </summary>
	public Text o11;
	public Text t22;
	public Text t33;
	public Text f44;
	public Text f55;

	/// <summary>
	/// Warning objects shown when a purchase cannot be afforded; byu1 only ever activates them.
	/// </summary>
	public GameObject red1;
	public GameObject red2;
	public GameObject red3;

	void Start () {

	}
	
	/// <summary>
	/// Each track's level selects one block. A level outside the track's range matches none and
	/// leaves its label, bar and button as they were. levSymbolsForClick runs from 1 to 6, matching
	/// its first-run default of 1. The other tracks run from 0 to 5, and levCritChanseProxy also
	/// has 6.
	/// </summary>
	void Update () {

		//1
		if(PlayerPrefs.GetInt("levSymbolsForClick")== 1 ) {
			// lang_ch equal to 1 selects Russian text. Any other value, including an unset key
			// read as 0, gives English.
			if(PlayerPrefs.GetInt("lang_ch")== 1 ) {
				one11.text = "КУПИТЬ 1.00B";
			}
			else {
				one11.text = "BUY 1.00B";
			}
			o11.text = "□□□□□";
		}
		if(PlayerPrefs.GetInt("levSymbolsForClick")== 2 ) {
			if(PlayerPrefs.GetInt("lang_ch")== 1 ) {
				one11.text = "КУПИТЬ 4.00B";
			}
			else {
				one11.text = "BUY 4.00B";
			}
			o11.text = "■□□□□";
		}
		if(PlayerPrefs.GetInt("levSymbolsForClick")== 3 ) {
			if(PlayerPrefs.GetInt("lang_ch")== 1 ) {
				one11.text = "КУПИТЬ 10.00B";
			}
			else {
				one11.text = "BUY 10.00B";
			}
			o11.text = "■■□□□";
		}
		if(PlayerPrefs.GetInt("levSymbolsForClick")== 4 ) {
			if(PlayerPrefs.GetInt("lang_ch")== 1 ) {
				one11.text = "КУПИТЬ 30.00B";
			}
			else {
				one11.text = "BUY 30.00B";
			}
			o11.text = "■■■□□";
		}
		if(PlayerPrefs.GetInt("levSymbolsForClick")== 5 ) {
			if(PlayerPrefs.GetInt("lang_ch")== 1 ) {
				one11.text = "КУПИТЬ 60.00B";
			}
			else {
				one11.text = "BUY 60.00B";
			}
			o11.text = "■■■■□";
		}
		if(PlayerPrefs.GetInt("levSymbolsForClick")== 6 ) {
			if(PlayerPrefs.GetInt("lang_ch")== 1 ) {
				one11.text = "КУПЛЕНО/>";
			}
			else {
				one11.text = "BOUGHT";
			}
			o11.text = "■■■■■";
			// This is reapplied every frame while the level stays at 6.
			one1.interactable = false;
		}

		//2
		if(PlayerPrefs.GetInt("levCritChanseProxy")== 0 ) {
			if(PlayerPrefs.GetInt("lang_ch")== 1 ) {
				two22.text = "КУПИТЬ 0.50B";
			}
			else {
				two22.text = "BUY 0.50B";
			}
			t22.text = "□□□□□";
		}
		if(PlayerPrefs.GetInt("levCritChanseProxy")== 1 ) {
			if(PlayerPrefs.GetInt("lang_ch")== 1 ) {
				two22.text = "КУПИТЬ 2.00B";
			}
			else {
				two22.text = "BUY 2.00B";
			}
			t22.text = "■□□□□";
		}
		if(PlayerPrefs.GetInt("levCritChanseProxy")== 2 ) {
			if(PlayerPrefs.GetInt("lang_ch")== 1 ) {
				two22.text = "КУПИТЬ 5.00B";
			}
			else {
				two22.text = "BUY 5.00B";
			}
			t22.text = "■■□□□";
		}
		if(PlayerPrefs.GetInt("levCritChanseProxy")== 3 ) {
			if(PlayerPrefs.GetInt("lang_ch")== 1 ) {
				two22.text = "КУПИТЬ 15.00B";
			}
			else {
				two22.text = "BUY 15.00B";
			}
			t22.text = "■■■□□";
		}
		if(PlayerPrefs.GetInt("levCritChanseProxy")== 4 ) {
			if(PlayerPrefs.GetInt("lang_ch")== 1 ) {
				two22.text = "КУПИТЬ 30.00B";
			}
			else {
				two22.text = "BUY 30.00B";
			}
			t22.text = "■■■■□";
		}
		if(PlayerPrefs.GetInt("levCritChanseProxy")== 5 ) {
			if(PlayerPrefs.GetInt("lang_ch")== 1 ) {
				two22.text = "КУПЛЕНО/>";
			}
			else {
				two22.text = "BOUGHT";
			}
			t22.text = "■■■■■";
			two2.interactable = false;
		}
		// Level 6 is reached through test() or the byuing purchase; it shows a separate label and
		// also locks the button.
		if(PlayerPrefs.GetInt("levCritChanseProxy")== 6 ) {
			if(PlayerPrefs.GetInt("lang_ch")== 1 ) {
				two22.text = "ЗАДОНАЧЕНО/>";
			}
			else {
				two22.text = "DONATE";
			}
			t22.text = "■■■■■";
			two2.interactable = false;
		}

		//3
		if(PlayerPrefs.GetInt("levChanseGreatOp")== 0 ) {
			if(PlayerPrefs.GetInt("lang_ch")== 1 ) {
				three33.text = "КУПИТЬ 0.50B";
			}
			else {
				three33.text = "BUY 0.50B";
			}
			t33.text = "□□□□□";
		}
		if(PlayerPrefs.GetInt("levChanseGreatOp")== 1 ) {
			if(PlayerPrefs.GetInt("lang_ch")== 1 ) {
				three33.text = "КУПИТЬ 2.00B";
			}
			else {
				three33.text = "BUY 2.00B";
			}
			t33.text = "■□□□□";
		}
		if(PlayerPrefs.GetInt("levChanseGreatOp")== 2 ) {
			if(PlayerPrefs.GetInt("lang_ch")== 1 ) {
				three33.text = "КУПИТЬ 5.00B";
			}
			else {
				three33.text = "BUY 5.00B";
			}
			t33.text = "■■□□□";
		}
		if(PlayerPrefs.GetInt("levChanseGreatOp")== 3 ) {
			if(PlayerPrefs.GetInt("lang_ch")== 1 ) {
				three33.text = "КУПИТЬ 15.00B";
			}
			else {
				three33.text = "BUY 15.00B";
			}
			t33.text = "■■■□□";
		}
		if(PlayerPrefs.GetInt("levChanseGreatOp")== 4 ) {
			if(PlayerPrefs.GetInt("lang_ch")== 1 ) {
				three33.text = "КУПИТЬ 30.00B";
			}
			else {
				three33.text = "BUY 30.00B";
			}
			t33.text = "■■■■□";
		}
		if(PlayerPrefs.GetInt("levChanseGreatOp")== 5 ) {
			if(PlayerPrefs.GetInt("lang_ch")== 1 ) {
				three33.text = "КУПЛЕНО/>";
			}
			else {
				three33.text = "BOUGHT";
			}
			t33.text = "■■■■■";
			three3.interactable = false;
		}

		//4
		if(PlayerPrefs.GetInt("levChanseGreatInst")== 0 ) {
			if(PlayerPrefs.GetInt("lang_ch")== 1 ) {
				four44.text = "КУПИТЬ 0.50B";
			}
			else {
				four44.text = "BUY 0.50B";
			}
			f44.text = "□□□□□";
		}
		if(PlayerPrefs.GetInt("levChanseGreatInst")== 1 ) {
			if(PlayerPrefs.GetInt("lang_ch")== 1 ) {
				four44.text = "КУПИТЬ 2.00B";
			}
			else {
				four44.text = "BUY 2.00B";
			}
			f44.text = "■□□□□";
		}
		if(PlayerPrefs.GetInt("levChanseGreatInst")== 2 ) {
			if(PlayerPrefs.GetInt("lang_ch")== 1 ) {
				four44.text = "КУПИТЬ 5.00B";
			}
			else {
				four44.text = "BUY 5.00B";
			}
			f44.text = "■■□□□";
		}
		if(PlayerPrefs.GetInt("levChanseGreatInst")== 3 ) {
			if(PlayerPrefs.GetInt("lang_ch")== 1 ) {
				four44.text = "КУПИТЬ 15.00B";
			}
			else {
				four44.text = "BUY 15.00B";
			}
			f44.text = "■■■□□";
		}
		if(PlayerPrefs.GetInt("levChanseGreatInst")== 4 ) {
			if(PlayerPrefs.GetInt("lang_ch")== 1 ) {
				four44.text = "КУПИТЬ 30.00B";
			}
			else {
				four44.text = "BUY 30.00B";
			}
			f44.text = "■■■■□";
		}
		if(PlayerPrefs.GetInt("levChanseGreatInst")== 5 ) {
			if(PlayerPrefs.GetInt("lang_ch")== 1 ) {
				four44.text = "КУПЛЕНО/>";
			}
			else {
				four44.text = "BOUGHT";
			}
			f44.text = "■■■■■";
			four4.interactable = false;
		}

		//5
		if(PlayerPrefs.GetInt("levChanseErrors")== 0 ) {
			if(PlayerPrefs.GetInt("lang_ch")== 1 ) {
				five55.text = "КУПИТЬ 0.50B";
			}
			else {
				five55.text = "BUY 0.50B";
			}
			f55.text = "□□□□□";
		}
		if(PlayerPrefs.GetInt("levChanseErrors")== 1 ) {
			if(PlayerPrefs.GetInt("lang_ch")== 1 ) {
				five55.text = "КУПИТЬ 2.00B";
			}
			else {
				five55.text = "BUY 2.00B";
			}
			f55.text = "■□□□□";
		}
		if(PlayerPrefs.GetInt("levChanseErrors")== 2 ) {
			if(PlayerPrefs.GetInt("lang_ch")== 1 ) {
				five55.text = "КУПИТЬ 5.00B";
			}
			else {
				five55.text = "BUY 5.00B";
			}
			f55.text = "■■□□□";
		}
		if(PlayerPrefs.GetInt("levChanseErrors")== 3 ) {
			if(PlayerPrefs.GetInt("lang_ch")== 1 ) {
				five55.text = "КУПИТЬ 15.00B";
			}
			else {
				five55.text = "BUY 15.00B";
			}
			f55.text = "■■■□□";
		}
		if(PlayerPrefs.GetInt("levChanseErrors")== 4 ) {
			if(PlayerPrefs.GetInt("lang_ch")== 1 ) {
				five55.text = "КУПИТЬ 30.00B";
			}
			else {
				five55.text = "BUY 30.00B";
			}
			f55.text = "■■■■□";
		}
		if(PlayerPrefs.GetInt("levChanseErrors")== 5 ) {
			if(PlayerPrefs.GetInt("lang_ch")== 1 ) {
				five55.text = "КУПЛЕНО/>";
			}
			else {
				five55.text = "BOUGHT";
			}
			f55.text = "■■■■■";
			five5.interactable = false;
		}
	}

	/// <summary>
	/// Charges btc against the saved balance and writes level under the key named by shoping. With
	/// bitcoins at 1.2 and a price of 1, the balance becomes 0.2 and the level is stored. With 0.8,
	/// nothing is written and the warning path runs instead. The test is &gt;=, so an exact balance
	/// is enough.
	/// </summary>
	public void byu1(float btc, string shoping, int level) {

		if(PlayerPrefs.GetFloat("bitcoins")>=btc){
			// This is a one-shot request: sounds.Update plays the purchase clip and resets it to
			// 0.
			sounds.purchase = 1;
			PlayerPrefs.SetInt (shoping, level);
			PlayerPrefs.SetFloat("bitcoins", PlayerPrefs.GetFloat("bitcoins", 0)-btc);
		}
		else {
			red1.active = true;
			red2.active = true;
			red3.active = true;
			// sounds.Update picks this flag up, plays the error clip and clears it.
			Byulanguages.errors = 1;
		}
	}

	//1
	public void btn_byu1() {
		// Track 1 costs 1, 4, 10, 30 and 60 bitcoins for levels 2 to 6, matching the labels in
		// Update. At level 6, or any value outside 1 to 5, no branch matches and the click does
		// nothing.
		if(PlayerPrefs.GetInt("levSymbolsForClick")==1){
			byu1(1, "levSymbolsForClick", 2);
		}
		else {
			if(PlayerPrefs.GetInt("levSymbolsForClick")==2){
				byu1(4, "levSymbolsForClick", 3);
			}
			else {
				if(PlayerPrefs.GetInt("levSymbolsForClick")==3){
					byu1(10, "levSymbolsForClick", 4);
				}
				else {
					if(PlayerPrefs.GetInt("levSymbolsForClick")==4){
						byu1(30, "levSymbolsForClick", 5);
					}
					else {
						if(PlayerPrefs.GetInt("levSymbolsForClick")==5){
							byu1(60, "levSymbolsForClick", 6);
						}
					}
				}
			}
		}
	}
	//2
	public void btn_byu2() {
		// Costs 0.5, 2, 5, 15 and 30 for levels 1 to 5. Level 5, and the 6 set by test(), fall
		// past every branch, so no further purchase happens.
		if(PlayerPrefs.GetInt("levCritChanseProxy")!=6){
			if(PlayerPrefs.GetInt("levCritChanseProxy")==0){
				byu1(0.5f, "levCritChanseProxy", 1);
			}
			else {
				if(PlayerPrefs.GetInt("levCritChanseProxy")==1){
					byu1(2f, "levCritChanseProxy", 2);
				}
				else {
					if(PlayerPrefs.GetInt("levCritChanseProxy")==2){
						byu1(5, "levCritChanseProxy", 3);
					}
					else {
						if(PlayerPrefs.GetInt("levCritChanseProxy")==3){
							byu1(15, "levCritChanseProxy", 4);
						}
						else {
							if(PlayerPrefs.GetInt("levCritChanseProxy")==4){
								byu1(30, "levCritChanseProxy", 5);
							}
						}
					}
				}
			}
		}
	}
	//3
	public void btn_byu3() {
		// Uses the same 0.5, 2, 5, 15, 30 ladder as the other tracks that start at 0. At level 5
		// nothing happens.
		if(PlayerPrefs.GetInt("levChanseGreatOp")==0){
			byu1(0.5f, "levChanseGreatOp", 1);
		}
		else {
			if(PlayerPrefs.GetInt("levChanseGreatOp")==1){
				byu1(2, "levChanseGreatOp", 2);
			}
			else {
				if(PlayerPrefs.GetInt("levChanseGreatOp")==2){
					byu1(5, "levChanseGreatOp", 3);
				}
				else {
					if(PlayerPrefs.GetInt("levChanseGreatOp")==3){
						byu1(15, "levChanseGreatOp", 4);
					}
					else {
						if(PlayerPrefs.GetInt("levChanseGreatOp")==4){
							byu1(30, "levChanseGreatOp", 5);
						}
					}
				}
			}
		}
	}
	//4
	public void btn_byu4() {
		if(PlayerPrefs.GetInt("levChanseGreatInst")==0){
			byu1(0.5f, "levChanseGreatInst", 1);
		}
		else {
			if(PlayerPrefs.GetInt("levChanseGreatInst")==1){
				byu1(2, "levChanseGreatInst", 2);
			}
			else {
				if(PlayerPrefs.GetInt("levChanseGreatInst")==2){
					byu1(5, "levChanseGreatInst", 3);
				}
				else {
					if(PlayerPrefs.GetInt("levChanseGreatInst")==3){
						byu1(15, "levChanseGreatInst", 4);
					}
					else {
						if(PlayerPrefs.GetInt("levChanseGreatInst")==4){
							byu1(30, "levChanseGreatInst", 5);
						}
					}
				}
			}
		}
	}
	//5
	public void btn_byu5() {
		// The fifth button, label and bar (five5, five55, f55) all belong to levChanseErrors.
		if(PlayerPrefs.GetInt("levChanseErrors")==0){
			byu1(0.5f, "levChanseErrors", 1);
		}
		else {
			if(PlayerPrefs.GetInt("levChanseErrors")==1){
				byu1(2, "levChanseErrors", 2);
			}
			else {
				if(PlayerPrefs.GetInt("levChanseErrors")==2){
					byu1(5, "levChanseErrors", 3);
				}
				else {
					if(PlayerPrefs.GetInt("levChanseErrors")==3){
						byu1(15, "levChanseErrors", 4);
					}
					else {
						if(PlayerPrefs.GetInt("levChanseErrors")==4){
							byu1(30, "levChanseErrors", 5);
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Sets levCritChanseProxy straight to 6 with no balance check or charge. Update then shows the
	/// label for 6, and btn_byu2 ignores further clicks.
	/// </summary>
	public void test() {

		PlayerPrefs.SetInt ("levCritChanseProxy", 6);
	}
}

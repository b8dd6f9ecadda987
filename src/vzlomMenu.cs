/*
 * A level-select menu of 70 buttons in seven rows of ten, where each button's label shows that
 * level's lock or completion state and a click either opens the level or shows a locked warning.
 * Start attaches a handler to each button. Every frame, Update calls code, which rewrites the
 * labels from PlayerPrefs in two passes: first "Open" or the unlock key in parentheses, then
 * "Hacked" for levels whose saved score is -1. A click calls goLevel with an unlock key and a
 * row-column level number. If the key is unlocked, goLevel loads scene 2 and stores the number in
 * the static indexLevel; otherwise it turns on three warning objects.
 */
using UnityEngine;
using UnityEngine.UI;

public class vzlomMenu : MonoBehaviour {
	/// <summary>
	/// These three objects are switched on together by goLevel when a locked level is clicked, and
	/// nothing in this class switches them off again.
	/// </summary>
	public GameObject red1, red2, red3;
	/// <summary>
	/// Buttons are in reading order: btc[k] is row k/10+1 and column k%10+1, so btc[23] is row 3,
	/// column 4 and is wired to btc34. Start uses indices 0 to 69 only.
	/// </summary>
	public Button[] btc = new Button[71];
	/// <summary>
	/// code() reads texts[1] to texts[70], so the array holds 71 slots.
	/// </summary>
	public Text[] texts = new Text[71];
	/// <summary>
	/// This is the last level chosen, written as row digits followed by column digits, so row 1
	/// column 10 is 110 and row 2 column 1 is 21. The values are not contiguous. Being static, it
	/// keeps its value when Application.LoadLevel replaces the scene.
	/// </summary>
	public static int indexLevel = 11;

	// Use this for initialization
	void Start () {
		// Each handler name is "btc" plus the row-column number of its button, so btc[0] gets
		// btc11 and btc[9] gets btc110.
		btc [0].onClick.AddListener (btc11);
		btc [1].onClick.AddListener (btc12);
		btc [2].onClick.AddListener (btc13);
		btc [3].onClick.AddListener (btc14);
		btc [4].onClick.AddListener (btc15);
		btc [5].onClick.AddListener (btc16);
		btc [6].onClick.AddListener (btc17);
		btc [7].onClick.AddListener (btc18);
		btc [8].onClick.AddListener (btc19);
		btc [9].onClick.AddListener (btc110);

		btc [10].onClick.AddListener (btc21);
		btc [11].onClick.AddListener (btc22);
		btc [12].onClick.AddListener (btc23);
		btc [13].onClick.AddListener (btc24);
		btc [14].onClick.AddListener (btc25);
		btc [15].onClick.AddListener (btc26);
		btc [16].onClick.AddListener (btc27);
		btc [17].onClick.AddListener (btc28);
		btc [18].onClick.AddListener (btc29);
		btc [19].onClick.AddListener (btc210);

		btc [20].onClick.AddListener (btc31);
		btc [21].onClick.AddListener (btc32);
		btc [22].onClick.AddListener (btc33);
		btc [23].onClick.AddListener (btc34);
		btc [24].onClick.AddListener (btc35);
		btc [25].onClick.AddListener (btc36);
		btc [26].onClick.AddListener (btc37);
		btc [27].onClick.AddListener (btc38);
		btc [28].onClick.AddListener (btc39);
		btc [29].onClick.AddListener (btc310);

		btc [30].onClick.AddListener (btc41);
		btc [31].onClick.AddListener (btc42);
		btc [32].onClick.AddListener (btc43);
		btc [33].onClick.AddListener (btc44);
		btc [34].onClick.AddListener (btc45);
		btc [35].onClick.AddListener (btc46);
		btc [36].onClick.AddListener (btc47);
		btc [37].onClick.AddListener (btc48);
		btc [38].onClick.AddListener (btc49);
		btc [39].onClick.AddListener (btc410);

		btc [40].onClick.AddListener (btc51);
		btc [41].onClick.AddListener (btc52);
		btc [42].onClick.AddListener (btc53);
		btc [43].onClick.AddListener (btc54);
		btc [44].onClick.AddListener (btc55);
		btc [45].onClick.AddListener (btc56);
		btc [46].onClick.AddListener (btc57);
		btc [47].onClick.AddListener (btc58);
		btc [48].onClick.AddListener (btc59);
		btc [49].onClick.AddListener (btc510);

		btc [50].onClick.AddListener (btc61);
		btc [51].onClick.AddListener (btc62);
		btc [52].onClick.AddListener (btc63);
		btc [53].onClick.AddListener (btc64);
		btc [54].onClick.AddListener (btc65);
		btc [55].onClick.AddListener (btc66);
		btc [56].onClick.AddListener (btc67);
		btc [57].onClick.AddListener (btc68);
		btc [58].onClick.AddListener (btc69);
		btc [59].onClick.AddListener (btc610);


		btc [60].onClick.AddListener (btc71);
		btc [61].onClick.AddListener (btc72);
		btc [62].onClick.AddListener (btc73);
		btc [63].onClick.AddListener (btc74);
		btc [64].onClick.AddListener (btc75);
		btc [65].onClick.AddListener (btc76);
		btc [66].onClick.AddListener (btc77);
		btc [67].onClick.AddListener (btc78);
		btc [68].onClick.AddListener (btc79);
		btc [69].onClick.AddListener (btc710);
	}

	// Update is called once per frame
	void Update () {
		// Labels are rebuilt every frame, so changes to PlayerPrefs show up without reopening the
		// menu, at the cost of many PlayerPrefs reads per frame.
		code ();
	}

	/// <summary>
	/// texts[k] is the label of the k-th level in reading order, which is the button btc[k-1]. The
	/// unlock-key pass runs before the finishText pass, so in the same frame a "Hacked" label
	/// overwrites the "Open" or locked text instead of being overwritten by it.
	/// </summary>
	private void code(){
		// Each unlock key appears on two consecutive labels, matching the handlers: texts[2] and
		// texts[3] use "c", as do btc12 and btc13.
		shablonForText(texts[2],"c");
		shablonForText(texts[3],"c");
		shablonForText(texts[4],"c++");
		shablonForText(texts[5],"c++");
		shablonForText(texts[6],"c#");
		shablonForText(texts[7],"c#");
		shablonForText(texts[8],"python");
		shablonForText(texts[9],"python");
		shablonForText(texts[10],"php");
		shablonForText(texts[11],"php");

		shablonForText(texts[12],"javascript");
		shablonForText(texts[13],"javascript");
		shablonForText(texts[14],"perl");
		shablonForText(texts[15],"perl");
		shablonForText(texts[16],"ruby");
		shablonForText(texts[17],"ruby");
		shablonForText(texts[18],"vbn");
		shablonForText(texts[19],"vbn");
		shablonForText(texts[20],"delphi");
		shablonForText(texts[21],"delphi");


		shablonForText(texts[22],"assembly");
		shablonForText(texts[23],"assembly");
		shablonForText(texts[24],"objectivec");
		shablonForText(texts[25],"objectivec");
		shablonForText(texts[26],"vb");
		shablonForText(texts[27],"vb");
		shablonForText(texts[28],"swift");
		shablonForText(texts[29],"swift");
		shablonForText(texts[30],"matlab");
		shablonForText(texts[31],"matlab");

		shablonForText(texts[32],"sql");
		shablonForText(texts[33],"sql");
		shablonForText(texts[34],"r");
		shablonForText(texts[35],"r");
		shablonForText(texts[36],"groovy");
		shablonForText(texts[37],"groovy");
		shablonForText(texts[38],"d");
		shablonForText(texts[39],"d");
		shablonForText(texts[40],"cobol");
		shablonForText(texts[41],"cobol");

		shablonForText(texts[42],"abap");
		shablonForText(texts[43],"abap");
		shablonForText(texts[44],"sas");
		shablonForText(texts[45],"sas");
		shablonForText(texts[46],"scratch");
		shablonForText(texts[47],"scratch");
		shablonForText(texts[48],"dart");
		shablonForText(texts[49],"dart");
		shablonForText(texts[50],"fortran");
		shablonForText(texts[51],"fortran");

		shablonForText(texts[52],"lips");
		shablonForText(texts[53],"lips");
		shablonForText(texts[54],"transsql");
		shablonForText(texts[55],"transsql");
		shablonForText(texts[56],"ada");
		shablonForText(texts[57],"ada");
		shablonForText(texts[58],"lua");
		shablonForText(texts[59],"lua");
		shablonForText(texts[60],"scala");
		shablonForText(texts[61],"scala");
		shablonForText(texts[62],"logo");
		shablonForText(texts[63],"logo");
		shablonForText(texts[64],"f#");
		shablonForText(texts[65],"f#");
		shablonForText(texts[66],"prolog");
		shablonForText(texts[67],"prolog");
		shablonForText(texts[68],"openabl");
		shablonForText(texts[69],"openabl");
		// Only texts[70] has a key ("rpg") used once, matching the single rpg handler btc710.
		shablonForText(texts[70],"rpg");


		// The save key is "saveScoreLevel" plus the level's row-column number, so texts[10] reads
		// saveScoreLevel110 and texts[11] reads saveScoreLevel21.
		finishText (texts[1], "saveScoreLevel11");
		finishText (texts[2], "saveScoreLevel12");
		finishText (texts[3], "saveScoreLevel13");
		finishText (texts[4], "saveScoreLevel14");
		finishText (texts[5], "saveScoreLevel15");
		finishText (texts[6], "saveScoreLevel16");
		finishText (texts[7], "saveScoreLevel17");
		finishText (texts[8], "saveScoreLevel18");
		finishText (texts[9], "saveScoreLevel19");
		finishText (texts[10], "saveScoreLevel110");
		finishText (texts[11], "saveScoreLevel21");
		finishText (texts[12], "saveScoreLevel22");
		finishText (texts[13], "saveScoreLevel23");
		finishText (texts[14], "saveScoreLevel24");
		finishText (texts[15], "saveScoreLevel25");
		finishText (texts[16], "saveScoreLevel26");
		finishText (texts[17], "saveScoreLevel27");
		finishText (texts[18], "saveScoreLevel28");
		finishText (texts[19], "saveScoreLevel29");
		finishText (texts[20], "saveScoreLevel210");
		finishText (texts[21], "saveScoreLevel31");
		finishText (texts[22], "saveScoreLevel32");
		finishText (texts[23], "saveScoreLevel33");
		finishText (texts[24], "saveScoreLevel34");
		finishText (texts[25], "saveScoreLevel35");
		finishText (texts[26], "saveScoreLevel36");
		finishText (texts[27], "saveScoreLevel37");
		finishText (texts[28], "saveScoreLevel38");
		finishText (texts[29], "saveScoreLevel39");
		finishText (texts[30], "saveScoreLevel310");
		finishText (texts[31], "saveScoreLevel41");
		finishText (texts[32], "saveScoreLevel42");
		finishText (texts[33], "saveScoreLevel43");
		finishText (texts[34], "saveScoreLevel44");
		finishText (texts[35], "saveScoreLevel45");
		finishText (texts[36], "saveScoreLevel46");
		finishText (texts[37], "saveScoreLevel47");
		finishText (texts[38], "saveScoreLevel48");
		finishText (texts[39], "saveScoreLevel49");
		finishText (texts[40], "saveScoreLevel410");
		finishText (texts[41], "saveScoreLevel51");
		finishText (texts[42], "saveScoreLevel52");
		finishText (texts[43], "saveScoreLevel53");
		finishText (texts[44], "saveScoreLevel54");
		finishText (texts[45], "saveScoreLevel55");
		finishText (texts[46], "saveScoreLevel56");
		finishText (texts[47], "saveScoreLevel57");
		finishText (texts[48], "saveScoreLevel58");
		finishText (texts[49], "saveScoreLevel59");
		finishText (texts[50], "saveScoreLevel510");
		finishText (texts[51], "saveScoreLevel61");
		finishText (texts[52], "saveScoreLevel62");
		finishText (texts[53], "saveScoreLevel63");
		finishText (texts[54], "saveScoreLevel64");
		finishText (texts[55], "saveScoreLevel65");
		finishText (texts[56], "saveScoreLevel66");
		finishText (texts[57], "saveScoreLevel67");
		finishText (texts[58], "saveScoreLevel68");
		finishText (texts[59], "saveScoreLevel69");
		finishText (texts[60], "saveScoreLevel610");
		finishText (texts[61], "saveScoreLevel71");
		finishText (texts[62], "saveScoreLevel72");
		finishText (texts[63], "saveScoreLevel73");
		finishText (texts[64], "saveScoreLevel74");
		finishText (texts[65], "saveScoreLevel75");
		finishText (texts[66], "saveScoreLevel76");
		finishText (texts[67], "saveScoreLevel77");
		finishText (texts[68], "saveScoreLevel78");
		finishText (texts[69], "saveScoreLevel79");
		finishText (texts[70], "saveScoreLevel710");
	}

	/// <summary>
	/// The label is written only when the stored float is exactly -1. Otherwise the text left by
	/// shablonForText stays. A missing key reads as PlayerPrefs' default 0, so a level with no
	/// saved score is never shown as hacked. When lang_ch is 1, the Russian text is used; any other
	/// value, including an unset key, gives English.
	/// </summary>
	private void finishText(Text txt, string level){
		if (PlayerPrefs.GetFloat (level)==-1) {
			if (PlayerPrefs.GetInt ("lang_ch") == 1) {
				txt.text = "Взломано";
			} else {
				txt.text = "Hacked";
			}
		}
	}

	/// <summary>
	/// An unlock key whose int is 1 lets the level open. Any other value, including a missing key
	/// read as 0, takes the locked branch.
	/// </summary>
	private void goLevel(string nameSave, int indexLevelx){
		if (PlayerPrefs.GetInt (nameSave)==1) {
			// The level scene is build index 2 for every level. The level number stored just after
			// this is what tells the levels apart.
			Application.LoadLevel(2);
			indexLevel = indexLevelx;
		} else {
			// On the locked branch there is no scene change: the three warnings are shown and
			// Byulanguages.errors is set to 1.
			red1.SetActive (true);
			red2.SetActive (true);
			red3.SetActive (true);
			Byulanguages.errors = 1;
		}
	}

	/// <summary>
	/// Sets one label from its unlock key. When the key's int is 1, it shows "Open" (Russian if
	/// lang_ch is 1). Any other value shows the key in parentheses, for example "(python)". The
	/// else-if condition is the exact complement of the if, so one of the branches writes the label
	/// on every call.
	/// </summary>
	private void shablonForText(Text txt,string nameSave){
		if (PlayerPrefs.GetInt (nameSave) == 1) {
			if (PlayerPrefs.GetInt ("lang_ch") == 1) {
				txt.text = "Открыто";
			} else {
				txt.text = "Open";
			}
		} else if (PlayerPrefs.GetInt (nameSave) != 1) {
			txt.text = "("+nameSave+")";
		}
	}

	/// <summary>
	/// Fills texts[0] to texts[9] from scene objects named Textvzlom1 to Textvzlom10. The index i
	/// starts at 0 and the name suffix y starts at 1, so texts[0] gets Textvzlom1. If no active
	/// object has that name, GameObject.Find returns null and the GetComponent call throws.
	/// </summary>
	private void funcForSearch(){
		int i = 0;
		int y = 1;
		while (i<10) {
			string get = "Textvzlom"+y;
			texts[i] = GameObject.Find(get).GetComponent<Text>();
			i++;
			y++;
		}

	}

	/// <summary>
	/// Each handler passes an unlock key and its own row-column number to goLevel. The key used for
	/// button btc[k-1] is the one code shows on texts[k], for example btc19 and texts[9] both use
	/// "python".
	/// </summary>
	public void btc11(){
		goLevel ("java",11);
	}
	public void btc12(){
		goLevel ("c",12);
	}
	public void btc13(){
		goLevel ("c",13);
	}
	public void btc14(){
		goLevel ("c++",14);
	}
	public void btc15(){
		goLevel ("c++",15);
	}
	public void btc16(){
		goLevel ("c#",16);
	}
	public void btc17(){
		goLevel("c#",17);
	}
	public void btc18(){
		goLevel ("python",18);
	}
	public void btc19(){
		goLevel("python",19);
	}
	/// <summary>
	/// Column 10 of row 1 is numbered 110, not 20, so indexLevel values follow the handler names
	/// rather than a running count.
	/// </summary>
	public void btc110(){
		goLevel ("php",110);
	}
	/// <summary>
	/// Key pairs run across row ends: btc110 and btc21 share "php", and btc210 and btc31 share
	/// "delphi".
	/// </summary>
	public void btc21(){
		goLevel("php",21);
	}
	public void btc22(){
		goLevel ("javascript",22);
	}
	public void btc23(){
		goLevel("javascript",23);
	}
	public void btc24(){
		goLevel ("perl",24);
	}
	public void btc25(){
		goLevel("perl",25);
	}
	public void btc26(){
		goLevel ("ruby",26);
	}
	public void btc27(){
		goLevel("ruby",27);
	}
	public void btc28(){
		goLevel ("vbn",28);
	}
	public void btc29(){
		goLevel("vbn",29);
	}
	public void btc210(){
		goLevel ("delphi",210);
	}
	public void btc31(){
		goLevel("delphi",31);
	}
	public void btc32(){
		goLevel ("assembly",32);
	}
	public void btc33(){
		goLevel("assembly",33);
	}
	public void btc34(){
		goLevel ("objectivec",34);
	}
	public void btc35(){
		goLevel("objectivec",35);
	}
	public void btc36(){
		goLevel ("vb",36);
	}
	public void btc37(){
		goLevel("vb",37);
	}
	public void btc38(){
		goLevel ("swift",38);
	}
	public void btc39(){
		goLevel("swift",39);
	}
	public void btc310(){
		goLevel ("matlab",310);
	}
	/// <summary>
	/// Row 4 starts here with the second "matlab" level, paired with btc310 at the end of row 3.
	/// </summary>
	public void btc41(){
		goLevel("matlab",41);

	}
	public void btc42(){
		goLevel ("sql",42);
	}
	public void btc43(){
		goLevel("sql",43);
	}
	public void btc44(){
		goLevel ("r",44);
	}
	public void btc45(){
		goLevel("r",45);
	}
	public void btc46(){
		goLevel ("groovy",46);
	}
	public void btc47(){
		goLevel("groovy",47);
	}
	public void btc48(){
		goLevel ("d",48);
	}
	public void btc49(){
		goLevel("d",49);
	}
	public void btc410(){
		goLevel ("cobol",410);
	}
	public void btc51(){
		goLevel("cobol",51);
	}
	public void btc52(){
		goLevel ("abap",52);
	}
	public void btc53(){
		goLevel("abap",53);
	}
	public void btc54(){
		goLevel ("sas",54);
	}
	public void btc55(){
		goLevel("sas",55);
	}
	public void btc56(){
		goLevel ("scratch",56);
	}
	public void btc57(){
		goLevel("scratch",57);
	}
	public void btc58(){
		goLevel ("dart",58);
	}
	public void btc59(){
		goLevel("dart",59);
	}
	public void btc510(){
		goLevel ("fortran",510);
	}
	public void btc61(){
		goLevel("fortran",61);
	}
	public void btc62(){
		goLevel ("lips",62);
	}
	public void btc63(){
		goLevel("lips",63);
	}
	public void btc64(){
		goLevel ("transsql",64);
	}
	public void btc65(){
		goLevel("transsql",65);
	}
	public void btc66(){
		goLevel ("ada",66);
	}
	public void btc67(){
		goLevel("ada",67);
	}
	public void btc68(){
		goLevel ("lua",68);
	}
	public void btc69(){
		goLevel("lua",69);
	}
	public void btc610(){
		goLevel ("scala",610);
	}
	public void btc71(){
		goLevel("scala",71);
	}
	public void btc72(){
		goLevel ("logo",72);
	}
	public void btc73(){
		goLevel("logo",73);
	}
	public void btc74(){
		goLevel ("f#",74);
	}
	public void btc75(){
		goLevel("f#",75);
	}
	public void btc76(){
		goLevel ("prolog",76);
	}
	public void btc77(){
		goLevel("prolog",77);
	}
	public void btc78(){
		goLevel ("openabl",78);
	}
	public void btc79(){
		goLevel("openabl",79);
	}
	/// <summary>
	/// The last button, the only one using "rpg". Its level number 710 is row 7, column 10.
	/// </summary>
	public void btc710(){
		goLevel("rpg",710);
	}
}

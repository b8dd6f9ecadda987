/*
 * Configures the current level from a fixed table when the scene starts. Start passes every row to
 * shablon. Only the row whose index equals vzlomMenu.indexLevel loads its text resource into
 * textCode and sets scoreForWin and btcForLevel. If no row matches, those fields keep their
 * inspector values. Most resources are shared by two rows that differ only in score and reward.
 */
using UnityEngine;

public class vibLevelScr: MonoBehaviour {

	private TextAsset ta;
	public string textCode;
	public float scoreForWin;
	public float btcForLevel;

	void Start () {
		
		
		// Only this row passes its reward as is, 0.5. Every later row goes through
		// getProcentOfNumb, so the next row turns 0.5 into 0.75.
		shablon("java", 11,200, 0.5f);
		shablon("c", 12,300,getProcentOfNumb(0.5f));
		shablon("c", 13,400,getProcentOfNumb(0.75f));
		shablon("cpp", 14,500,getProcentOfNumb(1));
		shablon("cpp", 15,700,getProcentOfNumb(1.25f));
		shablon("c#", 16,900,getProcentOfNumb(1.5f));
		shablon("c#", 17,1100,getProcentOfNumb(1.75f));
		shablon("python", 18,1300,getProcentOfNumb(2));
		shablon("python", 19,1500,getProcentOfNumb(2.15f));
		// Index 110 follows 19 here, and 210, 310 and so on close each later run of nine, so
		// vzlomMenu.indexLevel must hold these exact values.
		shablon("php", 110,1750,getProcentOfNumb(2.35f));
		shablon("php", 21,2000,getProcentOfNumb(2.5f));
		shablon("javascript", 22,2100,getProcentOfNumb(2.75f));
		shablon("javascript", 23,2300,getProcentOfNumb(3));
		shablon("perl", 24,2500,getProcentOfNumb(3.15f));
		shablon("perl", 25,2700,getProcentOfNumb(3.3f));
		shablon("ruby", 26,2850,getProcentOfNumb(3.45f));
		shablon("ruby", 27,3000,getProcentOfNumb(3.65f));
		shablon("visualbasicnet", 28,3000,getProcentOfNumb(3.8f));
		shablon("visualbasicnet", 29,3000,getProcentOfNumb(4));
		shablon("pascal", 210,3000,getProcentOfNumb(4.15f));
		shablon("pascal", 31,3100,getProcentOfNumb(4.35f));
		shablon("assembly", 32,3130,getProcentOfNumb(4.5f));
		shablon("assembly", 33,3200,getProcentOfNumb(4.65f));
		shablon("objectivec", 34,3300,getProcentOfNumb(4.8f));
		shablon("objectivec", 35,3500,getProcentOfNumb(5));
		shablon("visualbasic", 36,3600,getProcentOfNumb(5.15f));
		shablon("visualbasic", 37,3700,getProcentOfNumb(5.33f));
		shablon("swift", 38,3760,getProcentOfNumb(5.49f));
		shablon("swift", 39,3830,getProcentOfNumb(5.65f));
		shablon("matlab", 310,3900,getProcentOfNumb(5.8f));
		shablon("matlab", 41,3910,getProcentOfNumb(5.95f));
		shablon("sql", 42,4000,getProcentOfNumb(6));
		shablon("sql", 43,4100,getProcentOfNumb(6.1f));
		shablon("r", 44,4120,getProcentOfNumb(6.3f));
		shablon("r", 45,4150,getProcentOfNumb(6.45f));
		shablon("groovy", 46,4250,getProcentOfNumb(6.6f));
		shablon("groovy", 47,4300,getProcentOfNumb(6.75f));
		shablon("d", 48,4400,getProcentOfNumb(6.88f));
		shablon("d", 49,4500,getProcentOfNumb(7));
		shablon("cobol", 410,4600,getProcentOfNumb(7.1f));
		shablon("cobol", 51,4620,getProcentOfNumb(7.25f));
		shablon("abap", 52,4690,getProcentOfNumb(7.4f));
		shablon("abap", 53,4700,getProcentOfNumb(7.5f));
		shablon("sas", 54,4800,getProcentOfNumb(7.65f));
		shablon("sas", 55,4890,getProcentOfNumb(7.75f));
		shablon("scratch", 56,5000,getProcentOfNumb(7.88f));
		shablon("scratch", 57,5120,getProcentOfNumb(8));
		shablon("dart", 58,5200,getProcentOfNumb(8.1f));
		shablon("dart", 59,5250,getProcentOfNumb(8.25f));
		shablon("fortran", 510,5300,getProcentOfNumb(8.4f));
		shablon("fortran", 61,5400,getProcentOfNumb(8.55f));
		shablon("lisp", 62,5500,getProcentOfNumb(8.69f));
		shablon("lisp", 63,5600,getProcentOfNumb(8.8f));
		shablon("transactsql", 64,5700,getProcentOfNumb(8.95f));
		shablon("transactsql", 65,5800,getProcentOfNumb(9));
		shablon("ada", 66,5900,getProcentOfNumb(9.2f));
		shablon("ada", 67,6000,getProcentOfNumb(9.4f));
		shablon("lua", 68,6000,getProcentOfNumb(9.65f));
		shablon("lua", 69,6200,getProcentOfNumb(9.8f));
		shablon("scala", 610,6240,getProcentOfNumb(9.99f));
		shablon("scala", 71,6300,getProcentOfNumb(10.5f));
		shablon("logo", 72,6500,getProcentOfNumb(11));
		shablon("logo", 73,7000,getProcentOfNumb(13));
		shablon("f#", 74,7300,getProcentOfNumb(15));
		shablon("f#", 75,7500,getProcentOfNumb(18));
		shablon("prolog", 76,8000,getProcentOfNumb(25));
		shablon("prolog", 77,8900,getProcentOfNumb(29));
		shablon("openedgeabl", 78,9200,getProcentOfNumb(50));
		shablon("openedgeabl", 79,9400,getProcentOfNumb(65));
		shablon("rpgos400", 710,10000,getProcentOfNumb(100));
	}
	
	void Update () {

	}

	void shablon(string nameFile, int indexLevel, float score, float btc) {
		
		// Every row is checked in order, so if two rows shared an index the later one would
		// overwrite the earlier. With the indices listed, at most one matches.
		if(vzlomMenu.indexLevel == indexLevel) {
			
			// A text asset with this name must exist in a Resources folder. Otherwise
			// Resources.Load returns null and reading its text throws.
			ta = (TextAsset)Resources.Load(nameFile, typeof(TextAsset));
			textCode = ta.text;
			scoreForWin = score;
			btcForLevel = btc;
		}
	}

	float getProcentOfNumb(float btc) {

		// Adds half again: 2 becomes 2 + 1 = 3, and the last row's 100 becomes 150.
		return btc+((btc*50)/100);
	}

	public void exitLevel() {
		
		// Returns to scene index 1, the same scene the splash in prega loads.
		Application.LoadLevel(1);
	}

}

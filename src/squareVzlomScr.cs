/*
 * Draws seven ten-cell progress bars, one per saveSection1 to saveSection7 preference, refreshed
 * every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class squareVzlomScr : MonoBehaviour {

	/// <summary>
	/// All seven entries must be set, and entry n shows saveSection n+1.
	/// </summary>
	public UnityEngine.UI.Text[] texts = new UnityEngine.UI.Text[7];

	void Start () {

	}
	
	void Update () {

		shablon("saveSection1", texts[0]);
		shablon("saveSection2", texts[1]);
		shablon("saveSection3", texts[2]);
		shablon("saveSection4", texts[3]);
		shablon("saveSection5", texts[4]);
		shablon("saveSection6", texts[5]);
		shablon("saveSection7", texts[6]);

	}

	void shablon(string nameSave, Text txt) {

		// Values 1 to 10 fill that many cells. Zero, an unset key or any other value leaves the
		// text as it was.
		switch(PlayerPrefs.GetInt(nameSave)) {
			
		case 1:
			txt.text = "■□□□□□□□□□";
			break;
		case 2:
			txt.text ="■■□□□□□□□□";
			break;
		case 3:
			txt.text ="■■■□□□□□□□";
			break;
		case 4:
			txt.text ="■■■■□□□□□□";
			break;
		case 5:
			txt.text ="■■■■■□□□□□";
			break;
		case 6:
			txt.text ="■■■■■■□□□□";
			break;
		case 7:
			txt.text ="■■■■■■■□□□";
			break;
		case 8:
			txt.text ="■■■■■■■■□□";
			break;
		case 9:
			txt.text ="■■■■■■■■■□";
			break;
		case 10:
			txt.text ="■■■■■■■■■■";
			break;

		}

	}
}

/*
 * Sets twelve result-screen labels once in Start from the stored "lang_ch" value. Exactly 1
 * selects Russian; any other value, including the 0 returned when the key is missing, selects
 * English.
 */
using UnityEngine;
using UnityEngine.UI;

public class btnLevelSceneDalee : MonoBehaviour {
	
	public Text[] list1 = new Text [12];
	
	void Start()
	{		
		if (PlayerPrefs.GetInt("lang_ch") == 1){
		list1 [0].text = "Результаты";
		list1 [1].text = "Получено";
		list1 [2].text = "Далее";
		list1 [3].text = "Попр.Снова";
		// Entries 4–7 repeat 0–3, so two sets of result labels receive identical captions.
		list1 [4].text = "Результаты";
		list1 [5].text = "Получено";
		list1 [6].text = "Далее";
		list1 [7].text = "Попр.Снова";
		list1 [8].text = "Пожалуйста, проголосуйте за игру ! ;)";
		list1 [9].text = "Готово";
		list1 [10].text = "Позже";
		list1 [11].text = "Прогресс";
		}
		else
		{
		list1 [0].text = "Results";
		list1 [1].text = "Received";
		list1 [2].text = "Next";
		list1 [3].text = "Reload";
		list1 [4].text = "Results";
		list1 [5].text = "Received";
		list1 [6].text = "Next";
		list1 [7].text = "Reload";
		list1 [8].text = "Please vote for the game! ;)";
		list1 [9].text = "Ready";
		list1 [10].text = "Later";
		list1 [11].text = "Progress";
		}
	}
}

/*
 * At start, with even odds, hides all four button panels; btn_0 hides them, and btn_1 opens a
 * store page before hiding them.
 */
using UnityEngine;

public class myAds : MonoBehaviour {
public GameObject[] ButtonPanels= new GameObject[4];
	void Start () {
		// Integer Range excludes its upper bound, so this yields 1 or 2.
		if(Random.Range(1,3)==1){
			// Needs ButtonPanels to hold at least four assigned entries.
			for(int i=0;i<=3;i++){
				ButtonPanels[i].SetActive(false);
			}
		}
	}
	
	void Update () {
	
	}
	public void btn_0(){
		for(int i=0;i<=3;i++){
			ButtonPanels[i].SetActive(false);
		}
	}
		public void btn_1(){
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.selrora.fpf");
		for(int i=0;i<=3;i++){
			ButtonPanels[i].SetActive(false);
		}
	}
}

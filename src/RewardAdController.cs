/*
 * Shows Unity ads: a plain ad on a timer, and a rewarded video that pays a bitcoin amount based on
 * the player's reputation, both read from and stored in PlayerPrefs. Start sets the reward label
 * from the "reputation" tier. btn_video2 opens the reward panel and btn_video plays the video.
 * HandleShowResult adds to "bitcoins" only when playback finished. The tier bounds in Start and
 * HandleShowResult must stay identical, or the label will promise a different amount than is paid.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class RewardAdController : MonoBehaviour {
	public GameObject text;
	public GameObject RewardPanel;
	void Start () {
		Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID");
		// The method is looked up by name, so renaming show silently stops the timed ads; the
		// first call comes after 10 seconds, then every 120.
		InvokeRepeating("show",10,120);
		// Tiers are up to 50, above 50 below 100, 100 to below 200, 200 to below 500, and 500 up;
		// reputation is not changed between checks, so exactly one label is set.
		if(PlayerPrefs.GetFloat("reputation")<=50){
			text.GetComponent<Text>().text="За просмотр рекламы вы получите 1.5 BTC";
		}
		if(PlayerPrefs.GetFloat("reputation")>50&&PlayerPrefs.GetFloat("reputation")<100){
			text.GetComponent<Text>().text="За просмотр рекламы вы получите 5 BTC";
		}
		if(PlayerPrefs.GetFloat("reputation")>=100&&PlayerPrefs.GetFloat("reputation")<200){
			text.GetComponent<Text>().text="За просмотр рекламы вы получите 15 BTC";
		}
		if(PlayerPrefs.GetFloat("reputation")>=200&&PlayerPrefs.GetFloat("reputation")<500){
			text.GetComponent<Text>().text="За просмотр рекламы вы получите 50 BTC";
		}
		if(PlayerPrefs.GetFloat("reputation")>=500){
			text.GetComponent<Text>().text="За просмотр рекламы вы получите 150 BTC";
		}
	}
	void show(){
		Advertisement.Show();
	}
	void Update () {
	
	}
	public  void btn_video(){
		ShowRewardedVideo();
	}
	public  void btn_video2(){
		RewardPanel.SetActive(true);
	}
	void ShowRewardedVideo () {
		ShowOptions options = new ShowOptions();
		// This callback is the only place the reward is granted.
		options.resultCallback = HandleShowResult;
		Advertisement.Show("rewardedVideo", options);
	}
	private void HandleShowResult(ShowResult result) {
		if (result == ShowResult.Finished) {
			Debug.Log("Video completed - Offer a reward to the player");
			if(PlayerPrefs.GetFloat("reputation")<=50){
				// Example: with reputation 30 and 10 stored, bitcoins becomes 11.5.
				PlayerPrefs.SetFloat("bitcoins",1.5f+PlayerPrefs.GetFloat("bitcoins"));
			}
			// Reputation is not changed inside this block, so only one tier adds; e.g. reputation
			// 150 with 20 stored gives 35.
			if(PlayerPrefs.GetFloat("reputation")>50&&PlayerPrefs.GetFloat("reputation")<100){
				PlayerPrefs.SetFloat("bitcoins",5f+PlayerPrefs.GetFloat("bitcoins"));
			}
			if(PlayerPrefs.GetFloat("reputation")>=100&&PlayerPrefs.GetFloat("reputation")<200){
				PlayerPrefs.SetFloat("bitcoins",15f+PlayerPrefs.GetFloat("bitcoins"));
			}
			if(PlayerPrefs.GetFloat("reputation")>=200&&PlayerPrefs.GetFloat("reputation")<500){
				PlayerPrefs.SetFloat("bitcoins",50+PlayerPrefs.GetFloat("bitcoins"));
			}
			if(PlayerPrefs.GetFloat("reputation")>=500){
				PlayerPrefs.SetFloat("bitcoins",150f+PlayerPrefs.GetFloat("bitcoins"));
			}
			RewardPanel.SetActive(false);
			// After a completed video the panel closes and the scene at build index 1 loads.
			SceneManager.LoadScene(1);
			
			// Reward the user for watching the ad to completion.
		} else if (result == ShowResult.Skipped) {
			Debug.LogWarning("Video was skipped - Do NOT reward the player");
			
		} else if (result == ShowResult.Failed) {
			Debug.LogError("Video failed to show");
			// A failed video closes the panel but keeps the current scene and pays nothing.
			RewardPanel.SetActive(false);
			
		}
	}
}

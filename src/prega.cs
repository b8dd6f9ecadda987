/*
 * Runs a splash sequence timed in frames, not seconds. timer cycles three objects so one of them
 * shows at a time. timer2 counts down once, seeds default save values on a first run, then loads
 * scene 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class prega : MonoBehaviour {

     public GameObject one;
     public GameObject two;
     public GameObject three;

     public float timer;
     public float timer2;

     void Start () {

          // Each value drops by one per frame. So no object is switched for the first 300 frames,
          // until timer reaches 90, and the splash ends after about 700 frames.
          timer=390;
          timer2=700;
     }
     
     
     void Update () {

          if(timer>0.1f) {

               timer=timer-1;
          }
          else {

               // Reaching 0 restarts the cycle at 90, so the three objects repeat roughly every 91
               // frames.
               timer=90;
          }

          if(timer<=90) {

               one.active = true;
               two.active = false;
               three.active = false;
          }

          // The checks are not exclusive and the last match wins. At 45 the first block shows one,
          // then this block switches to two.
          if(timer<=60) {
             
               one.active = false;
               two.active = true;
               three.active = false;
          }

          if(timer<=30) {
             
               one.active = false;
               two.active = false;
               three.active = true;
          }

          if(timer2>0.1f) {

               timer2=timer2-1;
          }
          else {

               // Defaults are written only when isRegister is not already 1, so existing progress
               // survives later launches.
               if(PlayerPrefs.GetInt ("isRegister") != 1) {

                    PlayerPrefs.SetFloat("bitcoins", 0);
                    PlayerPrefs.SetFloat("reputation", 0);
                    PlayerPrefs.SetInt ("isRegister", 1);
                    PlayerPrefs.SetInt ("levSymbolsForClick", 1);
                    PlayerPrefs.SetInt ("levCritChanseProxy", 0);
                    PlayerPrefs.SetInt ("levChanseErrors", 0);
                    PlayerPrefs.SetInt ("levChanseGreatOp", 0);
                    PlayerPrefs.SetInt ("levChanseGreatInst", 0);
                    PlayerPrefs.SetInt ("showAds", 1);
                    PlayerPrefs.SetInt ("isVoice", 0);
                    PlayerPrefs.SetInt ("java", 1);
                    PlayerPrefs.SetInt ("offon", 0);
                    PlayerPrefs.SetInt ("starting", 0);
                    PlayerPrefs.Save();
               }

               Application.LoadLevel(1);
          }
          
     }
}

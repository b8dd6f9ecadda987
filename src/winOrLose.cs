/*
 * Each frame, checks two sliders to decide whether the level is won (progress reaches
 * vls.scoreForWin) or lost (aggression reaches 10). On the first of these outcomes it shows the
 * matching panel, raises a sound flag and updates bitcoins, reputation and level and section
 * progress in PlayerPrefs. After that, Update types the level statistics from it and vls into that
 * panel's Text fields one character at a time through pechText, in Russian or English depending on
 * lang_ch. A star rating picked with bs1–bs5 colours the star buttons and enables done, and other
 * handlers load scenes or close or follow a prompt shown after a win.
 */
using UnityEngine; 
using UnityEngine.UI; 

public class winOrLose : MonoBehaviour 
{
    /// <summary>
    /// Both are found by name in Start. agressiveSlider drives the warning and the loss, and
    /// progressSlide drives the win.
    /// </summary>
    Slider agressiveSlider; 
    Slider progressSlide; 

     
    public vibLevelScr vls; 
    public inputText it; 
    public Text vzlomano; 
    public Text wanted; 

    public Text countErrors; 
    public Text countGreatInst; 
    public Text countGreatOp; 
    public Text countLines; 
    public Text btc; 
    public Text rep; 
    public Text textWarning; 

    public Text countErrorsL; 
    public Text countGreatInstL; 
    public Text countGreatOpL; 
    public Text countLinesL; 
    public Text btcL; 
    public Text repL; 


    public GameObject panel; 
    public GameObject panelLose; 

    public Animator textAnim; 
    public Animator textAnim2; 
    public Animator panelAnim; 

    public Animator textAnimL; 
    public Animator textAnim2L; 
    public Animator panelAnimL; 

    /// <summary>
    /// The rating picked with bs1–bs5, from 0 (none picked, done disabled) to 5. Start resets it to
    /// 0.
    /// </summary>
    private int stars;  
    public Button s1; 
    public Button s2; 
    public Button s3; 
    public Button s4; 
    public Button s5; 
    public Button done; 



    public Button hyesos; 

    /// <summary>
    /// The rating prompt. It is shown on a win only while PlayerPrefs isVoice is 0, and bh or bd
    /// hide it.
    /// </summary>
    public GameObject panelback; 
    public GameObject panelfront; 

    /// <summary>
    /// Character indices for the seven typed lines. The win and lose blocks share them, and this is
    /// fine because the isScoreSaved latch lets only one outcome start.
    /// </summary>
    int linesLetter, greatInstLetter, greatOpLetter, errorsLetter, btcLetter, repLetter, titleLetter; 
    /// <summary>
    /// Set to true on a loss. Being static, it keeps its value across scene loads, and nothing here
    /// sets it back to false.
    /// </summary>
    public static bool lose = false; 


    /// <summary>
    /// One countdown per typed line for pechText. Starting at 0.03 makes the first character of
    /// each line appear after about 0.03 seconds.
    /// </summary>
    float timer1 = 0.03f, timer2 = 0.03f, timer3 = 0.03f, timer4 = 0.03f, timer5 = 0.03f, timer6 = 0.03f, timer7 = 0.03f; 
    /// <summary>
    /// These choose which panel's Text fields Update types into. saveScore sets each one once, and
    /// nothing here clears them.
    /// </summary>
    bool winForAnim; 
    bool isLose; 

    public int ss;

    bool isScoreSaved = false;

    void Start () 
    {
        
        // GameObject.Find returns null when no active object has this name, so both sliders must
        // exist in the scene or GetComponent throws here.
        agressiveSlider = GameObject.Find("agressiveSlide").GetComponent<Slider>();
        progressSlide = GameObject.Find("progressSlide").GetComponent<Slider>();

        


        stars = 0;
        
    }
	
    
    void Update ()
    {
        // Runs every frame. The isScoreSaved flag inside makes only the first win or loss change saved
        // data.
        saveScore();

       


         
        if(winForAnim)
        {
            // A value of 1 selects the Russian strings. Any other value, including 0 when the key
            // was never saved, selects English.
            if(PlayerPrefs.GetInt("lang_ch") == 1)
            {
                // Each pechText call adds at most one character per frame, so the seven lines type
                // in parallel. The string is rebuilt every frame from the live counters, so a
                // counter that changes during typing alters only the characters still to come.
                pechText(" | Количество строк..." + it.returnCountLines(), ref timer1, 0.03f, countLines, ref linesLetter);
                pechText(" | Количество успешных инструкций..." + it.greatInst, ref timer2, 0.03f, countGreatInst, ref greatInstLetter); 
                pechText(" | Количество успешных операций..." + it.greatOp, ref timer3, 0.03f, countGreatOp, ref greatOpLetter); 
                pechText(" | Количество ошибок..." + it.errors, ref timer4, 0.03f, countErrors, ref errorsLetter); 
            
                pechText(" | BTC +" + vls.btcForLevel, ref timer5, 0.03f, btc, ref btcLetter); 
                pechText(" | RP  +" + 15, ref timer6, 0.03f, rep, ref repLetter); 

                pechText("ВЗЛОМАНО", ref timer7, 0.03f, vzlomano, ref titleLetter); 
            }
            else
            {
                pechText(" | Number of lines..." + it.returnCountLines(), ref timer1, 0.03f, countLines, ref linesLetter);
                pechText(" | Number of successful instruction..." + it.greatInst, ref timer2, 0.03f, countGreatInst, ref greatInstLetter); 
                pechText(" | Number of successful operations..." + it.greatOp, ref timer3, 0.03f, countGreatOp, ref greatOpLetter); 
                pechText(" | Number of errors..." + it.errors, ref timer4, 0.03f, countErrors, ref errorsLetter); 
            
                pechText(" | BTC +" + vls.btcForLevel, ref timer5, 0.03f, btc, ref btcLetter); 
                pechText(" | RP  +" + 15, ref timer6, 0.03f, rep, ref repLetter); 

                pechText("HACKED", ref timer7, 0.03f, vzlomano, ref titleLetter); 
            }
           
        }

        if(isLose)
        {
            if(PlayerPrefs.GetInt("lang_ch") == 1)
            {
                pechText(" | Количество строк..." + it.returnCountLines(), ref timer1, 0.03f, countLinesL, ref linesLetter); 
                pechText(" | Количество успешных инструкций..." + it.greatInst, ref timer2, 0.03f, countGreatInstL, ref greatInstLetter); 
                pechText(" | Количество успешных операций..." + it.greatOp, ref timer3, 0.03f, countGreatOpL, ref greatOpLetter); 
                pechText(" | Количество ошибок..." + it.errors, ref timer4, 0.03f, countErrorsL, ref errorsLetter); 

            
                // Shows the same third of btcForLevel that saveScore adds on a loss, divided as a
                // float, so 9 shows as 3 and 10 shows with a fraction.
                pechText(" | BTC +" + vls.btcForLevel / 3f, ref timer5, 0.03f, btcL, ref btcLetter); 
                pechText(" | RP  -" + 5, ref timer6, 0.03f, repL, ref repLetter); 


                pechText("ВАС ЗАМЕТИЛИ", ref timer7, 0.03f, wanted, ref titleLetter); 
            }
            else
            {
                pechText(" | Number of lines..." + it.returnCountLines(), ref timer1, 0.03f, countLinesL, ref linesLetter); 
                pechText(" | Number of successful instruction..." + it.greatInst, ref timer2, 0.03f, countGreatInstL, ref greatInstLetter); 
                pechText(" | Number of successful operations..." + it.greatOp, ref timer3, 0.03f, countGreatOpL, ref greatOpLetter); 
                pechText(" | Number of errors..." + it.errors, ref timer4, 0.03f, countErrorsL, ref errorsLetter); 

            
                pechText(" | BTC +" + vls.btcForLevel / 3f, ref timer5, 0.03f, btcL, ref btcLetter); 
                pechText(" | RP  -" + 5, ref timer6, 0.03f, repL, ref repLetter); 


                pechText("GET NOTICED", ref timer7, 0.03f, wanted, ref titleLetter); 
            }
        }

        // Zero means no star has been picked yet, so done stays disabled until one of bs1–bs5
        // runs.
        if(stars <= 0)
        {
            done.interactable = false; 
        }
        else
        {
            done.interactable = true; 
        }

        // Stars up to the picked count turn green and the rest turn red. With stars at 0 no case
        // matches, so the colours are left as they were.
        switch(stars)
        {
            case 1: 
            {
                s1.image.color = Color.green; 
                s2.image.color = Color.red; 
                s3.image.color = Color.red; 
                s4.image.color = Color.red; 
                s5.image.color = Color.red; 
                break; 
            }

            case 2: 
            {
                 s1.image.color = Color.green; 
                s2.image.color = Color.green; 
                s3.image.color = Color.red; 
                s4.image.color = Color.red; 
                s5.image.color = Color.red; 
                break; 
            }

  case 3: 
            {
                 s1.image.color = Color.green; 
                s2.image.color = Color.green; 
                s3.image.color = Color.green; 
                s4.image.color = Color.red; 
                s5.image.color = Color.red; 
                break; 
            }

              case 4: 
            {
                 s1.image.color = Color.green; 
                s2.image.color = Color.green; 
                s3.image.color = Color.green; 
                s4.image.color = Color.green; 
                s5.image.color = Color.red; 
                break; 
            }

              case 5: 
            {
                 s1.image.color = Color.green; 
                s2.image.color = Color.green; 
                s3.image.color = Color.green; 
                s4.image.color = Color.green; 
                s5.image.color = Color.green; 
                break; 
            }


            
        }
    
       
    }

    bool isWin()
    {
        // With a threshold of 100, a value of 100 wins and 99.9 does not.
        if(progressSlide.value >= vls.scoreForWin)
        {
          return true;
        }
        return false;
            
        
    }

    void saveScore()
    {
        // The win is tested first. If both meters cross in the same frame, isScoreSaved is already set and
        // the loss is ignored.
        if(isWin() && !isScoreSaved)
        { 
            {
                panel.SetActive(true); 
                textAnim.enabled = true; 
                textAnim2.enabled = true; 
                panelAnim.enabled = true; 
                winForAnim = true; 
                it.txt.enabled = false; 

                sounds.swin = 1; 

              
            }

            // isVoice stays 0 until bd stores 1, so the prompt appears on every win until then.
            if(PlayerPrefs.GetInt("isVoice") == 0)
            {
                    panelback.SetActive(true); 
                    panelfront.SetActive(true); 
            }
            
            // GetFloat returns 0 for a missing key, so a level never played counts as not yet
            // cleared. The value -1 is the cleared mark written below.
            if(PlayerPrefs.GetFloat("saveScoreLevel" + vzlomMenu.indexLevel) != -1) 
            {
                    Debug.Log("win"); 
               // The first clear pays the full btcForLevel and 15 reputation and marks the level,
               // so later wins on it take the else branch.
               PlayerPrefs.SetFloat("bitcoins", PlayerPrefs.GetFloat("bitcoins") + vls.btcForLevel);
               PlayerPrefs.SetFloat("reputation", PlayerPrefs.GetFloat("reputation") + 15);
               PlayerPrefs.SetFloat("saveScoreLevel"+vzlomMenu.indexLevel, -1);
               // Adds one to the counter of the section this level belongs to, with the section
               // computed by sectionOfLevel.
               PlayerPrefs.SetInt("saveSection" + sectionOfLevel(vzlomMenu.indexLevel), PlayerPrefs.GetInt("saveSection" + sectionOfLevel(vzlomMenu.indexLevel)) + 1);
               
            }
            else
            {
               // A win on an already cleared level pays half the bitcoins and 5 reputation, for
               // example 10 when btcForLevel is 20.
               PlayerPrefs.SetFloat("bitcoins", PlayerPrefs.GetFloat("bitcoins") + vls.btcForLevel/2f);
                PlayerPrefs.SetFloat("reputation", PlayerPrefs.GetFloat("reputation") + 5); 
            }

            // Latches the outcome, so later frames skip both blocks even though isWin keeps
            // returning true.
            isScoreSaved = true;
        }

        // isLoseAgrSlide is called before isScoreSaved is checked, so its warning text and sound keep
        // updating after the outcome is settled.
        if(isLoseAgrSlide() && !isScoreSaved)
        {
           

            {
                panelLose.SetActive(true); 
                textAnimL.enabled = true; 
                textAnim2L.enabled = true; 
                panelAnimL.enabled = true; 

                isLose = true; 

                sounds.slose = 1; 

                it.txt.enabled = false; 
                lose = true; 
            }

                   
         // A loss pays a third of btcForLevel and takes away 5 reputation. Nothing here clamps
         // reputation, so it can drop below zero.
         PlayerPrefs.SetFloat("bitcoins", PlayerPrefs.GetFloat("bitcoins") + vls.btcForLevel/3f);
        PlayerPrefs.SetFloat("reputation", PlayerPrefs.GetFloat("reputation") - 5); 

         // Resets the saved progress of an uncleared level; a cleared level keeps its -1 mark.
         if(PlayerPrefs.GetFloat("saveScoreLevel"+vzlomMenu.indexLevel) != -1) PlayerPrefs.SetFloat("saveScoreLevel"+vzlomMenu.indexLevel, 0f);

         isScoreSaved = true;
        }

       
        
    }

    /// <summary>
    /// Returns true only once aggression reaches 10. As a side effect, it switches the warning on
    /// and off.
    /// </summary>
    bool isLoseAgrSlide()
    {
      
        // Any value from 8.5 to 9.9 shows the warning and raises the warning sound flag on every
        // frame the value stays there.
        if(agressiveSlider.value >= 8.5f && agressiveSlider.value <= 9.9f)
        {

            sounds.swarning = 1;
          textWarning.enabled = true; 
           Debug.Log("Warning!"); 
        }
        else  if(agressiveSlider.value < 9f)
        {
            // Only values below 8.5 reach this branch, because 8.5–9.9 is caught above, and it
            // hides the warning. A value above 9.9 and below 10, such as 9.95, matches no branch,
            // leaves the warning as it was and returns false.
            textWarning.enabled = false; 
        }
        else if(agressiveSlider.value >= 10)
        {
            
            return true;
        }

        return false; 


        

    }

    /// <summary>
    /// Typewriter step: timer counts down by frame time. Once it drops below 0.001, the character
    /// at index i is appended, i advances and timer restarts at nextTimer. At about 0.0167 seconds
    /// per frame, a 0.03 timer goes 0.03, 0.0133, then -0.0033, so one character lands every third
    /// frame. txt is appended to, so its text must start empty, and nothing more is added once i
    /// reaches the string's length.
    /// </summary>
    void pechText(string textFortxt, ref float timer, float nextTimer, Text txt, ref int i)
    {
         
      if(timer > 0.001)
      {
         timer -= Time.deltaTime;
      }
      else if(timer < 0.001 && i < textFortxt.Length)
      {
         txt.text += textFortxt[i]; 
         i++;
         timer = nextTimer; 
      }
    } 

    /// <summary>
    /// Works like pechText but on a counter: after timerloc runs out, start moves one step toward
    /// end and the timer restarts. It returns start, which stops at end.
    /// </summary>
    int textEffect(ref int start, int end, ref float timerloc, float nexttimerLoc)
    {

        if(timerloc > 0.0001f)
        {
              timerloc -= Time.deltaTime; 
        }
      
        
        else if(start < end)
        {
            start++; 
            timerloc = nexttimerLoc; 
        }
        
        return start; 
    }

    /// <summary>
    /// Maps a level index to a section number. Levels 0–79 give level/10 (23 gives 2), levels
    /// 80–799 give level/100 (80 gives 0, 250 gives 2), and 800 and above give 0.
    /// </summary>
    int sectionOfLevel(int level)
    {
        if(level / 10 < 8)
        
        {
            return level / 10; 
        }
        else if(level / 100 < 8)
        {
            return level / 100;  
        }

        return 0; 
    }




 

    

  

    

    //Кнопки
    public void reloadLevel()
    {
        // Scenes are loaded by build index, so this handler and next depend on the scene order in
        // the build settings.
        Application.LoadLevel(2); 
    }


    

    public void next()
    {
        Application.LoadLevel(1); 
    }

    /// <summary>
    /// bs1–bs5 only set the rating. Update applies the colours and the done button state on the
    /// next frame.
    /// </summary>
    public void bs1()
    {
        stars = 1; 
    }
       public void bs2()
    {
        stars = 2; 
    }

    public void bs3()
    {
        stars = 3; 
    }

    public void bs4()
    {
        stars = 4; 
    }

    public void bs5()
    {
        stars = 5; 
    }

    /// <summary>
    /// Hides the prompt without storing an answer, so it appears again after the next win while
    /// isVoice is still 0.
    /// </summary>
    public void bh()
    {
        panelback.SetActive(false); 
        panelfront.SetActive(false); 
    }

    /// <summary>
    /// Opens the store page, then stores isVoice as 1 so the prompt is not shown on later wins, and
    /// hides it.
    /// </summary>
    public void bd()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.examplestudio.game");
        PlayerPrefs.SetInt("isVoice", 1); 
        panelback.SetActive(false); 
        panelfront.SetActive(false); 
    }

   
    
}

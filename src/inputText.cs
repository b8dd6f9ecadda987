/*
 * Drives the typing screen of a level. Each new touch copies the next few characters of
 * vls.textCode into conechStr, and every frame the score, progress bar, counters and blinking
 * cursor are rebuilt from that string. Upgrade levels stored in PlayerPrefs set how many
 * characters a touch copies, how fast the aggression slider rises and the odds of the three random
 * bonuses. Progress is kept per level under saveScoreLevel plus vzlomMenu.indexLevel; a stored -1
 * makes Start set progress to 1 and stops Update from writing that key.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class inputText : MonoBehaviour
{
    /// <summary>
    /// The trim in Update cuts from index 1 and keeps this first character, so the string must
    /// never be empty; the score counts only its non-space characters.
    /// </summary>
    [SerializeField]
    public string conechStr = " ";
    public Text txt;
    public Text procentAgrSlider;
    public Text countErrors;
    public Text countGreatInst;
    public Text countGreatOp;
    public Text countLines;
    public Text countSymbols;
    public Text countScores;

    public Animator matrixEffectAnim;
    public Animator errorAnim;
    public Animator greatOpAnim;
    public Animator greatInstAnim;
    public Animator countLinesAnim;
    private Image matrixEffectImage;
    private Slider agressiveSlider;
    private Slider progressSlide;
    public vibLevelScr vls;

    /// <summary>
    /// таймеры настраеваемые.
    /// </summary>
    public float timer = 1f;
    /// <summary>
    /// Counts down one second between drops of 0.1 on the aggression slider.
    /// </summary>
    public float timerAgressiveSlide = 1f;
    /// <summary>
    /// Seconds before the player counts as idle; each tap sets it to 5, and while it runs the
    /// matrix idle timer is held at 0.
    /// </summary>
    public float timerForClick = 5f;
    /// <summary>
    /// About 2 seconds after the last tap, this countdown ends and the aggression slider starts
    /// losing 0.1 every frame.
    /// </summary>
    public float timerMinusAgr = 2f;
    public float timerAgrSlide = 2f;
    /// <summary>
    /// Idle time counted only after timerForClick runs out; at 30 the matrix effect starts, so
    /// about 35 seconds after the last tap.
    /// </summary>
    public float timerForMatrixEffect = 0f;
    public float timerTextEffect = 0.001f;
    private bool isMatrix;
    /// <summary>
    /// Index in vls.textCode just past the last copied character.
    /// </summary>
    public int letter = 0;
    public int greatInst = 0;
    public int greatOp = 0;
    public int errors = 0;
    public int example = 0;
    public int endScores = 0;
    /// <summary>
    /// Offset added to endScores so progress does not fall when the text is trimmed.
    /// </summary>
    public float progressScores = 0;
    /// <summary>
    /// Progress bar value taken just before a trim.
    /// </summary>
    public float countDoClear;
    public float countBeforeClear;
    /// <summary>
    /// интенсивность кака в шейкере
    /// </summary>
    public float amplitude = 1.18f;
    public float duration = 0.5f;
    /// <summary>
    /// Resumed progress, added to the bar every frame; stays 0 unless the stored value is above 0.
    /// </summary>
    private float savedScore;
    public int x = 1;
    /// <summary>
    /// Сброс шкалы происходит ли
    /// </summary>
    private bool isClear;
    /// <summary>
    /// animErrors, animGrOp and animGrInst each flip between 0 and 1 to alternate two animation
    /// states.
    /// </summary>
    private int animErrors;
    private int animGrOp;
    private int animGrInst;
    private int animGrLines;

    /// <summary>
    /// Старт.(НЕ ТРОГАТЬ)
    /// </summary>
    void Start()
    {
        // Clears the shared lose flag so touches are accepted again.
        winOrLose.lose = false;
        txt = GameObject.Find("codeText").GetComponent<Text>();
        procentAgrSlider = GameObject.Find("procentAgrSlide").GetComponent<Text>();
        countErrors = GameObject.Find("errors").GetComponent<Text>();
        countGreatInst = GameObject.Find("greatInst").GetComponent<Text>();
        countGreatOp = GameObject.Find("greatOp").GetComponent<Text>();
        countLines = GameObject.Find("countLines").GetComponent<Text>();
        countScores = GameObject.Find("countScores").GetComponent<Text>();
        agressiveSlider = GameObject.Find("agressiveSlide").GetComponent<Slider>();
        progressSlide = GameObject.Find("progressSlide").GetComponent<Slider>();
        matrixEffectAnim = GameObject.Find("matrixEffect").GetComponent<Animator>();
        matrixEffectImage = GameObject.Find("matrixEffect").GetComponent<Image>();

        progressSlide.maxValue = vls.scoreForWin;
        /// <summary>
        /// Далее код продолжения.
        /// </summary>

        if (PlayerPrefs.GetFloat("saveScoreLevel" + vzlomMenu.indexLevel) > 0 && PlayerPrefs.GetFloat("saveScoreLevel" + vzlomMenu.indexLevel) != -1)
        {
            // A positive stored score resumes the level from that value.
            savedScore = PlayerPrefs.GetFloat("saveScoreLevel" + vzlomMenu.indexLevel);
            progressSlide.value = savedScore;
            Debug.Log(PlayerPrefs.GetFloat("saveScoreLevel" + vzlomMenu.indexLevel));
        }
        else if (PlayerPrefs.GetFloat("saveScoreLevel" + vzlomMenu.indexLevel) == -1)
        {
            progressSlide.value = 1;
        }
    }

    void Update()
    {
        /// <summary>
        /// Отработчик тачей
        /// </summary>
        foreach (Touch finger in Input.touches)
        {
            // Only the first frame of each touch counts, and nothing is typed after a loss.
            if (finger.phase == TouchPhase.Began && winOrLose.lose == false)
            {
                returnLetterPlusPlus();
                // Copies the characters letter has just moved over; e.g. at level 3 letter goes
                // from 0 to 3 and characters 0, 1 and 2 are appended. The tdg marker sets letter
                // back to 0 and stops the copy, so the text starts over.
                for (int i = letter - returnSymbX(); i < letter; i++)
                {
                    if (vls.textCode[i] == 't' && vls.textCode[i + 1] == 'd' && vls.textCode[i + 2] == 'g') { letter = 0; break; }
                     conechStr += vls.textCode[i];
                }
            // With steps of 1, 2, 4 or 5 the trim fires at letter 1000; level 3 reaches remainder
            // 2 at 1002 and level 6 reaches 4 at 2004. A marker reset to 0 also matches for the
            // levels whose value is 0.
            if (letter % 1000 == returnSymbolsForClick())
            {
                countDoClear = progressSlide.value;
                // Removes Length/2 characters from index 1; e.g. a 400-character string becomes
                // 200 long.
                conechStr = conechStr.Remove(1, conechStr.Length / 2);
                isClear = true;
            }

            agressiveSlider.value += returnNumberProxy();
            timerForClick = 5f;
            timerMinusAgr = 2f;
            // Each bonus roll is separate and adds at most 1 per tap.
            errors += bonusErrors();
            greatInst += bonusGreatInst();
            greatOp += bonusGreatOper();
            sounds.sclicking = 1;
            if (winOrLose.lose == false)
            {
                CameraShake.Instance.Shake(amplitude, duration);
            }
            }
        }
        Debug.Log(endScores);
        // Runs every frame, tapped or not, so aggression drains and idle time grows.
        minusTimerAgressiveSlide();
        funcmatrixEffect(30f);
        // Progress is saved every frame, and a loss stores 0; the value written is the one set at
        // the end of the previous frame.
        if (PlayerPrefs.GetFloat("saveScoreLevel" + vzlomMenu.indexLevel) != -1f)
        {
            if (winOrLose.lose)
            {
                PlayerPrefs.SetFloat("saveScoreLevel" + vzlomMenu.indexLevel, 0);
            }
            else
            {
                PlayerPrefs.SetFloat("saveScoreLevel" + vzlomMenu.indexLevel, progressSlide.value);
            }
        }

        txt.text = conechStr + migCoursor();
        // Aggression runs from 0 to 10 and is shown as a percent, e.g. 4.5 shows 45%.
        procentAgrSlider.text = (agressiveSlider.value * 10f).ToString("F0") + "%";
        countErrors.text = "КО:" + errors.ToString();
        countGreatInst.text = "УИ:" + greatInst.ToString();
        countGreatOp.text = "УО:" + greatOp.ToString();
        countLines.text = "КС:" + returnCountLines();
        // isWin calls endResults, which recomputes endScores from the current text; this has to
        // run before the trim offset and the progress line below read endScores.
        countScores.text = progressSlide.value.ToString()+ "/" + isWin(vls.scoreForWin);

            if (isClear)
            {
                // endScores already reflects the trimmed text, so the offset brings the bar back
                // to countDoClear. For example, with 120 before the trim, a trimmed score of 50
                // and savedScore 10, the offset is 60 and progress is 50 + 60 + 10 = 120.
                countBeforeClear = endScores;
                progressScores = countDoClear - countBeforeClear - savedScore;
                isClear = false;
            }
        progressSlide.value = endScores + progressScores + savedScore;
    }

    private int returnSymbX()
    {
        // Equals the per-tap step, so the copy loop starts exactly where letter was before the
        // touch.
        return PlayerPrefs.GetInt("levSymbolsForClick");
    }

    /// <summary>
    /// Remainder of letter modulo 1000 that triggers a trim. Multiples of 3 and 6 reach remainders
    /// 2 and 4, and an unlisted level gives 100.
    /// </summary>
    private int returnSymbolsForClick()
    {
        switch (PlayerPrefs.GetInt("levSymbolsForClick"))
        {
            case 1:
                return 0;
            case 2:
                return 0;
            case 3:
                return 2;
            case 4:
                return 0;
            case 5:
                return 0;
            case 6:
                return 4;
        }
        return 100;
    }

    /// <summary>
    /// While timer is above 0.5 it shows " &lt; ", down to 0.05 it shows two spaces, then it shows
    /// nothing for one frame while timer goes back to 1. A value of exactly 0.5 also resets it.
    /// </summary>
    private string migCoursor()
    {
        if (timer > 0.5f)
        {
            timer -= Time.deltaTime;
            return " < ";
        }
        else if (timer < 0.5 && timer > 0.05)
        {
            timer -= Time.deltaTime;
            return "  ";
        }
        else
        {
            timer = 1f;
            return string.Empty;
        }
    }

    private bool menshe()
    {
        if (progressSlide.value < vls.scoreForWin)
        {
           return true;

        }
        return false;
    }

    /// <summary>
    /// Two drains overlap: 0.1 about once a second always, plus 0.1 per frame once 2 seconds pass
    /// without a tap.
    /// </summary>
    private void minusTimerAgressiveSlide()
    {
        if (timerAgressiveSlide > 0.05) { timerAgressiveSlide -= Time.deltaTime; }
        else { agressiveSlider.value -= 0.1f; timerAgressiveSlide = 1f; }

        if (timerForClick > 0.05) { timerForClick -= Time.deltaTime; timerForMatrixEffect = 0f;}
        else { timerForMatrixEffect += Time.deltaTime; }

        if (timerMinusAgr > 0.05) { timerMinusAgr -= Time.deltaTime; }
        else { agressiveSlider.value -= 0.1f; }
    }
    /// <summary>
    /// 30 секунд нет ввода - матрица.
    /// </summary>
    /// <param name="timeForOn"></param>
    private void funcmatrixEffect(float timeForOn)
    {
        // While idle, the overlay fades toward alpha 170 by 5% of the gap each frame.
        if (timerForMatrixEffect >= timeForOn)
        {
            matrixEffectImage.color = Color32.Lerp(matrixEffectImage.color, new Color32(255,255,255,170) , 0.05f);
            matrixEffectAnim.enabled = true;
            isMatrix = true;
        }
        else if (isMatrix)
        {
            // isMatrix limits this reset to the first active frame after the effect was shown.
            matrixEffectImage.color = new Color32(255,255,255,0);
            matrixEffectAnim.enabled = false;
            isMatrix = false;
        }
    }
    /// <summary>
    /// Подсчет символов в коде.
    /// </summary>
    /// <returns></returns>
    private int returnCountSymbols()
    {
        // Only spaces count as empty; newlines count as symbols.
        var empties = 0;

        for (int i = 0; i < conechStr.Length; i++)
        {
            if (conechStr[i] == ' ')
            {
                empties++;
            }
        }

        return (conechStr.Length - empties);

    }
    /// <summary>
    /// Подсичтать очки в зависимости от символов
    /// </summary>
    /// <returns></returns>
    private int returnCountScore()
    {
        // The score is non-space symbols divided by 3 in integer math, e.g. 10 gives 3 and 2 gives
        // 0, while 0 or 1 symbols give 1.
        if (returnCountSymbols() > 1)
        {
            return returnCountSymbols() / 3;
        }
        else if (returnCountSymbols() <= 1)
        {
            return 1;
        }
        return 1;
    }

    /// <summary>
    /// Returns countScore unchanged; the call also refreshes endScores through endResults and logs
    /// vls.btcForLevel once that score reaches countScore.
    /// </summary>
    private float isWin(float countScore)
    {
        if (countScore <= endResults())
        {
            Debug.Log(vls.btcForLevel);
        }
        return countScore;
    }
    /// <summary>
    /// В конце игры подсичтать очки.
    /// </summary>
    /// <returns></returns>
    private int endResults()
    {
        // With a base of 200 the parts are 6, 10 and 6, so endScores is 210 + greatOp + greatInst
        // - errors; the two 3% parts cancel.
        var procentGreatOp = getProcentOfNumb(returnCountScore(), 3) + greatOp; // + это бонус
        var procentGreatInst = getProcentOfNumb(returnCountScore(), 5) + greatInst; // + это бонус
        var procentErrors = getProcentOfNumb(returnCountScore(), 3)  + errors; // + это штраф
        endScores = returnCountScore() + procentGreatOp + procentGreatInst - procentErrors;
        return endScores;
    }
    /// <summary>
    /// подчситать линии
    /// </summary>
    /// <returns></returns>
    public int returnCountLines()
    {
        var lines = 0;

        for (int i = 0; i < conechStr.Length; i++)
        {
            if (conechStr[i] == '\n')
            {
                lines++;
            }
        }
        return lines;
    }
    /// <summary>
    /// бонус - уникальная операция
    /// </summary>
    /// <returns></returns>
    private int bonusGreatOper()
    {
        int returnCounter = 0;
        // Random.Range with int bounds excludes the maximum, so result is 1 to 99. Levels 0 to 5
        // win on 1, 2, 4, 7, 10 or 15 of those values, and any other level never wins.
        int result = UnityEngine.Random.Range(1, 100);

        switch (PlayerPrefs.GetInt("levChanseGreatOp"))
        {
            case 0:
                if (result >= 1 && result <= 1)
                {
                    if (greatOpAnim.enabled != true)
                    {
                        greatOpAnim.enabled = true;
                    }
                    if (animGrOp == 0) { greatOpAnim.Play("bonusAnim"); animGrOp = 1; }
                    else { greatOpAnim.Play("bonusAnim2"); animGrOp = 0; }
                    returnCounter++;
                }
                break;
            case 1:
                if (result >= 1 && result <= 2)
                {
                    if (greatOpAnim.enabled != true)
                    {
                        greatOpAnim.enabled = true;
                    }
                    if (animGrOp == 0) { greatOpAnim.Play("bonusAnim"); animGrOp = 1; }
                    else { greatOpAnim.Play("bonusAnim2"); animGrOp = 0; }
                    returnCounter++;
                }
                break;
            case 2:
                if (result >= 1 && result <= 4)
                {
                    if (greatOpAnim.enabled != true)
                    {
                        greatOpAnim.enabled = true;
                    }
                    if (animGrOp == 0) { greatOpAnim.Play("bonusAnim"); animGrOp = 1; }
                    else { greatOpAnim.Play("bonusAnim2"); animGrOp = 0; }
                    returnCounter++;
                }
                break;
            case 3:
                if (result >= 1 && result <= 7)
                {
                    if (greatOpAnim.enabled != true)
                    {
                        greatOpAnim.enabled = true;
                    }
                    if (animGrOp == 0) { greatOpAnim.Play("bonusAnim"); animGrOp = 1; }
                    else { greatOpAnim.Play("bonusAnim2"); animGrOp = 0; }
                    returnCounter++;
                }
                break;
            case 4:
                if (result >= 1 && result <= 10)
                {
                    if (greatOpAnim.enabled != true)
                    {
                        greatOpAnim.enabled = true;
                    }
                    if (animGrOp == 0) { greatOpAnim.Play("bonusAnim"); animGrOp = 1; }
                    else { greatOpAnim.Play("bonusAnim2"); animGrOp = 0; }
                    returnCounter++;
                }
                break;
            case 5:
                if (result >= 1 && result <= 15)
                {
                    if (greatOpAnim.enabled != true)
                    {
                        greatOpAnim.enabled = true;
                    }
                    if (animGrOp == 0) { greatOpAnim.Play("bonusAnim"); animGrOp = 1; }
                    else { greatOpAnim.Play("bonusAnim2"); animGrOp = 0; }
                    returnCounter++;
                }
                break;
        }
        return returnCounter;
    }
    /// <summary>
    /// /Бонус - уникальный инструмент.
    /// </summary>
    /// <returns></returns>
    private int bonusGreatInst()
    {
        int returnCounter = 0;
        // Uses the same odds per level as bonusGreatOper, read from levChanseGreatInst.
        int result = UnityEngine.Random.Range(1, 100);

        switch (PlayerPrefs.GetInt("levChanseGreatInst"))
        {
            case 0:
                if (result >= 1 && result <= 1)
                {
                    if (greatInstAnim.enabled != true)
                    {
                        greatInstAnim.enabled = true;
                    }
                    if (animGrInst == 0) {greatInstAnim.Play("bonusAnim"); animGrInst = 1; }
                    else {greatInstAnim.Play("bonusAnim2"); animGrInst = 0; }
                    
                    returnCounter++;
                }
                break;
            case 1:
                if (result >= 1 && result <= 2)
                {
                    if (greatInstAnim.enabled != true)
                    {
                        greatInstAnim.enabled = true;
                    }
                    if (animGrInst == 0) { greatInstAnim.Play("bonusAnim"); animGrInst = 1; }
                    else { greatInstAnim.Play("bonusAnim2"); animGrInst = 0; }
                    returnCounter++;
                }
                break;
            case 2:
                if (result >= 1 && result <= 4)
                {
                    if (greatInstAnim.enabled != true)
                    {
                        greatInstAnim.enabled = true;
                    }
                    if (animGrInst == 0) { greatInstAnim.Play("bonusAnim"); animGrInst = 1; }
                    else { greatInstAnim.Play("bonusAnim2"); animGrInst = 0; }
                    returnCounter++;
                }
                break;
            case 3:
                if (result >= 1 && result <= 7)
                {
                    if (greatInstAnim.enabled != true)
                    {
                        greatInstAnim.enabled = true;
                    }
                    if (animGrInst == 0) { greatInstAnim.Play("bonusAnim"); animGrInst = 1; }
                    else { greatInstAnim.Play("bonusAnim2"); animGrInst = 0; }
                    returnCounter++;
                }
                break;
            case 4:
                if (result >= 1 && result <= 10)
                {
                    if (greatInstAnim.enabled != true)
                    {
                        greatInstAnim.enabled = true;
                    }
                    if (animGrInst == 0) { greatInstAnim.Play("bonusAnim"); animGrInst = 1; }
                    else { greatInstAnim.Play("bonusAnim2"); animGrInst = 0; }
                    returnCounter++;
                }
                break;
            case 5:
                if (result >= 1 && result <= 15)
                {
                    if (greatInstAnim.enabled != true)
                    {
                        greatInstAnim.enabled = true;
                    }
                    if (animGrInst == 0) { greatInstAnim.Play("bonusAnim"); animGrInst = 1; }
                    else { greatInstAnim.Play("bonusAnim2"); animGrInst = 0; }
                    returnCounter++;
                }
                break;
        }
        return returnCounter;
    }
    /// <summary>
    /// Бонус - защита от ошибок
    /// </summary>
    /// <returns></returns>
    private int bonusErrors() {
        int returnCounter = 0;
        // Here the odds fall as the level rises: 10, 8, 6, 4, 2 and 1 winning values out of 99 for
        // levels 0 to 5.
        int result = UnityEngine.Random.Range(1, 100);

        switch (PlayerPrefs.GetInt("levChanseErrors"))
        {
            case 0:
                if (result >= 1 && result <= 10)
                {
                    if (errorAnim.enabled != true)
                    {
                        errorAnim.enabled = true;
                    }
                    if (animErrors == 0) { errorAnim.Play("bonusAnim"); animErrors = 1; }
                    else { errorAnim.Play("bonusAnim2"); animErrors = 0; }
                    returnCounter++;
                }
                break;
            case 1:
                if (result >= 1 && result <= 8)
                {
                    if (errorAnim.enabled != true)
                    {
                        errorAnim.enabled = true;
                    }
                    if (animErrors == 0) { errorAnim.Play("bonusAnim"); animErrors = 1; }
                    else { errorAnim.Play("bonusAnim2"); animErrors = 0; }
                    returnCounter++;
                }
                break;
            case 2:
                if (result >= 1 && result <= 6)
                {
                    if (errorAnim.enabled != true)
                    {
                        errorAnim.enabled = true;
                    }
                    if (animErrors == 0) { errorAnim.Play("bonusAnim"); animErrors = 1; }
                    else { errorAnim.Play("bonusAnim2"); animErrors = 0; }
                    returnCounter++;
                }
                break;
            case 3:
                if (result >= 1 && result <= 4)
                {
                    if (errorAnim.enabled != true)
                    {
                        errorAnim.enabled = true;
                    }
                    if (animErrors == 0) { errorAnim.Play("bonusAnim"); animErrors = 1; }
                    else { errorAnim.Play("bonusAnim2"); animErrors = 0; }
                    returnCounter++;
                }
                break;
            case 4:
                if (result >= 1 && result <= 2)
                {
                    if (errorAnim.enabled != true)
                    {
                        errorAnim.enabled = true;
                    }
                    if (animErrors == 0) { errorAnim.Play("bonusAnim"); animErrors = 1; }
                    else { errorAnim.Play("bonusAnim2"); animErrors = 0; }
                    returnCounter++;
                }
                break;
            case 5:
                if (result == 1)
                {
                    if (errorAnim.enabled != true)
                    {
                        errorAnim.enabled = true;
                    }
                    if (animErrors == 0) { errorAnim.Play("bonusAnim"); animErrors = 1; }
                    else { errorAnim.Play("bonusAnim2"); animErrors = 0; }
                    returnCounter++;
                }
                break;
        }
        return returnCounter;
    }
    /// <summary>
    /// Возращает циферьку для буквы.
    /// </summary>
    /// <returns></returns>
    private int returnLetterPlusPlus()
    {
        // Any level outside 1 to 6 leaves letter where it is.
        if (PlayerPrefs.GetInt("levSymbolsForClick") == 1) { return letter += 1; }
      
        if (PlayerPrefs.GetInt("levSymbolsForClick") == 2) { return letter += 2; }
        
        if (PlayerPrefs.GetInt("levSymbolsForClick") == 3) { return letter += 3; }
        
        if (PlayerPrefs.GetInt("levSymbolsForClick") == 4) { return letter += 4; }
        
        if (PlayerPrefs.GetInt("levSymbolsForClick") == 5) { return letter += 5; }
        
        if (PlayerPrefs.GetInt("levSymbolsForClick") == 6) { return letter += 6; }
        
        return letter;
    }
    /// <summary>
    /// Забота о агрессивном прокси.
    /// </summary>
    /// <returns></returns>
    private float returnNumberProxy()
    {
        // At 10 or above, or at a level outside 0 to 6, a tap adds nothing.
        if (agressiveSlider.value < 10)
        {
        switch (PlayerPrefs.GetInt("levCritChanseProxy"))
        {
            case 0:
                return 0.1f;
                
            case 1:
                return 0.08f;
                
            case 2:
                return 0.06f;
                
            case 3:
                return 0.05f;
                
            case 4:
                return 0.04f;
                
            case 5:
                return 0.03f;
                
            case 6:
                return 0f;
        }
        }
        return 0f;
    }

    private int getProcentOfNumb(int chislo, int procent)
    {
        // Multiplies before dividing in integer math, e.g. 40 * 3 / 100 gives 1.
        return chislo * procent / 100;
    }

}

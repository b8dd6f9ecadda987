/*
 * Runs a shop screen where the player spends stored bitcoins to mark each of 49 languages as
 * learned, gated by a reputation threshold. All state lives in PlayerPrefs: the float keys
 * bitcoins and reputation, plus one int flag per language key that is set to 1 once bought. Start
 * binds buttons 1 to 49 to the btnN handlers, and each handler calls buyLanguage with a fixed
 * reputation requirement, price, key and label. Update redraws the balances, a ten-cell reputation
 * bar and every label from PlayerPrefs each frame. A failed purchase shows three red objects and
 * sets the static errors flag, and btn_error hides those objects again.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Nothing in this class creates or looks up components, so every public field below must be
/// assigned in the Inspector before Start and Update run.
/// </summary>
public class Byulanguages : MonoBehaviour {
    /// <summary>
    /// Holds the price or learned labels. Slot i belongs to the item bought by btn(i+1), so slots 1
    /// to 49 are read and written every frame, and each of them must be assigned or Update throws.
    /// </summary>
    public Text[] text = new Text[50];
    /// <summary>
    /// Purchase buttons, indexed the same way as text: btcl[i] calls btn(i+1), which buys the item
    /// whose label is text[i].
    /// </summary>
    public Button[] btcl  = new Button[50];
    /// <summary>
    /// player2 shows the bitcoin balance, player3 the raw reputation and player4 the ten-cell
    /// reputation bar, and Update rewrites all three every frame.
    /// </summary>
    public Text player2;
    public Text player3;
    public Text player4;
    /// <summary>
    /// red1 to red3 are switched on together by a failed purchase and switched off together by
    /// btn_error.
    /// </summary>
    public GameObject red1;
    public GameObject red2;
    public GameObject red3;

    // Use this for initialization
	void Start () {
        // Each button index is one less than its handler number, from btcl[1] calling btn2 to
        // btcl[49] calling btn50. If any of these slots is unassigned, a NullReferenceException is
        // thrown here and none of the later listeners are added.
        btcl[1].onClick.AddListener(btn2);    
        btcl[2].onClick.AddListener(btn3);    
        btcl[3].onClick.AddListener(btn4);    
        btcl[4].onClick.AddListener(btn5);
        btcl[5].onClick.AddListener(btn6);    
        btcl[6].onClick.AddListener(btn7);    
        btcl[7].onClick.AddListener(btn8);    
        btcl[8].onClick.AddListener(btn9);    
        btcl[9].onClick.AddListener(btn10);    
        btcl[10].onClick.AddListener(btn11);    
        btcl[11].onClick.AddListener(btn12);    
        btcl[12].onClick.AddListener(btn13);    
        btcl[13].onClick.AddListener(btn14);    
        btcl[14].onClick.AddListener(btn15);    
        btcl[15].onClick.AddListener(btn16);    
        btcl[16].onClick.AddListener(btn17);    
        btcl[17].onClick.AddListener(btn18);    
        btcl[18].onClick.AddListener(btn19);    
        btcl[19].onClick.AddListener(btn20);    
        btcl[20].onClick.AddListener(btn21);    
        btcl[21].onClick.AddListener(btn22);    
        btcl[22].onClick.AddListener(btn23);    
        btcl[23].onClick.AddListener(btn24);    
        btcl[24].onClick.AddListener(btn25);    
        btcl[25].onClick.AddListener(btn26);    
        btcl[26].onClick.AddListener(btn27);    
        btcl[27].onClick.AddListener(btn28);    
        btcl[28].onClick.AddListener(btn29);    
        btcl[29].onClick.AddListener(btn30);    
        btcl[30].onClick.AddListener(btn31);    
        btcl[31].onClick.AddListener(btn32);    
        btcl[32].onClick.AddListener(btn33);    
        btcl[33].onClick.AddListener(btn34);    
        btcl[34].onClick.AddListener(btn35);    
        btcl[35].onClick.AddListener(btn36);    
        btcl[36].onClick.AddListener(btn37);    
        btcl[37].onClick.AddListener(btn38);    
        btcl[38].onClick.AddListener(btn39);    
        btcl[39].onClick.AddListener(btn40);  
        btcl[40].onClick.AddListener(btn41);  
        btcl[41].onClick.AddListener(btn42);  
        btcl[42].onClick.AddListener(btn43);  
        btcl[43].onClick.AddListener(btn44);  
        btcl[44].onClick.AddListener(btn45);  
        btcl[45].onClick.AddListener(btn46);  
        btcl[46].onClick.AddListener(btn47);  
        btcl[47].onClick.AddListener(btn48);  
        btcl[48].onClick.AddListener(btn49);  
        btcl[49].onClick.AddListener(btn50);  
        }
	
    /// <summary>
    /// Set to 1 by every failed purchase, and nothing in this class sets it back to 0.
    /// </summary>
    public static int errors = 0;
	// Update is called once per frame
	void Update () {
        // A missing key reads as 0, so a fresh save shows 0B and a reputation of 0.
        player2.text = PlayerPrefs.GetFloat("bitcoins") + "B";
        player3.text = PlayerPrefs.GetFloat("reputation").ToString();

        // The thresholds are checked in ascending order with no else, so the last one that holds
        // wins. Reputation 350 passes 100, 200 and 300 and ends with three filled cells. Exactly
        // 100 first writes the empty bar and then one cell. Anything below 100, including negative
        // values, stays empty, and anything from 1000 up shows all ten cells.
        if (PlayerPrefs.GetFloat("reputation") <= 100)
        {
            player4.text = "□□□□□□□□□□";
        }
        if (PlayerPrefs.GetFloat("reputation") >= 100)
        {
            player4.text = "■□□□□□□□□□";
        }
        if (PlayerPrefs.GetFloat("reputation") >= 200)
        {
            player4.text = "■■□□□□□□□□";
        }
        if (PlayerPrefs.GetFloat("reputation") >= 300)
        {
            player4.text = "■■■□□□□□□□";
        }
        if (PlayerPrefs.GetFloat("reputation") >= 400)
        {
            player4.text = "■■■■□□□□□□";
        }
        if (PlayerPrefs.GetFloat("reputation") >= 500)
        {
            player4.text = "■■■■■□□□□□";
        }
        if (PlayerPrefs.GetFloat("reputation") >= 600)
        {
            player4.text = "■■■■■■□□□□";
        }
        if (PlayerPrefs.GetFloat("reputation") >= 700)
        {
            player4.text = "■■■■■■■□□□";
        }
        if (PlayerPrefs.GetFloat("reputation") >= 800)
        {
            player4.text = "■■■■■■■■□□";
        }
        if (PlayerPrefs.GetFloat("reputation") >= 900)
        {
            player4.text = "■■■■■■■■■□";
        }
        if (PlayerPrefs.GetFloat("reputation") >= 1000)
        {
            player4.text = "■■■■■■■■■■";
        }


        // Each block shows the price as requirement RP | cost B until the language key is 1, then
        // the изучен label. These figures are typed by hand and must match the arguments of the
        // matching btnN call, or the shop would show one price and charge another. Update writes
        // изучен whatever lang_ch holds, so the next frame replaces any label that buyLanguage
        // set.
        if (PlayerPrefs.GetInt("c") != 1)
        {
            text[1].text = "15RP | 0.50B";
        }
        else { text[1].text = "изучен"; }


        if (PlayerPrefs.GetInt("c++") != 1)
        {
            text[2].text = "30RP | 1.00B";
        }
        else { text[2].text = "изучен"; }

        if (PlayerPrefs.GetInt("c#") != 1)
        {
            text[3].text = "45RP | 2.00B";
        }
        else { text[3].text = "изучен"; }

        if (PlayerPrefs.GetInt("python") != 1)
        {
            text[4].text = "60RP | 3.00B";
        }
        else { text[4].text = "изучен"; }

        if (PlayerPrefs.GetInt("php") != 1)
        {
            text[5].text = "75RP | 4.00B";
        }
        else { text[5].text = "изучен"; }

        if (PlayerPrefs.GetInt("javascript") != 1)
        {
            text[6].text = "90RP | 5.00B";
        }
        else { text[6].text = "изучен"; }

        if (PlayerPrefs.GetInt("perl") != 1)
        {
            text[7].text = "105RP | 6.00B";
        }
        else { text[7].text = "изучен"; }

        if (PlayerPrefs.GetInt("ruby") != 1)
        {
            text[8].text = "120RP | 7.00B";
        }
        else { text[8].text = "изучен"; }

        if (PlayerPrefs.GetInt("vbn") != 1)
        {
            text[9].text = "135RP | 8.00B";
        }
        else { text[9].text = "изучен"; }

        if (PlayerPrefs.GetInt("delphi") != 1)
        {
            text[10].text = "150RP | 9.00B";
        }
        else { text[10].text = "изучен"; }

        if (PlayerPrefs.GetInt("assembly") != 1)
        {
            text[11].text = "165RP | 10.00B";
        }
        else { text[11].text = "изучен"; }

        if (PlayerPrefs.GetInt("objectivec") != 1)
        {
            text[12].text = "180RP | 15.00B";
        }
        else { text[12].text = "изучен"; }

        if (PlayerPrefs.GetInt("vb") != 1)
        {
            text[13].text = "195RP | 16.00B";
        }
        else { text[13].text = "изучен"; }

        if (PlayerPrefs.GetInt("swift") != 1)
        {
            text[14].text = "210RP | 17.00B";
        }
        else { text[14].text = "изучен"; }

        if (PlayerPrefs.GetInt("matlab") != 1)
        {
            text[15].text = "225RP | 18.00B";
        }
        else { text[15].text = "изучен"; }

        if (PlayerPrefs.GetInt("sql") != 1)
        {
            text[16].text = "240RP | 19.00B";
        }
        else { text[16].text = "изучен"; }

        if (PlayerPrefs.GetInt("r") != 1)
        {
            text[17].text = "255RP | 20.00B";
        }
        else { text[17].text = "изучен"; }

        if (PlayerPrefs.GetInt("groovy") != 1)
        {
            text[18].text = "270RP | 25.00B";
        }
        else { text[18].text = "изучен"; }

        if (PlayerPrefs.GetInt("d") != 1)
        {
            text[19].text = "285RP | 26.00B";
        }
        else { text[19].text = "изучен"; }

        if (PlayerPrefs.GetInt("cobol") != 1)
        {
            text[20].text = "300RP | 27.00B";
        }
        else { text[20].text = "изучен"; }

        if (PlayerPrefs.GetInt("abap") != 1)
        {
            text[21].text = "315RP | 28.00B";
        }
        else { text[21].text = "изучен"; }

        if (PlayerPrefs.GetInt("sas") != 1)
        {
            text[22].text = "330RP | 29.00B";
        }
        else { text[22].text = "изучен"; }

        if (PlayerPrefs.GetInt("scratch") != 1)
        {
            text[23].text = "345RP | 30.00B";
        }
        else { text[23].text = "изучен"; }


        // Requirements keep rising by 15 per item, so item i needs 15*i RP: here 24*15 = 360. The
        // bitcoin price jumps from 30.00 to 40.00 at this item.
        if (PlayerPrefs.GetInt("dart") != 1)
        {
            text[24].text = "360RP | 40.00B";
        }
        else { text[24].text = "изучен"; }

        if (PlayerPrefs.GetInt("fortran") != 1)
        {
            text[25].text = "375RP | 41.00B";
        }
        else { text[25].text = "изучен"; }

        if (PlayerPrefs.GetInt("lips") != 1)
        {
            text[26].text = "390RP | 42.00B";
        }
        else { text[26].text = "изучен"; }

        if (PlayerPrefs.GetInt("transsql") != 1)
        {
            text[27].text = "405RP | 43.00B";
        }
        else { text[27].text = "изучен"; }

        if (PlayerPrefs.GetInt("ada") != 1)
        {
            text[28].text = "420RP | 44.00B";
        }
        else { text[28].text = "изучен"; }

        if (PlayerPrefs.GetInt("lua") != 1)
        {
            text[29].text = "435RP | 45.00B";
        }
        else { text[29].text = "изучен"; }

        if (PlayerPrefs.GetInt("scala") != 1)
        {
            text[30].text = "450RP | 50.00B";
        }
        else { text[30].text = "изучен"; }

        if (PlayerPrefs.GetInt("logo") != 1)
        {
            text[31].text = "465RP | 51.00B";
        }
        else { text[31].text = "изучен"; }

        if (PlayerPrefs.GetInt("f#") != 1)
        {
            text[32].text = "480RP | 52.00B";
        }
        else { text[32].text = "изучен"; }

        if (PlayerPrefs.GetInt("prolog") != 1)
        {
            text[33].text = "495RP | 53.00B";
        }
        else { text[33].text = "изучен"; }

        if (PlayerPrefs.GetInt("openabl") != 1)
        {
            text[34].text = "510RP | 54.00B";
        }
        else { text[34].text = "изучен"; }

        if (PlayerPrefs.GetInt("rpg") != 1)
        {
            text[35].text = "525RP | 55.00B";
        }
        else { text[35].text = "изучен"; }

        if (PlayerPrefs.GetInt("labview") != 1)
        {
            text[36].text = "540RP | 60.00B";
        }
        else { text[36].text = "изучен"; }

        if (PlayerPrefs.GetInt("haskell") != 1)
        {
            text[37].text = "555RP | 61.00B";
        }
        else { text[37].text = "изучен"; }

        if (PlayerPrefs.GetInt("erland") != 1)
        {
            text[38].text = "570RP | 62.00B";
        }
        else { text[38].text = "изучен"; }

        if (PlayerPrefs.GetInt("scheme") != 1)
        {
            text[39].text = "585RP | 63.00B";
        }
        else { text[39].text = "изучен"; }

        if (PlayerPrefs.GetInt("apex") != 1)
        {
            text[40].text = "600RP | 64.00B";
        }
        else { text[40].text = "изучен"; }

        if (PlayerPrefs.GetInt("bash") != 1)
        {
            text[41].text = "615RP | 65.00B";
        }
        else { text[41].text = "изучен"; }

        if (PlayerPrefs.GetInt("purebasic") != 1)
        {
            text[42].text = "630RP | 75.00B";
        }
        else { text[42].text = "изучен"; }

        if (PlayerPrefs.GetInt("go") != 1)
        {
            text[43].text = "645RP | 76.00B";
        }
        else { text[43].text = "изучен"; }

        if (PlayerPrefs.GetInt("ladderlogic") != 1)
        {
            text[44].text = "660RP | 77.00B";
        }
        else { text[44].text = "изучен"; }

        if (PlayerPrefs.GetInt("foxpro") != 1)
        {
            text[45].text = "675RP | 78.00B";
        }
        else { text[45].text = "изучен"; }

        if (PlayerPrefs.GetInt("alice") != 1)
        {
            text[46].text = "690RP | 79.00B";
        }
        else { text[46].text = "изучен"; }

        if (PlayerPrefs.GetInt("q") != 1)
        {
            text[47].text = "705RP | 80.00B";
        }
        else { text[47].text = "изучен"; }

        if (PlayerPrefs.GetInt("vbscript") != 1)
        {
            text[48].text = "720RP | 90.00B";
        }
        else { text[48].text = "изучен"; }

        if (PlayerPrefs.GetInt("clojure") != 1)
        {
            // The last item, text[49], needs 735 RP, which is 49*15.
            text[49].text = "735RP | 100.00B";
        }
        else { text[49].text = "изучен"; }
    }



    /// <summary>
    /// Buys the language stored under key lang. If its flag is not already 1 and the player has at
    /// least rep reputation and at least btc bitcoins, it sets the flag, subtracts btc from
    /// bitcoins and relabels text. Reputation is only compared, never spent. Example: with 200
    /// reputation and 12 bitcoins, assembly (165, 10) succeeds and leaves 2 bitcoins and 200
    /// reputation. A language that is already owned returns with no feedback at all.
    /// </summary>
    void buyLanguage(float rep, float btc, string lang, Text text)
    {
        if (PlayerPrefs.GetInt(lang) != 1)
        {
            // Both comparisons are inclusive, so exactly 15 reputation and 0.50 bitcoins is enough
            // for the first item and leaves 0 bitcoins. If either check fails, the else branch
            // shows red1 to red3 and sets errors to 1.
            if (rep <= PlayerPrefs.GetFloat("reputation") && btc <= PlayerPrefs.GetFloat("bitcoins"))
            {
                // sounds.purchase is set to 1 only on success, and a refused purchase leaves it
                // untouched.
                sounds.purchase = 1;
                // Setting the flag to 1 makes both this method and Update treat the language as
                // learned from now on.
                PlayerPrefs.SetInt(lang, 1);
                PlayerPrefs.SetFloat("bitcoins", PlayerPrefs.GetFloat("bitcoins") - btc);
                // A lang_ch value of 1 picks the изучен label, and any other value, including a
                // missing key, picks done.
                if (PlayerPrefs.GetInt("lang_ch") == 1) { text.text = "изучен"; }
                else { text.text = "done"; }
                // PlayerPrefs.Save writes the changed flag and balance to storage now, rather than
                // waiting for the application to quit.
                PlayerPrefs.Save();
            }
            else { red1.SetActive(true); red2.SetActive(true); red3.SetActive(true); errors = 1; }
        }
    }
    /// <summary>
    /// Each btnN handler is a fixed row of the price table: it passes item N-1's reputation
    /// requirement, price, PlayerPrefs key and label text[N-1] to buyLanguage. These values must
    /// match the strings shown in Update.
    /// </summary>
    public void btn2()
    {
        buyLanguage(15, .50F, "c", text[1]);
    }
    public void btn3()
    {
        buyLanguage(30, 1.00F, "c++", text[2]);
    }
    public void btn4()
    {
        buyLanguage(45, 2.00F, "c#", text[3]);
    }
    public void btn5()
    {
        buyLanguage(60, 3.00F, "python", text[4]);
    }
    public void btn6()
    {
        buyLanguage(75, 4.00F, "php", text[5]);
    }
    public void btn7()
    {
        buyLanguage(90, 5.00F, "javascript", text[6]);
    }
    public void btn8()
    {
        buyLanguage(105, 6.00F, "perl", text[7]);
    }
    public void btn9()
    {
        buyLanguage(120, 7.00F, "ruby", text[8]);
    }
    public void btn10()
    {
        buyLanguage(135, 8.00F, "vbn", text[9]);
    }
    public void btn11()
    {
        buyLanguage(150, 9.00F, "delphi", text[10]);
    }
    public void btn12()
    {
        buyLanguage(165, 10.00F, "assembly", text[11]);
    }
    public void btn13()
    {
        // The price steps here from 10.00 to 15.00, while the reputation requirement keeps its
        // rise of 15 per item (12*15 = 180).
        buyLanguage(180, 15.00F, "objectivec", text[12]);
    }
    public void btn14()
    {
        buyLanguage(195, 16.00F, "vb", text[13]);
    }
    public void btn15()
    {
        buyLanguage(210, 17.00F, "swift", text[14]);
    }
    public void btn16()
    {
        buyLanguage(225, 18.00F, "matlab", text[15]);
    }
    public void btn17()
    {
        buyLanguage(240, 19.00F, "sql", text[16]);
    }
    public void btn18()
    {
        buyLanguage(255, 20.00F, "r", text[17]);
    }
    public void btn19()
    {
        buyLanguage(270, 25.00F, "groovy", text[18]);
    }
    public void btn20()
    {
        buyLanguage(285, 26.00F, "d", text[19]);
    }
    public void btn21()
    {
        buyLanguage(300, 27.00F, "cobol", text[20]);
    }
    public void btn22()
    {
        buyLanguage(315, 28.00F, "abap", text[21]);
    }
    public void btn23()
    {
        buyLanguage(330, 29.00F, "sas", text[22]);
    }
    public void btn24()
    {
        buyLanguage(345, 30.00F, "scratch", text[23]);
    }
    public void btn25()
    {
        buyLanguage(360, 40.00F, "dart", text[24]);
    }
    public void btn26()
    {
        buyLanguage(375, 41.00F, "fortran", text[25]);
    }
    public void btn27()
    {
        buyLanguage(390, 42.00F, "lips", text[26]);
    }
    public void btn28()
    {
        buyLanguage(405, 43.00F, "transsql", text[27]);
    }
    public void btn29()
    {
        buyLanguage(420, 44.00F, "ada", text[28]);
    }
    public void btn30()
    {
        buyLanguage(435, 45.00F, "lua", text[29]);
    }
    public void btn31()
    {
        buyLanguage(450, 50.00F, "scala", text[30]);
    }
    public void btn32()
    {
        buyLanguage(465, 51.00F, "logo", text[31]);
    }
    public void btn33()
    {
        buyLanguage(480, 52.00F, "f#", text[32]);
    }
    public void btn34()
    {
        buyLanguage(495, 53.00F, "prolog", text[33]);
    }
    public void btn35()
    {
        buyLanguage(510, 54.00F, "openabl", text[34]);
    }
    public void btn36()
    {
        buyLanguage(525, 55.00F, "rpg", text[35]);
    }
    public void btn37()
    {
        buyLanguage(540, 60.00F, "labview", text[36]);
    }
    public void btn38()
    {
        buyLanguage(555, 61.00F, "haskell", text[37]);
    }
    public void btn39()
    {
        buyLanguage(570, 62.00F, "erland", text[38]);
    }
    public void btn40()
    {
        buyLanguage(585, 63.00F, "scheme", text[39]);
    }
    public void btn41()
    {
        buyLanguage(600, 64.00F, "apex", text[40]);
    }
    public void btn42()
    {
        buyLanguage(615, 65.00F, "bash", text[41]);
    }
    public void btn43()
    {
        buyLanguage(630, 75.00F, "purebasic", text[42]);
    }
    public void btn44()
    {
        buyLanguage(645, 76.00F, "go", text[43]);
    }
    public void btn45()
    {
        buyLanguage(660, 77.00F, "ladderlogic", text[44]);
    }
    public void btn46()
    {
        buyLanguage(675, 78.00F, "foxpro", text[45]);
    }
    public void btn47()
    {
        buyLanguage(690, 79.00F, "alice", text[46]);
    }
    public void btn48()
    {
        buyLanguage(705, 80.00F, "q", text[47]);
    }
    public void btn49()
    {
        buyLanguage(720, 90.00F, "vbscript", text[48]);
    }
    public void btn50()
    {
        // btn50 is the final entry and is bound to btcl[49]. Adding an item needs a new key, a new
        // handler, a listener in Start and a label block in Update.
        buyLanguage(735, 100.00F, "clojure", text[49]);
    }
    /// <summary>
    /// Hides the three red objects shown by a failed purchase, and errors keeps whatever value it
    /// had.
    /// </summary>
    public void btn_error() {
                red1.SetActive(false);
                red2.SetActive(false);
                red3.SetActive(false);
            
    }
    

    }

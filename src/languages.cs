/*
 * Runs three paged panel groups in a menu. The first is eight lists stepped by next and back, the
 * second is a five-page start tutorial shown until startgame saves a flag, and the third is eight
 * vzlom panels where each button shows one and hides the rest. The step handlers change a counter
 * and then switch on it to show that page and hide its neighbours. Every frame Update turns off or
 * hides the controls at each end, which keeps the counters in range.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class languages : MonoBehaviour
{
    /// <summary>
    /// The btn_v methods index 0 to 7, so this array needs eight assigned entries.
    /// </summary>
    public GameObject[] vzlom = new GameObject[8];
    public GameObject list1, list2, list3, list4, list5, list6, list7, list8, startlist1, startlist2, startlist3, startlist4, startlist5, startpanel1, startpanel2, buttonnext;
    public Button next, back, startnext, startback;
    public int page, startpage, vpage;

    void Start()
    {
        // Counters restart at 1, while which lists are visible is left as the scene sets it.
        page = 1;
        vpage = 1;
        startpage = 1;
        // After startgame has stored starting as 1, the tutorial panels stay hidden on every later
        // start.
        if(PlayerPrefs.GetInt("starting") == 1)
        {
            startpanel1.active = false;
            startpanel2.active = false;
        }
        else
        {
            startpanel1.active = true;
            startpanel2.active = true;
        }
    }

    void Update()
    {
        // Page is kept within 1 to 8 only by back and next being disabled here at the ends; the
        // handlers do not clamp it.
        if (page == 1)
        {
            back.interactable = false;
        }
        else
        {
            back.interactable = true;
        }

        if (page == 8)
        {
            next.interactable = false;
        }
        else
        {
            next.interactable = true;
        }

        if (startpage == 1)
        {
            startback.interactable = false;
        }
        else
        {
            startback.interactable = true;
        }

        // The tutorial's forward control is the buttonnext object, which is hidden rather than
        // disabled on the fifth page.
        if (startpage == 5)
        {
            buttonnext.active = false;
        }
        else
        {
            buttonnext.active = true;
        }
    }

    public void btn_startnext()
    {

        startpage += 1;
        // Each case hides both neighbours, so the same table serves steps in either direction;
        // e.g. going from 2 to 3 hides startlist2 and shows startlist3.
        switch (startpage)
        {
            case 1:
                startlist1.active = true;
                startlist2.active = false;
                break;
            case 2:
                startlist1.active = false;
                startlist2.active = true;
                startlist3.active = false;
                break;
            case 3:
                startlist2.active = false;
                startlist3.active = true;
                startlist4.active = false;
                break;
            case 4:
                startlist3.active = false;
                startlist4.active = true;
                startlist5.active = false;
                break;
            case 5:
                startlist4.active = false;
                startlist5.active = true;
                break;
        }
    }

    public void btn_startback()
    {

        // Uses the same case table as btn_startnext; a value outside 1 to 5 matches no case and
        // changes nothing on screen.
        startpage -= 1;
        switch (startpage)
        {
            case 1:
                startlist1.active = true;
                startlist2.active = false;
                break;
            case 2:
                startlist1.active = false;
                startlist2.active = true;
                startlist3.active = false;
                break;
            case 3:
                startlist2.active = false;
                startlist3.active = true;
                startlist4.active = false;
                break;
            case 4:
                startlist3.active = false;
                startlist4.active = true;
                startlist5.active = false;
                break;
            case 5:
                startlist4.active = false;
                startlist5.active = true;
                break;
        }
    }

    public void startgame()
    {

        // Save writes the flag to storage at once, so the tutorial stays skipped on the next
        // launch.
        PlayerPrefs.SetInt("starting", 1);
        PlayerPrefs.Save();

        startpanel1.active = false;
        startpanel2.active = false;
    }

    public void btn_next()
    {

        page += 1;
        // Showing page N hides N-1 and N+1, which covers arriving from either side.
        switch (page)
        {
            case 1:
                list1.active = true;
                list2.active = false;
                break;
            case 2:
                list1.active = false;
                list2.active = true;
                list3.active = false;
                break;
            case 3:
                list2.active = false;
                list3.active = true;
                list4.active = false;
                break;
            case 4:
                list3.active = false;
                list4.active = true;
                list5.active = false;
                break;
            case 5:
                list4.active = false;
                list5.active = true;
                list6.active = false;
                break;
            case 6:
                list5.active = false;
                list6.active = true;
                list7.active = false;
                break;
            case 7:
                list6.active = false;
                list7.active = true;
                list8.active = false;
                break;
            case 8:
                list7.active = false;
                list8.active = true;
                break;
        }
    }

    public void btn_back()
    {
        page -= 1;
        // Relies on back being disabled on page 1, because below 1 no case matches.
        switch (page)
        {
            case 1:
                list1.active = true;
                list2.active = false;
                break;
            case 2:
                list1.active = false;
                list2.active = true;
                list3.active = false;
                break;
            case 3:
                list2.active = false;
                list3.active = true;
                list4.active = false;
                break;
            case 4:
                list3.active = false;
                list4.active = true;
                list5.active = false;
                break;
            case 5:
                list4.active = false;
                list5.active = true;
                list6.active = false;
                break;
            case 6:
                list5.active = false;
                list6.active = true;
                list7.active = false;
                break;
            case 7:
                list6.active = false;
                list7.active = true;
                list8.active = false;
                break;
            case 8:
                list7.active = false;
                list8.active = true;
                break;
        }
    }

    public void btn_v1()
    {
        // The loop starts at 1, so index 0 stays shown and the other seven are hidden.
        vzlom[0].active = true;
        for (int i = 1; i < 8; i++)
        {
            vzlom[i].active = false;
        }
    }

    public void btn_v2()
    {
        // The chosen panel is shown first and the loop skips its index, so exactly one vzlom panel
        // stays active; btn_v3 to btn_v8 repeat this pattern.
        vzlom[1].active = true;
        for (int i = 0; i < 8; i++)
        {
            if (i != 1)
            {
                vzlom[i].active = false;
            }
        }
    }

    public void btn_v3()
    {
        vzlom[2].active = true;
        for (int i = 0; i < 8; i++)
        {
            if (i != 2)
            {
                vzlom[i].active = false;
            }
        }
    }

    public void btn_v4()
    {
        vzlom[3].active = true;
        for (int i = 0; i < 8; i++)
        {
            if (i != 3)
            {
                vzlom[i].active = false;
            }
        }
    }

    public void btn_v5()
    {
        vzlom[4].active = true;
        for (int i = 0; i < 8; i++)
        {
            if (i != 4)
            {
                vzlom[i].active = false;
            }
        }
    }

    public void btn_v6()
    {
        vzlom[5].active = true;
        for (int i = 0; i < 8; i++)
        {
            if (i != 5)
            {
                vzlom[i].active = false;
            }
        }
    }

    public void btn_v7()
    {
        vzlom[6].active = true;
        for (int i = 0; i < 8; i++)
        {
            if (i != 6)
            {
                vzlom[i].active = false;
            }
        }
    }

    public void btn_v8()
    {
        vzlom[7].active = true;
        for (int i = 0; i < 8; i++)
        {
            if (i != 7)
            {
                vzlom[i].active = false;
            }
        }
    }
}

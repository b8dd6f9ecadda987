/*
 * Drives the main menu's sliding panels, shop tabs, quit, external link and progress reset. Each
 * of the five panels has an int state (0 closed, 1 open, 2 closing) and a frame countdown. A press
 * in state 0 activates the panel objects and plays the open clip, and a press in state 1 plays the
 * close clip. Update then counts down and deactivates the objects at 0.1 or below, returning to 0.
 * Presses in state 2 are ignored, and the options and info panels exclude each other.
 */
using UnityEngine;
using UnityEngine.UI;

public class buttonsMenu : MonoBehaviour {
	
	/// <summary>
	/// These are frame counts, not seconds, decremented by 1 per Update while closing. Example:
	/// stimer at 50 reaches 0 on the 50th frame and the panel is hidden on the 51st. otimer and
	/// itimer at 20 take 21 frames.
	/// </summary>
	public float stimer = 50f;
	public float ltimer = 50f;
	public float shtimer = 50f;
	public float otimer = 20f;
	public float itimer = 20f;
	
	public Button start;
	public Button languages;
	public Button shop;
	public Button option;
	public Button info;
	public Button exit;
	
	public Button shop1;
	public Button shop2;
	
	public Animator astart;
	public Animator alanguages;
	public Animator ashop;
	public Animator aoption;
	public Animator ainfo;
	
	public GameObject gmstart;
	public GameObject gm2start;
	public GameObject gmlanguages;
	public GameObject gm2languages;
	public GameObject gmshop;
	public GameObject gm2shop;
	public GameObject gm41;
	public GameObject gm42;
	public GameObject gm43;
	public GameObject gm44;
	public GameObject gm45;
	public GameObject gm51;
	public GameObject gm52;
	public GameObject gm53;
	public GameObject gm54;
	public GameObject gm55;
	
	public GameObject shop1list;
	public GameObject shop2list;
	
	public GameObject gmred1;
	public GameObject gmred2;
	public GameObject gmred3;
		
	public int istart;
	public int ilanguages;
	public int ishop;
	public int ioption;
	public int iinfo;		
	public int idelete;
	
	void Start () {
		
	}
	
	void Update(){

		if (istart == 2)
		{
			// The timer counts down only in state 2. The open handler resets it, so a reopened
			// panel starts a fresh countdown.
			if (stimer > 0.1f)
			{stimer--;}
			else
			{gmstart.active = false; 
			gm2start.active = false;
			istart = 0;}
		}
		
		if (ilanguages == 2)
		{
			if (ltimer > 0.1f)
			{ltimer--;}
			else
			{gmlanguages.active = false; 
			gm2languages.active = false;
			ilanguages = 0;}
		}
		
		if (ishop == 2)
		{
			if (shtimer > 0.1f)
			{shtimer--;}
			else
			{gmshop.active = false; 
			gm2shop.active = false;
			ishop = 0;}
		}
		
		if (ioption == 2)
		{
			if (otimer > 0.1f)
			{otimer--;}
			else
			{gm41.active = false; 
			gm42.active = false;
			gm43.active = false;
			gm44.active = false;
			gm45.active = false;
			ioption = 0;}
		}
		
		if (iinfo == 2)
		{
			if (itimer > 0.1f)
			{itimer--;}
			else
			{gm51.active = false; 
			gm52.active = false;
			gm53.active = false;
			gm54.active = false;
			gm55.active = false;
			iinfo = 0;}
		}		
		
	}
	

	
	public void btn_start()
	{	
		if (istart == 0)
		{gmstart.active = true; 
		gm2start.active = true;
		// The Animator is enabled before Play so the open clip can run. Each click handler here
		// except btn_exit and the three delete handlers sets sounds.buttonclick to 1.
		astart.enabled = true;
		astart.Play("1panelopen");
		istart = 1;
		stimer = 50f;
		sounds.buttonclick = 1;}
		else if(istart == 1)
		{astart.Play("1panelclose");
		istart = 2;
		sounds.buttonclick = 1;}
		
	}
	
	public void btn_languages()
	{	
		if (ilanguages == 0)
		{gmlanguages.active = true; 
		gm2languages.active = true;
		alanguages.enabled = true;
		alanguages.Play("2panelopen");
		ilanguages = 1;
		ltimer = 50f;
		sounds.buttonclick = 1;}
		else if(ilanguages == 1)
		{alanguages.Play("2panelclose");
		ilanguages = 2;
		sounds.buttonclick = 1;}
		
	}
	
	public void btn_shop()
	{	
		if (ishop == 0)
		{gmshop.active = true; 
		gm2shop.active = true;
		ashop.enabled = true;
		ashop.Play("3panelopen");
		ishop = 1;
		shtimer = 50f;
		sounds.buttonclick = 1;}
		else if(ishop == 1)
		{ashop.Play("3panelclose");
		ishop = 2;
		sounds.buttonclick = 1;}
		
	}
	
	public void btn_exit()
	{
		Application.Quit();
	}
	
	public void btn_option()
	{	
		// If info is open, this press only starts closing it and returns, so a second press is
		// needed to open options. btn_info treats an open options panel the same way.
		if (iinfo == 1)
		{ainfo.Play("5panelclose");
		iinfo = 2;
		sounds.buttonclick = 1;
		return;}
		
		if (ioption == 0)
		{gm41.active = true; 
		gm42.active = true;
		gm43.active = true; 
		gm44.active = true;
		gm45.active = true;
		aoption.enabled = true;
		aoption.Play("4panelopen");
		ioption = 1;
		otimer = 20f;
		sounds.buttonclick = 1;}
		else if(ioption == 1)
		{aoption.Play("4panelclose");
		ioption = 2;
		sounds.buttonclick = 1;}
	}
	
	public void btn_info()
	{	
		if (ioption == 1)
		{aoption.Play("4panelclose");
		ioption = 2;
		sounds.buttonclick = 1;
		return;}		
		
		if (iinfo == 0)
		{gm51.active = true; 
		gm52.active = true;
		gm53.active = true; 
		gm54.active = true;
		gm55.active = true;
		ainfo.enabled = true;
		ainfo.Play("5panelopen");
		iinfo = 1;
		itimer = 20f;
		sounds.buttonclick = 1;}
		else if(iinfo == 1)
		{ainfo.Play("5panelclose");
		iinfo = 2;
		sounds.buttonclick = 1;}
	}	
	
	public void btn_shop1()
	{
		// The tabs stay exclusive: the shown list is active with its own button disabled, and the
		// other button is re-enabled.
		shop1.interactable = false;
		shop2.interactable = true;
		shop1list.active = true;
		shop2list.active = false;
		sounds.buttonclick = 1;
	}
	
	public void btn_shop2()
	{
		shop2.interactable = false;
		shop1.interactable = true;
		shop2list.active = true;
		shop1list.active = false;
		sounds.buttonclick = 1;
	}
	
	public void btn_moregames()
	{
		sounds.buttonclick = 1;
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=SelroRa");
	}
	
	#region deletePlayerPrefs
	public void btn_delete ()
	{
		// Raises Byulanguages.errors, then shows the three confirmation objects. btn_delete2 hides
		// them again without touching saved data.
		Byulanguages.errors = 1;
		
		gmred1.active = true;
		gmred2.active = true;
		gmred3.active = true;
	}
	
	public void btn_delete2 ()
	{		
		gmred1.active = false;
		gmred2.active = false;
		gmred3.active = false;	
	}
	
	public void btn_delete3 ()
	{
		// Erases every key, including lang_ch, bitcoins, reputation and showAds, then reloads the
		// first scene. With lang_ch gone, EnglishLanguage applies no language and
		// btnLevelSceneDalee falls back to English.
		PlayerPrefs.DeleteAll();
		Application.LoadLevel(0);
	}
	
	#endregion deletePlayerPrefs
}

/*
 * Applies Russian or English wording to a fixed set of UI Text elements and stores the choice in
 * PlayerPrefs under "lang_ch", where 1 means Russian and 2 means English. Awake replays the stored
 * choice before the first frame, so a returning player sees their language without pressing
 * anything. The two public handlers write the key, enable the next button and overwrite every
 * label. Start enables next only when a language is stored, so on a first launch the player must
 * pick one before going on. Both handlers write the same indices of the same five arrays, so each
 * index names one on-screen element in either language.
 */
using UnityEngine;
using UnityEngine.UI;

public class EnglishLanguage : MonoBehaviour
{
	
	public Button next;
	/// <summary>
	/// The initializers give the expected lengths, but arrays assigned in the Inspector replace
	/// them. Each array must hold assigned Text elements at every index the handlers write: 25, 11,
	/// 31, 20 and 6 elements. Otherwise a handler throws partway, after the key is saved and with
	/// some labels already changed.
	/// </summary>
	public Text[] text1 = new Text[25];
	public Text[] list1 = new Text[11];
	public Text[] shop1 = new Text[31];
	public Text[] list2 = new Text[20];
	public Text[] red1 = new Text[6];
	
	void Awake () 
	{

		// Awake runs before Start, so the stored language is applied before Start reads the same
		// key. Any value other than 1 or 2, including the 0 that GetInt returns for a missing key,
		// leaves the texts as authored in the scene.
		if (PlayerPrefs.GetInt ("lang_ch") == 1) { btn_changeRussian (); }
				
		if (PlayerPrefs.GetInt ("lang_ch") == 2) { btn_changeEnglish (); }
	}

	void Start () 
	{		
		
		// Example: on a fresh install both checks read 0, so next stays disabled until a language
		// button sets it interactable directly.
		next.interactable = PlayerPrefs.GetInt ("lang_ch") == 1 || PlayerPrefs.GetInt ("lang_ch") == 2;
	}
	
	void Update ()
	{
		
	}
	
	public void btn_changeEnglish()
	{
		// This key is read back by Awake here and by btnLevelSceneDalee.Start, so the choice
		// carries over to later loads of this scene and to other scenes.
		PlayerPrefs.SetInt("lang_ch",2);

		#region Text Start Scene 
		// Set here as well as in Start because a button press comes after Start has already
		// evaluated the old key value.
		next.interactable = true;
			
		text1 [0].text = "Interface";
		text1 [1].text = "It says the purpose of each section the OS";
		
		text1 [2].text = "Hack";
		text1 [3].text = "In this section, you choose an available target for further hacking";
		
		text1 [4].text = "Languages";
		text1 [5].text = "In this section, you will learn languages, if you can afford it";
		
		// In this pair the description is at index 6 and the title at 7, the reverse of the
		// neighbouring pairs. The Russian handler keeps the same order, so the scene elements must
		// be wired to match.
		text1 [6].text = "In this section, there is an opportunity to improve their skills, or to buy game currency";
		text1 [7].text = "Shop";
		
		text1 [8].text = "Welcome";
		text1 [9].text = "Now you will pass a short training course to use our newest operating system: << DaDos >>.";
		
		text1 [10].text = "Personal data";
		// Runs of spaces position three captions inside one Text element. The Russian version uses
		// different run lengths around its longer words, so changing either string shifts the
		// layout.
		text1 [11].text = "Resume: " +	
						"       " + "Money: " +
						"     " + "Reputation: ~";
		
		text1 [12].text = "You have your own job, where you can observe how many have money (Bitcoin), and what is your reputation";
		text1 [13].text = "These cuts show how much you would get a bonus for the period break. They affect the progress itself";
		
		text1 [14].text = "Game process";
		text1 [15].text = "You have your own job, where you can observe how many have money (Bitcoin), and what is your reputation";
		
		text1 [16].text = "Progress";
		text1 [17].text = "If the proxy reaches the limit, you will be found in the burglary and lose";
		text1 [18].text = "To conduct a successful break-in, you need to reach a certain progress";
		
		text1 [19].text = "Also in the game there are upgrades that can be purchased in the store. They will greatly influence the gameplay!";
		text1 [20].text = "Good luck";
		
		text1 [21].text = "Enter";
		text1 [22].text = "This short course came to an end" + 
						"     " + "We wish you a nice game;)";

		text1 [23].text = "Next ->";
		text1 [24].text = "<- Back";
		
		#endregion Text Start scene	
		
		#region Text Level Listview 
		
		// Indices 0–3 repeat the main section names and the resume line. Indices 4–10 name the
		// target categories, which shop1[4]–[10] mirror as back links in the same order.
		list1 [0].text = "Hack";
		list1 [1].text = "Languages";
		list1 [2].text = "Shop";
		list1 [3].text = "Resume:" +  "          "  + "Money: " + "     " + "Reputation: ~";
		
		list1 [4].text = "Games";
		list1 [5].text = "Software";
		list1 [6].text = "Technics";
		list1 [7].text = "Databases";
		list1 [8].text = "Telephones";
		
		list1 [9].text = "PC";
		list1 [10].text = "Servers";

		#endregion Text Level Listview	
		
		#region Text Shop
		
		// Price and amount labels below are display text only. The amounts actually credited live
		// in the buy components' success handlers; for example, buyBtc15 adds 15, matching index
		// 23.
		shop1 [0].text = "Glitcher 3";
		shop1 [1].text = "Done";
		
		shop1 [2].text = "Options";
		shop1 [3].text = "Info";
		shop1 [4].text = "<- Games";
		shop1 [5].text = "<- Software";
		shop1 [6].text = "<- Technics";
		shop1 [7].text = "<- Databases";
		shop1 [8].text = "<- Telephones";
		shop1 [9].text = "<- PC";
		shop1 [10].text = "<- Servers";
		shop1 [11].text = "Default";
		shop1 [12].text = "Donate";
		shop1 [13].text = "UPGRADE: Number of symbols per click";
		shop1 [14].text = "UPGRADE: Better proxy";
		shop1 [15].text = "UPGRADE: Increased chance of successful operation";
		shop1 [16].text = "UPGRADE: Increased chance of a good instructions";
		shop1 [17].text = "UPGRADE: reduce the chance to make a errors";
		// This matches the buy components, each of which sets showAds to 0 on a successful
		// purchase.
		shop1 [18].text = "After any purchase, turned off advertising. We need restart the game.";
		shop1 [19].text = "BYU: Remove PROXY";
		shop1 [20].text = "BUY 3$";
		shop1 [21].text = "BUY: Bitcoins";
		shop1 [22].text = "BUY 1$ - 5B";
		shop1 [23].text = "BUY 2$ - 15B";
		shop1 [24].text = "BUY 3$ - 30B";
		shop1 [25].text = "BYU: Reputation";
		shop1 [26].text = "BUY 1$ +□";
		shop1 [27].text = "BUY 1.5$ +□□";
		shop1 [28].text = "BUY 2.5$ +□□□";
		shop1 [29].text = "Sounds:";
		shop1 [30].text = "Start new game:";
				
		#endregion Text shop
		
		#region Text Name Level
		
		// Level names form two groups of ten, 0–9 and 10–19. The Russian handler fills the same
		// slots in the same order.
		list2 [0].text = "MULTICOOKER";
		list2 [1].text = "BREADMAKER";
		list2 [2].text = "MICROWAVE";
		list2 [3].text = "BLENDER";
		list2 [4].text = "FRIDGE";
		list2 [5].text = "WASHING";
		list2 [6].text = "DISH";
		list2 [7].text = "COFFEE";
		list2 [8].text = "DRYER";
		list2 [9].text = "IRON";
		
		list2 [10].text = "School";
		list2 [11].text = "Shop";
		list2 [12].text = "University";
		list2 [13].text = "Website";
		list2 [14].text = "server";
		list2 [15].text = "high school";
		list2 [16].text = "company";
		list2 [17].text = "workshop";
		list2 [18].text = "base";
		list2 [19].text = "pentagon";
			

		
		#endregion Text Level
		
		#region Text Info
		
		// Index 0 is a heading, 1–2 caption an error dialog, and 3–5 caption the warning shown
		// before all progress is removed.
		red1[0].text = "-Additional Languages-";
		red1[1].text = "ERROR !";
		red1[2].text = "Your data resume does not satisfy this condition";
		red1[3].text = "WARNING !";
		red1[4].text = "All of your progress will be removed. Are you sure ?!";
		red1[5].text = "YES";
		
		#endregion Info
			
	
	}
	
	public void btn_changeRussian()
	{
		// Mirrors btn_changeEnglish index for index, with key value 1. Any index added to one
		// handler needs its counterpart in the other. Without it, switching language leaves that
		// element in the language chosen before.
		PlayerPrefs.SetInt("lang_ch",1);
		
		#region Text Start Scene 
		next.interactable = true;
			
		text1 [0].text = "Интерфейс";
		text1 [1].text = "Здесь расписаны назначения каждого раздела ос";
		
		text1 [2].text = "Взламывать";
		text1 [3].text = "В данном разделе, вы выбирате доступную цель для дальнейшего взлома";
		
		text1 [4].text = "Языки";
		text1 [5].text = "В данном разделе, вы будете изучать языки, если можете себе это позволить";
		
		text1 [6].text = "В данном разделе, есть возможномть улучшить свои навыки, или купить игровую валюту";
		text1 [7].text = "Магазин";
		
		text1 [8].text = "Добро пожаловать";
		text1 [9].text = "Сейчас вы пройдете краткий курс обучения пользования нашей новейшей операционной системы: <<DaDos>>.";
		
		text1 [10].text = "Личные данные";
		text1 [11].text = "Резюме:" +	
						"        " + "Деньги: " +
						"    " + "Репутация: ~";
		
		text1 [12].text = "У вас имеется собственное резюме, в котором вы сможете наблюдать сколько имеете денег(биткоинов), и какова ваша репутация";
		text1 [13].text = "Эти сокращения, показывают сколько у вас было получено бонус за период взлома. Они влияют на сам прогресс";
		
		text1 [14].text = "Игровой процесс";
		text1 [15].text = "У вас имеется собственное резюме, в котором вы сможете наблюдать сколько имеете денег(биткоинов), и какова ваша репутация";
		
		text1 [16].text = "Прогресс";
		text1 [17].text = "Если прокси дойдет до предела, то вы будете обнаружены на взломом и проиграете";
		text1 [18].text = "Чтобы провести успешный взлом, нужно достичь определенного прогресса";
		
		text1 [19].text = "Так же в игре присутствуют апгрейды, которые можно приобрести в магазине. Они будут существенно влиять на Геймплей!";
		text1 [20].text = "Удачи";
		
		text1 [21].text = "Приступить";
		text1 [22].text = "На этом краткий курс обучения подошел к концу" + 
						"    " + "Желаем вам приятной игры;)";

		text1 [23].text = "Далее ->";
		text1 [24].text = "<- Назад";
		
		#endregion Text Start scene	
		
		#region Text Level Listview 
		
		list1 [0].text = "Взламывать";
		list1 [1].text = "Языки";
		list1 [2].text = "Магазин";
		list1 [3].text = "Резюме:" +   "          " + "Деньги: " + "    " + "Репутация: ~";
		
		list1 [4].text = "Игры";
		list1 [5].text = "ПО";
		list1 [6].text = "Техника";
		list1 [7].text = "Базы данных";
		list1 [8].text = "Телефоны";
		
		list1 [9].text = "ПЭВМ";
		list1 [10].text = "Сервера";

		#endregion Text Level Listview	
		
		#region Text Shop
		
		// Same slot meanings as the English shop block, so a reordered element must be moved in
		// both handlers.
		shop1 [0].text = "Ведьбаг 3";
		shop1 [1].text = "Изучен";
		
		shop1 [2].text = "Настройки";
		shop1 [3].text = "Сведения";
		shop1 [4].text = "<- Игры";
		shop1 [5].text = "<- ПО";
		shop1 [6].text = "<- Техника";
		shop1 [7].text = "<- Базы данных";
		shop1 [8].text = "<- Телефоны";
		shop1 [9].text = "<- ПЭВМ";
		shop1 [10].text = "<- Сервера";
		shop1 [11].text = "Обычный";
		shop1 [12].text = "Донат";
		shop1 [13].text = "UPGRADE: Кол-во символов за клик";
		shop1 [14].text = "UPGRADE: Улучшение прокси";
		shop1 [15].text = "UPGRADE: Увелечение шанса успешной операции";
		shop1 [16].text = "UPGRADE: Увелечение шанса хорошей инструкции";
		shop1 [17].text = "UPGRADE: Уменьшение шанса на ошибку";
		shop1 [18].text = "После любой покупки, отключается реклама. Нужно перезагрузить игру.";
		shop1 [19].text = "BYU: Убрать PROXY";
		shop1 [20].text = "Купить 3$";
		shop1 [21].text = "BYU: Биткоины";
		shop1 [22].text = "Купить 1$ - 5B";
		shop1 [23].text = "Купить 2$ - 15B";
		shop1 [24].text = "Купить 3$ - 30B";
		shop1 [25].text = "BYU: Репутация";
		shop1 [26].text = "Купить 1$ +□";
		shop1 [27].text = "Купить 1.5$ +□□";
		shop1 [28].text = "Купить 2.5$ +□□□";
		shop1 [29].text = "Звук:";
		shop1 [30].text = "Начать новую игру:";
				
		#endregion Text shop
		
		#region Text Name Level
		
		list2 [0].text = "МУЛЬTИВАРКА";
		list2 [1].text = "ХЛЕБОПЕЧКА";
		list2 [2].text = "МИКРОВОЛНОВКА";
		list2 [3].text = "БЛЕНДЕР";
		list2 [4].text = "ХОЛОДИЛЬНИК";
		list2 [5].text = "СТИРАЛЬНАЯ";
		list2 [6].text = "ПОСУДОМОЕЧНАЯ";
		list2 [7].text = "КОФЕВАРКА";
		list2 [8].text = "ФЕН";
		list2 [9].text = "УТЮГ";
		
		list2 [10].text = "Школа";
		list2 [11].text = "Магазин";
		list2 [12].text = "Университет";
		list2 [13].text = "Сайт";
		list2 [14].text = "сервер";
		list2 [15].text = "лицей";
		list2 [16].text = "Предприятие";
		list2 [17].text = "Цех";
		list2 [18].text = "База";
		list2 [19].text = "пентагон";
			

		
		#endregion Text Level
		
		#region Text Info
		
		// Same dialog slots as the English red1 block.
		red1[0].text = "-Дополнительные языки-";
		red1[1].text = "ОШИБКА !";
		red1[2].text = "Ваши данные резюме не удовлетворяют данному условию";
		red1[3].text = "ВНИМАНИЕ !";
		red1[4].text = "Весь ваш прогресс будет удален. Вы уверены?!";
		red1[5].text = "ДА";
		
		#endregion Info
		
	}
	
}

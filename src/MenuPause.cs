using UnityEngine;
/// <summary>
/// In-game pause menu. Escape toggles it, and Time.timeScale freezes play while it is open.
/// </summary>
public class MenuPause:MonoBehaviour {
 bool guiMenu=false;
 string windowGUI="pause";
 string SetWin="Graphics";
 bool sList=false;
 bool qList=false;
 bool gList=false;
 string qualityStr;
 bool fScreen;
 float sVolume;
 float fVolume;
    public AudioSource gameAudio;
	public AudioSource footAudio;
	AudioSource[] AOAS;
	public GameObject MLCamera;
	public GameObject MLPlayer;
	 //Дополнительные настройки курсора
	public Texture2D cursorImage; //Текстура курсора(формат ".png")
	    public void Awake()
	    {
	     if(config.quality==0)qualityStr=Language.AGQLow;
	     if(config.quality==1)qualityStr=Language.AGQMedium;
	     if(config.quality==2)qualityStr=Language.AGQHigh; 
	     // Caches only the AudioSources that exist at Awake. Each must carry a Mute component, or
	     // onMLAS throws on GetComponent<Mute>().
	     AOAS=FindObjectsOfType(typeof(AudioSource)) as AudioSource[];
	    }
	    /// <summary>
	    /// Applies only the settings of the tab that is currently open.
	    /// </summary>
	    public void onSave()
	    {
 	  if(SetWin=="Graphics")
	  {
                  Screen.SetResolution (config.screenWidth, config.screenHeight, config.fullScreen);//Сохраняем
                    if(config.quality==0){
					 QualitySettings.currentLevel = QualityLevel.Fast;
					 qualityStr=Language.AGQLow;
					 }
					 if(config.quality==1){
					QualitySettings.currentLevel = QualityLevel.Good;
                    qualityStr=Language.AGQMedium;
					}
					 if(config.quality==2){
					QualitySettings.currentLevel = QualityLevel.Fantastic;
                    qualityStr=Language.AGQHigh;
					}
    }
          // The slider gives 0 to 1 and is scaled down tenfold: 0.5 becomes 0.05.
          if(SetWin=="audio")gameAudio.volume=(sVolume/10);
           if(SetWin=="game"){
           MLPlayer.GetComponent<MouseLook>().sensitivityX=config.mouseSpeed;
           MLCamera.GetComponent<MouseLook>().sensitivityY=config.mouseSpeed;
           }
   }
   /// <summary>
   /// Keeps mouse look, muting and game audio in step with guiMenu. Call it after guiMenu changes.
   /// </summary>
   public void onMLAS()
   {
      if(guiMenu)
      {
      MLPlayer.GetComponent<MouseLook>().enabled = false;MLCamera.GetComponent<MouseLook>().enabled = false;
    for(int i=0; i<AOAS.Length; i++)
      AOAS[i].GetComponent<Mute>().enabled=true;
      gameAudio.Pause();footAudio.Pause();
      }
    else{
      MLPlayer.GetComponent<MouseLook>().enabled = true;MLCamera.GetComponent<MouseLook>().enabled = true;
    for(int i=0; i<AOAS.Length; i++)
      AOAS[i].GetComponent<Mute>().enabled=false;
      gameAudio.Play();footAudio.Play();
      }
   }

	//Функция кастомного курсора
	public void DrawCursor() 
	{
	
//Ставим курсор в текущее положение мыши
		  var position = Input.mousePosition;
//Добавляем МЫШЬ координаты для перемещения
		  float w = cursorImage.width;
		  var rect = new Rect(position.x, (Screen.height - position.y), w, w);
		  GUI.Label(rect, cursorImage);
	}

 public void Update()
 {
     // The else binds to the inner if, so both branches run only on Escape release.
     if(Input.GetKeyUp(KeyCode.Escape))
     if(guiMenu){
     Time.timeScale=1;
      guiMenu=false;     
     onMLAS();
     }
     else{
     // timeScale 0 halts time-scaled updates and WaitForSeconds until it is set back to 1.
     Time.timeScale=0;
     guiMenu=true;
     Screen.lockCursor = false;
     onMLAS();
     // Reopening always lands on the pause page.
     windowGUI = "pause";
     }
       	if (SetWin != "Graphics" || windowGUI != "settings") //Проверяем настройки, если меняли то меняем главное меню окно
		{
			sList = false;
			qList = false;
		}
		// Refreshed every frame so the label follows a language change.
		if(config.quality==0)qualityStr=Language.AGQLow;
	     if(config.quality==1)qualityStr=Language.AGQMedium;
	     if(config.quality==2)qualityStr=Language.AGQHigh;  
	     
	   // Any language other than "Ru" falls back to English.
	   if(Language.thisLanguage=="Ru")
       Language.RUdescription();
     else
      Language.ENdescription();
  }

 public void OnGUI(){
if (guiMenu) //Проверка гуи для запуска
  {
   GUI.BeginGroup (new Rect (Screen.width / 2 - 250, 20, 500, 300));
   if (windowGUI == "pause") //Запускаем окно "Pause"
		{
			// Same close sequence as Escape in Update.
			if (GUI.Button (new Rect (65, 0, 100, 25),Language.APContinueGame))
			{
                     windowGUI = "pause";
                     guiMenu=false;
                     Time.timeScale=1;
                     onMLAS();
                     Screen.lockCursor = false;
			}

			if (GUI.Button (new Rect (200, 0, 100, 25), Language.aSettings))
			{
				windowGUI = "settings"; 
			}
			if (GUI.Button (new Rect (335, 0, 100, 25), Language.aQuit))
			{
				Application.Quit(); //Событие на выход из игры
			}
		}
		
	//В окно настроек главного меню
	if (windowGUI == "settings") //Переход в полноценное окно Настроек
		{
			if (GUI.Button (new Rect (65, 0, 100, 25), Language.ASGraphics)) //Кнопка переключения на окно Графики
			{
				SetWin = "Graphics";
			}
			if (GUI.Button (new Rect (200, 0, 100, 25), Language.ASAudio)) //Кнопка переключения на окно Аудио
			{
				SetWin = "audio";
			}
			if (GUI.Button (new Rect(365, 250, 70, 20), Language.ASBack) || Input.GetKey("escape")) //Кнопка Назад
			{
				windowGUI = "pause"; //настройка на главное меню
				SetWin = "Graphics"; //настройка страницы на графику
			}
			if (GUI.Button (new Rect (335, 0, 100, 25), Language.ASGame)) //Кнопка переключения на окно Игры
			{
				SetWin = "game";
			}
				if (GUI.Button (new Rect (275, 250, 80, 20), Language.ASSave)) //Кнопка сохранить
				{
             onSave();
			}
			if (SetWin == "Graphics") //Проверка на окно Графики
			{
				//Разрешения экрана
				GUI.Label(new Rect (65, 60, 80, 22), Language.AGResolution+ ":"); //Высвечиваем разрешение
				if (GUI.Button (new Rect (355, 60, 80, 22),config.screenWidth + "x" + config.screenHeight)) //Переключение на окно разрешений
				{
					sList = !sList;
				}
				if (sList == true)
				{
					if (GUI.Button (new Rect (355, 82, 80, 22), "1024x768")) //Выбираем нужное разрешение 1
					{
						config.screenWidth = 1024;
						config.screenHeight = 768;
						sList = false; //Скрываем строку разрешения
						qList = false; //Скрываем строку качества
					}
					if (GUI.Button (new Rect (355, 104, 80, 22), "1280x720")) //Выбираем нужное разрешение 2
					{
						config.screenWidth = 1280;
						config.screenHeight = 720;
						sList = false; //Скрываем строку разрешения
						qList = false; //Скрываем строку качества
					}
					if (GUI.Button (new Rect (355, 126, 80, 22), "1280x1024")) //Выбираем нужное разрешение 3
					{
						config.screenWidth = 1280;
						config.screenHeight = 1024;
						sList = false; //Скрываем строку разрешения
						qList = false; //Скрываем строку качества
					}
					if (GUI.Button (new Rect (355, 148, 80, 22), "1680x1050")) //Выбираем нужное разрешение 4
					{
						config.screenWidth = 1680;
						config.screenHeight = 1050;
						sList = false; //Скрываем строку разрешения
						qList = false; //Скрываем строку качества
					}
					if (GUI.Button (new Rect (355, 170, 80, 22), "1920x1080")) //Выбираем нужное разрешение 5
					{
						config.screenWidth = 1920;
						config.screenHeight = 1080;
						sList = false; //Скрываем строку разрешения
						qList = false; //Скрываем строку качества
					}
				}
				//Полноэкранный режим
				GUI.Label(new Rect (65, 100, 80, 22),Language.AGFullScreen+":"); //Полноэкранный режим
				if (sList == false) //Если скрыта, то не отображаем состояния свича
				{
				// Stored in config right away, but applied only by Save.
				fScreen = GUI.Toggle(new Rect(420,102,15,15),config.fullScreen,string.Empty);
				config.fullScreen = fScreen;
				}
				
			//Качество графики
				GUI.Label(new Rect (65, 136, 80, 22), Language.AGQuality+":"); //Высвечиваем качество
				if (sList == false) //Если скрыто, то не отображаем поля
				{
					if (GUI.Button (new Rect (355, 136, 80, 22), qualityStr))
					{
						qList = !qList;
					}
					if (qList == true)
					{
						if (GUI.Button (new Rect (355, 158, 80, 22), Language.AGQLow))
						{
							// Only stores the choice. onSave sets QualitySettings.
							config.quality=0;
							qList = !qList;
							qualityStr=Language.AGQLow;
						}
						if (GUI.Button (new Rect (355, 180, 80, 22), Language.AGQMedium))
						{
							config.quality=1;
							qList = !qList;
							qualityStr=Language.AGQMedium;
						}
						if (GUI.Button (new Rect (355, 202, 80, 22), Language.AGQHigh))
						{
							config.quality=2;
							qList = !qList;
							qualityStr=Language.AGQHigh;
						}
					}
				}
				
			}
			//Для Аудио
			if (SetWin == "audio") //Вкладка Аудио
			{
				GUI.Label (new Rect (65, 60, 180, 140),Language.AASound + ":"); //Сила звука
				// Range 0 to 1. onSave divides it by 10 before applying.
				sVolume = GUI.HorizontalSlider (new Rect (200, 66, 230, 15), config.sound, 0.0f, 1.0f);
				config.sound=sVolume;
			}
	
	        if(SetWin == "game") //Вкладка Игра
			{
		//Язык
				GUI.Label (new Rect (65, 60, 180, 140),Language.AgLanguage + ":"); //Высвечиваем язык
				if (GUI.Button (new Rect (355, 60, 80, 22), config.language)) //Переключение на окно языков
				{
					gList = !gList;
				}				
				if (gList == true)
				{
					if (GUI.Button (new Rect (355, 82, 80, 22), "English")) //Выбираем язык
					{
						Language.thisLanguage="En";
						gList = !gList;
						Write.WriteData(Language.fileName,Language.thisLanguage);
						// Unlike the main menu, this also refreshes the text and config.language
						// immediately.
						Language.ENdescription();
						config.language="English";
				    }
				     if (GUI.Button (new Rect (355, 104, 80, 22), "Русский")) //Выбираем язык
					{
						Language.thisLanguage="Ru";
						gList = !gList;
						Write.WriteData(Language.fileName,Language.thisLanguage);
		                Language.RUdescription();
		                config.language="Русский";
	   				}
				}  
	   	GUI.Label (new Rect (65, 100, 180, 140),Language.AgMouseSensitivity + ":");
	   // The slider is hidden while the language list is open, since the list row at y 104 covers
	   // the slider at y 106.
	   if (gList == false)
	   {
		//Чувствительность мыши
				fVolume = GUI.HorizontalSlider (new Rect (200, 106, 230, 15), config.mouseSpeed, 1.0f, 10.0f);	
				config.mouseSpeed=fVolume;
				}		
			}
		}
		    GUI.EndGroup ();
		DrawCursor();
			}
}
}

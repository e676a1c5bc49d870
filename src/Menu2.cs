using UnityEngine;
using System.Collections;
/// <summary>
/// Title sequence, then main menu. Flow is driven by the static flags Events.eventMenuTitle (title
/// finished) and Events.eventMenuScene (intro scene finished).
/// </summary>
public class Menu2:MonoBehaviour
{
   public GUITexture icoUnity;
   public GUITexture icoAssets;
   public GUITexture bgMenu;

 //Дополнительные настройки курсора
	public Texture2D cursorImage; //Текстура курсора(формат ".png")

	bool guiMenu = false; //Переключение GUI 
	bool textOut = true; //Переключение "Нажмите любую клавишу"
	string windowGUI = "menu"; //Переменная окна
	string setWindow = "graphics"; //переменная окна Настроек
	bool screenRes = false; //разрешение экрана, true/false(переключение разрешения экрана)
	bool qualityRes = false; //разрешение качества графики, true/false(переключение разрешения графики)
	bool gameRes = false; //Переключение списка языков
	string qualityStr; //Переменная качества
	int qualityInt = 2;
	float intVolume;  //звук
    public int sNum;
    public AudioSource[] sound;
    public Transform myCamera;
    public AudioSource source;
    public AudioClip aClip1;
    public AudioClip aClip2;
    public Light light1;
    public Light light2;
  
  /// <summary>
  /// Update starts this every frame, so several copies may wait at once. Each only sets the same
  /// flag to true, so extra copies finishing changes nothing.
  /// </summary>
  public IEnumerator TitlePlay()
  {
   if(Events.eventMenuTitle==false){
    yield return new WaitForSeconds(35);
    Events.eventMenuTitle=true;
    }
   }

//Функция кастомного курсора
	public void DrawCursor() 
	{
//Ставим курсор в текущее положение мыши
		  var position = Input.mousePosition;
//Добавляем МЫШЬ координаты для перемещения
		  float w = cursorImage.width;
		  // GUI y runs top-down but Input.mousePosition y runs bottom-up, so y is flipped. With
		  // Screen.height 768 and mouse y 100, the label sits at y 668. The rect takes the
		  // texture's size.
		  var rect = new Rect(position.x, (Screen.height - position.y), w, cursorImage.height);
		  GUI.Label(rect, cursorImage);
	}
	
	/// <summary>
	/// Fixed order: stop the music, move the camera, play two clips 1.3 s apart, flicker the
	/// lights. Only then is eventMenuScene set, which makes Update reveal the menu, and the music
	/// resumes.
	/// </summary>
	public IEnumerator Scene()
     {
     sound[0].Pause();
     
     myCamera.position=new Vector3(-145.6016f,-2.007633f,378.7478f);
    
      source.clip=aClip1;
      source.Play();
      yield return new WaitForSeconds(1.20f+0.10f);
      source.clip=aClip2;
      source.Play();
      Destroy(sound[1]);
      yield return new WaitForSeconds(3);
      light1.enabled=true;light2.enabled=true;
      yield return new WaitForSeconds(0.1f);
      light1.enabled=false;light2.enabled=false;
      yield return new WaitForSeconds(0.1f);
      light1.enabled=true;light2.enabled=true;
      Events.eventMenuScene=true;
      sound[0].Play();
  }
	public void Update() {

 StartCoroutine(TitlePlay());
 	  if( Language.thisLanguage=="En")
       Language.ENdescription();
     else if( Language.thisLanguage=="Ru")
      Language.RUdescription();
	  
	    // Only the first key press after the title has finished counts; textOut is cleared by it.
	    if(Input.anyKey&&textOut==true&&Events.eventMenuScene==false && Events.eventMenuTitle==true)
	    {
	     textOut=false;
	     StartCoroutine(Scene());
	   }
	   
	   // Re-enabled every frame once the scene is done, so the menu stays visible from then on.
	   if(Events.eventMenuScene){
	    icoUnity.enabled=true;
	    icoAssets.enabled=true;
	    bgMenu.enabled=true;
	    guiMenu=true;
	   }
}
public void OnGUI()
{
  // The prompt shows only between the end of the title and the first key press.
  if(Events.eventMenuTitle&&textOut==true)GUI.Label (new Rect (Screen.width / 2 - 20, Screen.height / 4 * 3, 200, 50),Language.aPressAnyKey);
  if (guiMenu) //Проверка гуи для запуска
  {
//Главное меню
		GUI.BeginGroup (new Rect (Screen.width / 2 - 250, 20, 500, 300)); //Группа для отрисовки окна по середине

//меню
		if (windowGUI == "menu") //Запускаем окно "menu"
		{
			if (GUI.Button (new Rect (65, 0, 100, 25),Language.aPlay))
			{
                Application.LoadLevel(1);
			}
			if (GUI.Button (new Rect (200, 0, 100, 25),Language.aSettings))
			{
				windowGUI = "settings"; //Переменная на Settings
			}
			if (GUI.Button (new Rect (335, 0, 100, 25), Language.aQuit))
			{
				Application.Quit(); //Событие на выход из игры
			}
		}
		
		// Collapses both drop-down lists whenever the graphics page is not showing, so they reopen
		// closed.
		if (setWindow !=  "graphics" || windowGUI != "settings") //Проверяем настройки, если меняли то меняем главное меню окно
		{
			screenRes = false;
			qualityRes = false;
		}

//игра
		if (windowGUI == "play")
		{
			if (GUI.Button (new Rect (365, 250, 70, 20), Language.ASBack)|| Input.GetKey("escape")) //Кнопка Назад
			{
				windowGUI = "menu"; //настройка на игровое меню
				setWindow = "graphics"; //настройка страницы на графику
			}

     if (GUI.Button (new Rect (65, 0, 100, 25), Language.APNewGame))
			{
				Application.LoadLevel(1);
				Write.WriteData(config.configName,"false");
			}     
			if (GUI.Button (new Rect (200, 0, 100, 25), Language.APContinueGame))
			{			
			}
			
		}
		
//Окно Настроек
		if (windowGUI == "settings") //Переход в полноценное окно Настроек
		{
			if (GUI.Button (new Rect (65, 0, 100, 25), Language.ASGraphics)) //Кнопка переключения на окно Графики
			{
				setWindow = "graphics";
			}
			if (GUI.Button (new Rect (200, 0, 100, 25), Language.ASAudio)) //Кнопка переключения на окно Аудио
			{
				setWindow = "audio";
			}
			if (GUI.Button (new Rect(365, 250, 70, 20), Language.ASBack) || Input.GetKey("escape")) //Кнопка Назад
			{
				windowGUI = "menu"; //настройка на главное меню
				setWindow = "graphics"; //настройка страницы на графику
			}
			if (GUI.Button (new Rect (335, 0, 100, 25), Language.ASGame)) //Кнопка переключения на окно Игры
			{
				setWindow = "game";
			}
			if (setWindow == "graphics") //Проверка на окно Графики
			{
			
	// Runs on every GUI pass while the graphics page is open. A picked quality applies at once and
	// is copied to config.quality, before Save is pressed.
	if(qualityInt==2)
	{
	 qualityStr = "High";//Качество
	 config.quality=2;
	 QualitySettings.currentLevel = QualityLevel.Fantastic;
    }
    if(qualityInt==1)
    {
		 qualityStr = "Medium";//Качество
		 config.quality=1;
		QualitySettings.currentLevel = QualityLevel.Good;
	  }
	 if(qualityInt==0)
	 {
		 qualityStr = "Low";//Качество
		 config.quality=0;
		 QualitySettings.currentLevel = QualityLevel.Fast;
      }
      
				if (GUI.Button (new Rect (285, 250, 70, 20), Language.ASSave)) //Кнопка сохранить
				{
                  // Resolution and fullscreen take effect only here. Picking from the list just
                  // stores the values in config.
                  Screen.SetResolution (config.screenWidth, config.screenHeight, config.fullScreen);//Сохраняем
                    if(qualityInt==0)
					 QualitySettings.currentLevel = QualityLevel.Fast;
					 if(qualityInt==1)
					QualitySettings.currentLevel = QualityLevel.Good;
					 if(qualityInt==2)
					QualitySettings.currentLevel = QualityLevel.Fantastic;
				}
				//Разрешения экрана
				GUI.Label(new Rect (65, 60, 80, 22), Language.AGResolution + ":"); //Высвечиваем разрешение
				if (GUI.Button (new Rect (355, 60, 80, 22),config.screenWidth + "x" + config.screenHeight)) //Переключение на окно разрешений
				{
					screenRes = !screenRes;
				}
				if (screenRes == true)
				{
					if (GUI.Button (new Rect (355, 82, 80, 22), "1024x768")) //Выбираем нужное разрешение 1
					{
						config.screenWidth = 1024;
						config.screenHeight = 768;
						screenRes = false; //Скрываем строку разрешения
						qualityRes = false; //Скрываем строку качества
					}
					if (GUI.Button (new Rect (355, 104, 80, 22), "1280x720")) //Выбираем нужное разрешение 2
					{
						config.screenWidth = 1280;
						config.screenHeight = 720;
						screenRes = false; //Скрываем строку разрешения
						qualityRes = false; //Скрываем строку качества
					}
					if (GUI.Button (new Rect (355, 126, 80, 22), "1280x1024")) //Выбираем нужное разрешение 3
					{
						config.screenWidth = 1280;
						config.screenHeight = 1024;
						screenRes = false; //Скрываем строку разрешения
						qualityRes = false; //Скрываем строку качества
					}
					if (GUI.Button (new Rect (355, 148, 80, 22), "1680x1050")) //Выбираем нужное разрешение 4
					{
						config.screenWidth = 1680;
						config.screenHeight = 1050;
						screenRes = false; //Скрываем строку разрешения
						qualityRes = false; //Скрываем строку качества
					}
					if (GUI.Button (new Rect (355, 170, 80, 22), "1920x1080")) //Выбираем нужное разрешение 5
					{
						config.screenWidth = 1920;
						config.screenHeight = 1080;
						screenRes = false; //Скрываем строку разрешения
						qualityRes = false; //Скрываем строку качества
					}
				}
				//Полноэкранный режим
				GUI.Label(new Rect (65, 100, 80, 22), Language.AGFullScreen +":"); //Полноэкранный режим
				// Hidden while the resolution list is open, because the list rows (y 82 to 170)
				// cover this toggle and the quality rows.
				if (screenRes == false) //Если скрыта, то не отображаем состояния свича
				{
				 bool fullScreenBool = GUI.Toggle(new Rect(420,102,15,15),config.fullScreen,string.Empty);
				 // The config is written only when the toggle actually changes.
				 if(fullScreenBool!=config.fullScreen)config.fullScreen = fullScreenBool;
				}
				
			//Качество графики
				GUI.Label(new Rect (65, 136, 80, 22), Language.AGQuality + ":"); //Высвечиваем качество
				if (screenRes == false) //Если скрыто, то не отображаем поля
				{
					if (GUI.Button (new Rect (355, 136, 80, 22), qualityStr))
					{
						qualityRes = !qualityRes;
					}
					if (qualityRes == true)
					{
						if (GUI.Button (new Rect (355, 158, 80, 22),Language.AGQLow ))
						{
							qualityStr = "Low";
                            qualityInt = 0;
							qualityRes = false; //Скрываем строку качества
						}
						if (GUI.Button (new Rect (355, 180, 80, 22),Language.AGQMedium))
						{
							qualityStr = "Medium";
                            qualityInt = 1;
							qualityRes = false; //Скрываем строку качества
						}
						if (GUI.Button (new Rect (355, 202, 80, 22), Language.AGQHigh))
						{
							qualityStr = "High";
                            qualityInt = 2;							
							qualityRes = false; //Скрываем строку качества
						}
					}
				}
				
			}
		
	//Проверка
			if (setWindow == "audio") //Вкладка Аудио
			{
				GUI.Label (new Rect (65, 60, 180, 140),"Total volume:"); //Сила звука
				// The slider range 0 to 1 matches AudioSource.volume. It is applied to the first
				// sNum entries, so sNum must not exceed sound.Length.
				intVolume = GUI.HorizontalSlider (new Rect (200, 66, 230, 15), config.gameVolume, 0.0f, 1.0f);
				config.gameVolume=intVolume;
				for(int i=0;i<sNum;i++)sound[i].volume=config.gameVolume;
			}
	
	        if(setWindow == "game") //Вкладка Игра
			{
		//Язык
				GUI.Label (new Rect (65, 60, 180, 140),Language.AgLanguage + ":"); //Высвечиваем язык
				if (GUI.Button (new Rect (355, 60, 80, 22),config.language)) //Переключение на окно языков
				{
					gameRes = !gameRes;
				}
				if (gameRes == true)
				{
					if (GUI.Button (new Rect (355, 82, 80, 22), "English")) //Выбираем язык
					{
						Language.thisLanguage="En";
						gameRes = !gameRes;
						// Persists the choice. The displayed text switches because Update
						// re-applies the language description every frame.
						Write.WriteData(Language.fileName,Language.thisLanguage);
					}
				    if (GUI.Button (new Rect (355, 104, 80, 22), "Русский")) //Выбираем язык
					{
						Language.thisLanguage="Ru";
						gameRes = !gameRes;
						Write.WriteData(Language.fileName,Language.thisLanguage);
	   				}
				}
			}
		}
		//ЗАВЕРШАЕМ НАШУ ГРУППУ
		GUI.EndGroup ();
DrawCursor();
	}
}
}

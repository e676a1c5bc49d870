using UnityEngine;

/************************************************
    тексты меню и подсказок на выбранном языке
 * ***********************************************/
[System.Serializable]
public class Language : MonoBehaviour {
	/// <summary>
	/// Starts as En to match the texts the static constructor loads.
	/// </summary>
	public static string thisLanguage = "En"; //"En" - английский, "Ru" - русский
	public static string fileName = "Language.txt"; //файл с выбранным языком
	/// <summary>
	/// Static, so the texts survive scene loads and are shared by every menu.
	/// </summary>
	public static string aPressAnyKey, aPlay, aSettings, aQuit; //главное меню
	public static string ASBack, APNewGame, APContinueGame, ASGraphics, ASAudio, ASGame, ASSave; //окна меню
	public static string AGResolution, AGFullScreen, AGQuality, AGQLow, AGQMedium, AGQHigh; //графика
	public static string AgLanguage, AASound, AgMouseSensitivity; //игра и звук
	public static string sValve; //механизм без вентиля
	public static string questFirst; //первое задание

	/// <summary>
	/// The English texts are in place before the first call, since MenuPause.Awake reads them.
	/// </summary>
	static Language () {
		ENdescription();
	}

	/// <summary>
	/// Overwrites every text field; a field added to one method must be set in the other too, or
	/// switching keeps the previous language's text.
	/// </summary>
	public static void ENdescription () {
		aPressAnyKey = "Press any key";
		aPlay = "Play";
		aSettings = "Settings";
		aQuit = "Quit";
		ASBack = "Back";
		APNewGame = "New game";
		APContinueGame = "Continue";
		ASGraphics = "Graphics";
		ASAudio = "Audio";
		ASGame = "Game";
		ASSave = "Save";
		AGResolution = "Resolution";
		AGFullScreen = "Full screen";
		AGQuality = "Quality";
		AGQLow = "Low";
		AGQMedium = "Medium";
		AGQHigh = "High";
		AgLanguage = "Language";
		AASound = "Sound";
		AgMouseSensitivity = "Mouse sensitivity";
		sValve = "The valve has no handle";
		questFirst = "Find a way out";
	}

	/// <summary>
	/// Leaves thisLanguage as it is.
	/// </summary>
	public static void RUdescription () {
		aPressAnyKey = "Нажмите любую клавишу";
		aPlay = "Играть";
		aSettings = "Настройки";
		aQuit = "Выход";
		ASBack = "Назад";
		APNewGame = "Новая игра";
		APContinueGame = "Продолжить";
		ASGraphics = "Графика";
		ASAudio = "Звук";
		ASGame = "Игра";
		ASSave = "Сохранить";
		AGResolution = "Разрешение";
		AGFullScreen = "Полный экран";
		AGQuality = "Качество";
		AGQLow = "Низкое";
		AGQMedium = "Среднее";
		AGQHigh = "Высокое";
		AgLanguage = "Язык";
		AASound = "Громкость";
		AgMouseSensitivity = "Чувствительность мыши";
		sValve = "У вентиля нет ручки";
		questFirst = "Найдите выход";
	}
}

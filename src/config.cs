using UnityEngine;
using System;

/************************************************
    данные конфигурации файла
 * ***********************************************/
 [System.Serializable]
public class config : MonoBehaviour {
    /// <summary>
    /// Static fields hold settings for the whole session, shared across scenes and reset only when
    /// the game restarts.
    /// </summary>
    public static bool firstStart = true;
	public static string configName = "Config.txt"; //наименование файла конфигурации
	public static bool fullScreen = true; //полноэкранный режим
	public static int quality = 2; //качество графики
	public static float gameVolume = 1f; //общая громкость
	public static float sound = 1f; //громкость музыки
	public static float effect = 1f; //громкость эффектов
	public static float foot = 1f; //громкость шагов
	public static string language = "English"; //По умолчанию - Английский
	public static float mouseSpeed = 3; //скорость мышки
	public static bool t_one = true; //таблетка 1
	public static bool t_two = true; //таблетка 2
	public static bool t_three = false; //таблетка 3
	public static bool t_four = true; //таблетка 4

	/// <summary>
	/// Zero here means no screen size has been chosen yet.
	/// </summary>
	public static int screenWidth = 0;
	public static int screenHeight = 0;
	
	public static bool Up_valve = false;
	/// <summary>
	/// Set by flashlightUp when the head torch is picked up and cleared by end.
	/// </summary>
	public static bool Up_spot = false;
}

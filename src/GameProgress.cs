using UnityEngine;

[System.Serializable]
public class GameProgress : MonoBehaviour
{
    /// <summary>
    /// Starts at 1; battery pickups raise it to a cap of 10.
    /// </summary>
    public static int num_battery = 1; //кол-во электронных флэшек
    public static float charge = 1; //заряд электронной флэшки на кпп
    public static bool pressKey = true; //переключение тумблера на кпп
    public static bool startLevel2 = false; // для чтоб падали банки
    /// <summary>
    /// devochka clears this once its countdown ends.
    /// </summary>
    public static bool firstLevel2 = true; // чтоб девочка не запустила таймер до потушения фонаря
    public static float gameValume = 0.5f; // громкость в игре
}

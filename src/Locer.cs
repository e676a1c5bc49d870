using UnityEngine;

[System.Serializable]
public class Locer : MonoBehaviour {
	public static bool available_locer = false; // ПЕРЕМЕННАЯ - Даёт доступ к записи из handler_objects.cs
	public static object name_hit_raycast; // имя объекта, на который направлен рэйкаст
}

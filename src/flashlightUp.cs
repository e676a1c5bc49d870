using UnityEngine;

/*
 * 
 * Скрипт "flashlightUp" отвечает за установку фонарика на голову
 * 
 */

[System.Serializable]
public class flashlightUp : MonoBehaviour {
	
	public static bool available_flashlightUp = false; // ПЕРЕМЕННАЯ - Даёт доступ к записи из ThisItem.cs
	public static object name_hit_raycast; // ПЕРЕМЕННАЯ - Получает название предмета вступившего в контакт с raycast из ThisItem.cs
		
	// Проверка на взаимодействие
	public virtual void Update ()
	{
		// Проверка на первое - получили ли название объекта из ThisItem.cs, чтобы убедиться, что наводится курсор на нужный объект?
		if (Input.GetButtonDown("Use") && object.Equals(name_hit_raycast, gameObject.name) && available_flashlightUp) {
			Up (); // (Запуск команды Up) Если true - больше ничего можно просто не писать. 
		}
	    
        
	}


    public virtual void Up()
    {
        // The flag is static in config, so the torch state carries across scenes until end clears
        // it.
        config.Up_spot = true;

        Destroy(gameObject);
    }
	
 }

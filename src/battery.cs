/*
 * Picks this object up on Use while the raycast handler has marked it as aimed at. Pickup adds one
 * to the shared battery count and destroys the object.
 */
using UnityEngine;

[System.Serializable]
public class battery : MonoBehaviour {
    // ОБЪЯВЛЯЕМ ПЕРЕМЕННЫЕ ДЛЯ ОБМЕНА С ThisItem.cs
    public static bool available_battery = false;
    public static object name_hit_raycast;
    private bool text = false;

    public virtual void Update()
    {
        // Pickup is refused once the count reaches 10, so this code never raises it past 10.
        if (Input.GetButtonDown ("Use") && object.Equals(name_hit_raycast, gameObject.name) && available_battery && GameProgress.num_battery < 10) {
            Use_b (); //ВКЛЮЧЕНИЕ ЭЛЕКТРОННОГО КЛЮЧА (FLASH-КАРТЫ)
		}

		if (object.Equals(name_hit_raycast, gameObject.name) && available_battery) {
			text = true;
		} else {
            text = false;
		}
	}
	
	// ДЕЙСТВИЕ
	public virtual void Use_b () {               
		GameProgress.num_battery += 1;
		Destroy (gameObject);
	}
}

using UnityEngine;

[System.Serializable]
public class WaterGo : MonoBehaviour {
	/*
	 * Закрытие трубы с ржавым краном
	 * Оболочка трубы исчезает, кран закрывается, дополинтельно вмешано звук вырывающегося воздуха из под крана .
	*/
	public GameObject valve; // OBJECT - Вентиль
	public AnimationClip Animation;
	public GameObject border; // OBJECT - Отверстие (покрытое тряпкой)
	public GameObject water; // OBJECT - Трубы с водой
	public AnimationClip WaterClip;
	public GameObject LeakEffect; // Внутренняя вода (вышедшая из трубы)
	public GameObject SprayEffect; // Вода с поверхности
	public AudioClip sound; // SOUND - Звук воздуха
	public AudioSource source; // Обьект для проигрывания звука
	
	// ОБьявление переменных для обмена с ThisItem.cs
	public static bool available_water = false;
	public static object name_hit_raycast;

	public virtual void Awake () {
		// Both water effects start hidden and only appear once the valve is closed in onValve.
		LeakEffect.active = false;
		SprayEffect.active = false;
	}
	public virtual void Update () {
		// Fires only when the crosshair raycast last named this object and the valve event has not
		// yet run; setting the flag afterwards makes the valve usable once per scene.
		if (Input.GetButtonDown ("Use") && object.Equals(name_hit_raycast, gameObject.name) && available_water && !Events.eventScene2valve) {
				onValve ();
				Events.eventScene2valve = true;
		}		
		
	}


	public virtual void onValve () {
		// проигрывание анимации
		valve.animation.clip = Animation;
		valve.animation.Play (); 
		
		// Удаление обьекта Зиблен
		Destroy (border);
		
		//проигрывание анимации
		water.animation.clip = WaterClip;
		water.animation.Play ();
		LeakEffect.active = true;
		SprayEffect.active = true;

		//проигрывание звука
		source.audio.clip = sound;
		source.audio.Play ();
    }
}

using UnityEngine;

/*
 * Скрипт "cupboard" отвечает за открытие и закрытие дверцей кабинета.
 */

[System.Serializable]
public class cupboard : MonoBehaviour {

	/// <summary>
	/// handler_objects resets this every frame and sets it only while the crosshair is on a
	/// cup-tagged object.
	/// </summary>
	public  static bool available_cup = false;       // ПЕРЕМЕННАЯ - Даёт доступ к записи из ThisItem.cs
	public  static object name_hit_raycast;          // ПЕРЕМЕННАЯ - Получает название предмета вступившего в контакт с raycast из ThisItem.cs
	public GameObject @object;                       // ОБЪЕКТ - В этот "PublicDebug" перетащите GAMEOBJECT дверок на 3D модели!
	public AnimationClip _animation;                 // АНИМАЦИЯ - Ключ повернулся и выводяться 2 таблетка в ящик.
	public AudioClip sound;                          // ЗВУК - Проигрывание звука для действия

	/// <summary>
	/// Static, so it is shared by every cupboard; Start clears it, and after one cupboard opens
	/// none of them can be used until a reload.
	/// </summary>
	public static bool one = false;

	public virtual void Start () {
		one = false;
	}

	// Проверка на взаимодействие
	public virtual void Update ()
	{
		// Проверка на первое - получили ли название объекта из ThisItem.cs, чтобы убедиться, что наводится курсор на нужный объект?
		if (Input.GetButtonDown("Use") && object.Equals(name_hit_raycast, gameObject.name) && available_cup && !one) {
			 // Only runs once, because OpenCupboard sets one and handler_objects also stops
			 // targeting cupboards after that.
			 OpenCupboard (); // (Запуск команды OpenCupboard) Если true - больше ничего можно просто не писать. 
		}
	}
	
	// Выполнения действия
	public virtual void OpenCupboard () {
		
		// Проверка на проигрывание анимации
		if (!@object.animation.isPlaying) {
			@object.animation.clip = _animation;               // Включение анимации
			@object.animation.Play ();
			// Uses this object's own AudioSource, which must be present, not the door's.
			audio.PlayOneShot(sound);   // Играем звук
			one = true; // что анимация была запущена 1 раз если снова игрок подойдёт то его исключит
		}
		
	}
 }

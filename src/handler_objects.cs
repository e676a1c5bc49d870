using UnityEngine;

/*
 * ОТВЕЧАЕТ ЗА ФУНКЦИИ КОТОРЫЕ ДЕЙСТВУЮТ ЧЕРЕЗ RAY НА ОБЪЕКТЫ
 * 
 * 
 * ИСПОЛЬЗОВАНИЕ
 * 
 * 
 * Каждый скрипт принадлежит обьекту его ray должен действовать при наведении на обьекты со своим же именем
 */

[System.Serializable]
public class handler_objects : MonoBehaviour {

	private RaycastHit hit;
	public float dist = 2; // расстояине курсора
	public GUITexture redTarget; //красный курсор
	public GUITexture blueTarget; //синий курсор
	public GUITexture greenTarget; //зелёный курсор
	

    public virtual void Update()
    {

		// Новая (на случай если камера движеться а стол нет) инициализация переменных

        Door.available_door = false; // это новая инициализация Door скрипта переменной (available_door).  обнуление для нормальной работы скрипта Door.cs
        DoorLocked.available_doorB = false; // это новая инициализация DoorLocked скрипта переменной (available_doorB). обнуление для нормальной работы скрипта DoorLocked.cs
        DoorBreack.available_tuck = false; // это новая инициализация DoorBreack скрипта переменной (available_tuck). обнуление для нормальной работы скрипта DoorBreack.cs
        StepGirl.available_doorB = false;  // это новая инициализация StepGirl скрипта переменной (available_doorB). нормальной работы скрипта StepGirl.cs
        battery.available_battery = false; // это новая инициализация battery скрипта переменной (available_battery). обнуление для нормальной работы скрипта battery.cs
        Locer.available_locer = false; // это новая инициализация Locer скрипта переменной (available_locer). нормальной работы скрипта Locer.cs
        flashlightUp.available_flashlightUp = false; //обнуление для нормальной работы скрипта flashlightUp.cs
        KeyUp.available_keyUp = false; // это новая инициализация KeyUp скрипта переменной (available_keyUp). обнуление для нормальной работы скрипта KeyUp.cs
        Mine.available_Mine = false; // это новая инициализация Mine скрипта переменной (available_Mine). обнуление для нормальной работы скрипта Mine.cs
        WaterGo.available_water = false; // это новая инициализация WaterGo.cs скрипта переменной (available_water). обнуление для нормальной работы скрипта WaterGo.cs
        ValveUp.available_valveBreak = false; // это новая инициализация ValveUp скрипта переменной (available_valveBreak). обнуление для нормальной работы скрипта ValveUp.cs
        ValveControl.available_v = false; // это новая инициализация ValveControl скрипта переменной (available_v). обнуление для нормальной работы скрипта ValveControl.cs
        SwitchOne.available_g1 = false;
        SwitchTwo.available_g2 = false;
        SwitchThree.available_g3 = false;
        SwitchFour.available_g4 = false;
        NextLevel.available_lvl = false; // это новая инициализация NextLevel скрипта 
        Fnish.available_finish = false; // это новая инициализация Fnish скрипта переменной (available_finish). обнуление для нормальной работы скрипта Fnish.cs
        cupboard.available_cup = false; // обнуление для нормальной работы скрипта cupboard.cs

		// Cursors are also hidden each frame, and one of them reappears only on a hit.
		redTarget.enabled = false;
		blueTarget.enabled = false;
		greenTarget.enabled = false;
		// КОНЕЦ СПИСКА ИНИЦИАЛИЗАЦИЙ ТИПА ВКЛЮЧЕНИЯ КУРСОРА НА КОНСОЛИ ИЛИ НА КОМПЬЮТЕРЕ

		
		// Начало описания всех LAYER (лазеров) !!!! ВНИМАНИЕ СЛОЖНА НИЖЕ
		
		
		//Лазер к двери
		
		
		if (Physics.Raycast (Camera.main.ScreenPointToRay (new Vector2 (Screen.width / 2, Screen.height / 2)), out hit, dist)) 
		{
			if(hit.transform.tag=="door")              //hit.transform.tag  = обьект с которым встретился лазер
			{
				Door.name_hit_raycast = hit.collider.gameObject.name; // Запись имяни лазер-встречи с предметом в скрипт Door Прознается название объекта с которым реагирует луч, НЕ уже НЕ ТРОГАЕМ нужна запись для каждого объекта написанного!!
				
				Door.available_door = true; // Даёт доступ к Door.cs НЕ ТРОГАЕМ!!!
		
				redTarget.enabled = true; //красный прицел (Это оправданно)
			}
			
			//Лазер к двери тушении
			
			if(hit.transform.tag=="doorBreak")
			{
				DoorBreack.name_hit_raycast = hit.collider.gameObject.name; // Запись имяни лазер-встречи с предметом в скрипт DoorBreack Прознается название объекта с которым реагирует луч, НЕ уже НЕ ТРОГАЕМ нужна запись для каждого объекта написанного!!
				
				DoorBreack.available_tuck = true; // Даёт доступ к DoorBreack.cs НЕ ТРОГАЕМ!!!
		
				redTarget.enabled = true; //красный прицел (Это оправданно)
			}
			if(hit.transform.tag=="battery")
			{
				battery.name_hit_raycast = hit.collider.gameObject.name;
				battery.available_battery = true;
				blueTarget.enabled = true;
			}
			if(hit.transform.tag=="flashlightUp")
			{
				flashlightUp.name_hit_raycast = hit.collider.gameObject.name;
				flashlightUp.available_flashlightUp = true;
				redTarget.enabled = true;
			}
			if(hit.transform.tag=="locer")
			{
				Locer.name_hit_raycast = hit.collider.gameObject.name;
				Locer.available_locer = true;
				redTarget.enabled = true;
			}
			// Once a cupboard has been opened, the crosshair no longer highlights any cup-tagged
			// object.
			if((hit.transform.tag=="cup") && (cupboard.one == false))
			{
				cupboard.name_hit_raycast = hit.collider.gameObject.name;
				cupboard.available_cup = true;
				redTarget.enabled = true;
			}
			// Key objects are made usable but show no cursor, so the prompt text does not appear
			// for them.
			if(hit.transform.tag=="key")
			{
				KeyUp.name_hit_raycast = hit.collider.gameObject.name;
				KeyUp.available_keyUp = true;
			}
			if(hit.transform.tag=="mineGo")
			{
				Mine.name_hit_raycast = hit.collider.gameObject.name;
				Mine.available_Mine = true;
				redTarget.enabled = true;
			}
			
			// The doorBreak tag feeds both DoorBreack and DoorLocked, so one hit gives access to
			// both scripts.
			if(hit.transform.tag=="doorBreak")
			{
				DoorLocked.name_hit_raycast = hit.collider.gameObject.name; // Запись имяни лазер-встречи с предметом в скрипт DoorLocked Прознается название объекта с которым реагирует луч, НЕ уже НЕ ТРОГАЕМ нужна запись для каждого объекта написанного!!
				DoorLocked.available_doorB = true; // Даёт доступ к DoorLocked.cs НЕ ТРОГАЕМ!!!
				redTarget.enabled = true; //красный прицел (Это оправданно)
			}
			
			if(hit.transform.tag=="StepGirl" && StepGirl.onClickDoor == false)
			{
				StepGirl.name_hit_raycast = hit.collider.gameObject.name;
				StepGirl.available_doorB = true;
				redTarget.enabled = true;
			}
			
			// Notes only show the green cursor; no script is given access.
			if(hit.transform.tag=="note")
			{
				greenTarget.enabled = true;
			}
			// Valve targeting turns off after the valve has been closed, matching the check in
			// WaterGo.
			if((hit.transform.tag=="valve") && Events.eventScene2valve == false)
			{
				WaterGo.name_hit_raycast = hit.collider.gameObject.name;
				WaterGo.available_water = true;
				redTarget.enabled = true;
			}
			
			if(hit.transform.tag=="ValveBreak")
			{
				ValveUp.name_hit_raycast = hit.collider.gameObject.name;
				ValveUp.available_valveBreak = true;
				redTarget.enabled = true;
			}
			
			// The mechanism is usable only after the generator event, and the four switches only
			// before it.
			if((hit.transform.tag=="mechanism") && (Events.eventScene2Generator == true))
			{
				ValveControl.name_hit_raycast = hit.collider.gameObject.name;
				ValveControl.available_v = true;
				redTarget.enabled = true;
			}
			
			if((hit.transform.tag=="t_one") && (Events.eventScene2Generator == false))
			{
				SwitchOne.name_hit_raycast = hit.collider.gameObject.name;
				SwitchOne.available_g1 = true;
				redTarget.enabled = true;
			}
			
			if((hit.transform.tag=="t_two") && (Events.eventScene2Generator == false))
			{
				SwitchTwo.name_hit_raycast = hit.collider.gameObject.name;
				SwitchTwo.available_g2 = true;
				redTarget.enabled = true;
			}
			
			if((hit.transform.tag=="t_three") && (Events.eventScene2Generator == false))
			{
				SwitchThree.name_hit_raycast = hit.collider.gameObject.name;
				SwitchThree.available_g3 = true;
				redTarget.enabled = true;
			}
			
			if((hit.transform.tag=="t_four") && (Events.eventScene2Generator == false))
			{
				SwitchFour.name_hit_raycast = hit.collider.gameObject.name;
				SwitchFour.available_g4 = true;
				redTarget.enabled = true;
			}
			
			if(hit.transform.tag=="LoadLevel")
			{
				NextLevel.name_hit_raycast = hit.collider.gameObject.name;
				NextLevel.available_lvl = true;
				redTarget.enabled = true;
			}
			if(hit.transform.tag=="Finish")
			{
				Fnish.available_finish = true;
				Fnish.name_hit_raycast = hit.collider.gameObject.name;
				redTarget.enabled = true;
			}
		}
	}
	//ВКЛЮЧЕНИЕ НАДПИСИ
	public virtual void OnGUI () {
		// The prompt shows whenever any cursor is active; every language code other than "En" gets
		// the Russian text.
		if ((redTarget.enabled == true) || (blueTarget.enabled == true) || (greenTarget.enabled == true)) {
			if(Language.thisLanguage == "En"){
				GUI.Label(new Rect(Screen.width / 2 - 10, Screen.height/4*3, 50, 30), "Enter 'E'");
 			}else {
				GUI.Label(new Rect(Screen.width / 2 - 20, Screen.height/4*3, 70, 30), "Нажмите 'E'");
 			}
		}
	}
}

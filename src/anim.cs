using UnityEngine;

[System.Serializable]
public class anim : MonoBehaviour {
    public GameObject @object;
    private bool vkl = false; // ПЕРЕМЕННАЯ, НЕ ТРОГАТЬ!
    public AnimationClip Animation; // АНИМАЦИЯ - Дверка теллефона открывается

    private bool start = false; // ПЕРЕМЕННАЯ, НЕ ТРОГАТЬ!
    public float Timer; // ПЕРЕМЕННАЯ, Время анимации!
    private bool go = false; // ПЕРЕМЕННАЯ, НЕ ТРОГАТЬ!

    public anim()
    {
        // Awake sets Timer to 3, replacing this value before play starts, so the inspector value
        // is also overwritten.
        Timer = 10; // ВРЕМЯ ЧЕРЕЗ СКОЛЬКО ПРОИГРАЕТСЯ АНИМАЦИЯ!! Тут писать не надо!
    }
    public virtual void Awake()
    {
        Timer = 3; //Время. через сколько проиграется анимация
    }
    public virtual void OnTriggerEnter()
    {
        start = true; // ДЛЯ ТАЙМЕРА
    }
    public virtual void Update()
    {
        /* После того как все переменные выше установлены  и что-то вы как автор захотели сделать,
         * прокручивается весь код выполняя каждую команду в анимации. ТАЙМЕР ПОЯВЛЯЕТСЯ В (ИСТИНА) И КОД ЗАПУСКАЕТСЯ!
         */
        if (start == true)
        {
            // Counts down only after a trigger entry; once below zero it clamps to 0 and sets go,
            // which stays true.
            if (Timer > 0) Timer -= Time.deltaTime;
            if (Timer < 0)
            {
                Timer = 0;
                go = true;
            }
        }


        // vkl is set by PlayAnimation, so the clip plays once even though go never resets.
        if (go == true && vkl == false)
        {
            PlayAnimation(); // ЗАПУСК КОМАНДЫ 
        }

    }
    public virtual void PlayAnimation()
    { 
            @object.animation.clip = Animation; // Вы так же можете играть анимации АВТОНОМНО ЧЕРЕЗ ТАЙМЕР, ПРОПИСАНО ВЫШЕ
            @object.animation.Play();
            vkl = true;
        
    }
}

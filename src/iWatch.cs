using UnityEngine;

[System.Serializable]
public class iWatch : MonoBehaviour {
    /*
     * Этот скрипт плавно приближет (поле зрения) камеры
     * применяется на все обьекты в которые мы встраеваем этот скрипт
     */
    public Camera cam;
    private bool entered = false;
    private bool zoomingOut = false;

    public virtual void OnTriggerEnter()
    {
        entered = true;
    }
    public virtual void Update()
    {
        if (entered == true)
        {
            // Zooms in at 11 degrees per second to about 35, then back out to 60; the 36 threshold
            // turns the direction.
            if (cam.fieldOfView > 35 && zoomingOut == false)
            {
                cam.fieldOfView -= Time.deltaTime * 11;
            }

            if (cam.fieldOfView < 60 && zoomingOut == true)
            {
                cam.fieldOfView += Time.deltaTime * 11;
            }

            if (cam.fieldOfView < 36)
            {
                zoomingOut = true;
            }
        }
    }
}

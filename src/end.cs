using UnityEngine;

[System.Serializable]
public class end : MonoBehaviour {
    public GameObject player;
    public GameObject myCam;
    public Light FadeLight;
    public Light TorchLight;

    public float x; // ПЕРЕМЕННАЯ
    public float y; // ПЕРЕМЕННАЯ
    public float z; // ПЕРЕМЕННАЯ
    private float blur_iter = 25f;


    public virtual void OnTriggerEnter()
    {
        config.Up_spot = false;
        Torch.lightOn = false;
        Destroy(TorchLight);
        player.transform.position = new Vector3(x, y, z); // это новая позиция трансформа player
        FadeLight.enabled = true;
        ((Behaviour)myCam.GetComponent("BlurEffect")).enabled = true;
        // Blur starts at 25 iterations to match blur_iter, which then counts it down.
        myCam.GetComponent<BlurEffect>().iterations = 25;

    }

    public virtual void Update()
    {
        
        if (FadeLight.enabled == true)  //интенсивность света
        {
            // Light intensity drops by 1 per second; the blur only starts easing once it falls
            // below 7.
            FadeLight.intensity -= Time.deltaTime;
        }

        if (FadeLight.intensity<7 && blur_iter > 0)  // плавное уменьшение блюра
        {
            // At 2 iterations per second, 25 iterations clear in about 12.5 seconds.
            blur_iter -= Time.deltaTime * 2;
            myCam.GetComponent<BlurEffect>().iterations = (int)blur_iter;
        }
        
        if (blur_iter <=0){
            ((Behaviour)myCam.GetComponent("BlurEffect")).enabled = false;
            // Once blur ends, FadeLight is destroyed and this script switches itself off, so no
            // later frame reads the destroyed light.
            Destroy(FadeLight);
            enabled = false;
        }
    }

}

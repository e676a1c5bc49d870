using UnityEngine;

public class  Music : MonoBehaviour {

 public static bool TuuPlaybackEnabled=false;
    public static bool music=false;
    public AudioSource tuuSource;
    public AudioClip TuuClip;
        
    public void Update()
{

// Runs every frame the flag is true, and each Play starts the clip over from the beginning.
if(TuuPlaybackEnabled==true) {
 tuuSource.clip=TuuClip;
 tuuSource.Play();
  }
 }

}

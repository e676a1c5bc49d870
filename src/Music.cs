using UnityEngine;

public class  Music : MonoBehaviour {

 public static bool TuuPlaybackEnabled=false;
    public static bool music=false;
    public AudioSource tuuSource;
    public AudioClip TuuClip;
        
    public void Update()
{

// While the flag is true the clip is started whenever it is not already playing.
if(TuuPlaybackEnabled==true && !tuuSource.isPlaying) {
 tuuSource.clip=TuuClip;
 tuuSource.Play();
  }
 }

}

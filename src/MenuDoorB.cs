using UnityEngine;
using System.Collections;
public class MenuDoorB:MonoBehaviour
{
 public AudioClip sound;
    public void Update()
{
 // Once the flag holds, one delayed play starts, 1.7 s ahead, and the script switches itself off.
 if( Events.eventMenuScene==true){StartCoroutine(play());enabled=false;}
 }

public IEnumerator play()
{
 yield return new WaitForSeconds(1.70f);
 audio.clip=sound;
 audio.Play();
 }
 }

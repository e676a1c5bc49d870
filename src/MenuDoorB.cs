using UnityEngine;
using System.Collections;
public class MenuDoorB:MonoBehaviour
{
 public AudioClip sound;
    public void Update()
{
 // A new delayed play starts every frame the flag holds, and each one fires 1.7 s after it starts.
 if( Events.eventMenuScene==true)StartCoroutine(play());
 }

public IEnumerator play()
{
 yield return new WaitForSeconds(1.70f);
 audio.clip=sound;
 audio.Play();
 }
 }

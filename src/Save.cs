/*
 * Any trigger entry passes config.configName and "true" to Write.WriteData.
 */
using UnityEngine;

[System.Serializable]
public class Save : MonoBehaviour
{
	public Save () {}
	

    public virtual void OnTriggerEnter () {
    	Write.WriteData(config.configName, "true");
	}
}

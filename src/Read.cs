/*
 * Loads the first line of a named file in the data folder's txt subfolder into the static fileData
 * for other code to read.
 */
using UnityEngine;
using System.IO;

[System.Serializable]
public class Read : MonoBehaviour
{
	public static string playerDataPath;
	public static string fileData;
	
	public Read () {}
 
    public static void ReadData (string fileDataName) {
        playerDataPath = Application.dataPath + "/txt/" + fileDataName;
        StreamReader SR = File.OpenText (playerDataPath); 
        // ReadLine gives null for an empty file, so fileData is null then.
        fileData = SR.ReadLine();
        SR.Close (); 
           
    }
}

/*
 * Writes a string as one line to a named file in the txt folder under the application data path,
 * replacing any existing content, and keeps the built path in playerDataPath.
 */
using UnityEngine;
using System.IO;
using System;

[System.Serializable]
public class Write : MonoBehaviour {
    /************************************************
    данные конфигурации файла
     * ***********************************************/
    public static string playerDataPath;

    //работа с файлом и логом
    public static void WriteData(string fileDataName, string fileData)
    {
        //сохранение файла
        playerDataPath = Application.dataPath + "/txt/" + fileDataName;
        StreamWriter writer = new StreamWriter(playerDataPath);
        writer.WriteLine(fileData);
        writer.Flush();
        writer.Close();
    }
}

/*
 * Each frame, copies one entry of the shared LangSystem.lng.basic table into this object's Text,
 * choosing the entry by the object's name, so every label follows a language change as soon as the
 * new table has loaded.
 */
using UnityEngine;
using UnityEngine.UI;

public class LangOption : MonoBehaviour
{
    void Update()
    {
        // Names not listed here leave the Text alone; TYes reads index 3 and TNo index 4, and each
        // of the thirteen basic slots, 0 to 12, is used exactly once.
        switch (gameObject.name)
        {
            case "TPlay": { GetComponent<Text>().text = LangSystem.lng.basic[0]; break; }
            case "TLanguage": { GetComponent<Text>().text = LangSystem.lng.basic[1]; break; }
            case "TSound": { GetComponent<Text>().text = LangSystem.lng.basic[2]; break; }
            case "TNo": { GetComponent<Text>().text = LangSystem.lng.basic[4]; break; }
            case "TYes": { GetComponent<Text>().text = LangSystem.lng.basic[3]; break; }
            case "TPause": { GetComponent<Text>().text = LangSystem.lng.basic[10]; break; }
            case "NewRecord": { GetComponent<Text>().text = LangSystem.lng.basic[11]; break; }
            case "License": { GetComponent<Text>().text = LangSystem.lng.basic[12]; break; }
            case "T (1)": { GetComponent<Text>().text = LangSystem.lng.basic[5]; break; }
            case "T (2)": { GetComponent<Text>().text = LangSystem.lng.basic[6]; break; }
            case "T (3)": { GetComponent<Text>().text = LangSystem.lng.basic[7]; break; }
            case "Me (1)": { GetComponent<Text>().text = LangSystem.lng.basic[8]; break; }
            case "Me (2)": { GetComponent<Text>().text = LangSystem.lng.basic[9]; break; }
        }
    }
}

/*
 * Picks the interface language, loads its string table from StreamingAssets into the static lng
 * that LangOption and StyleSystem read, and moves a marker onto the chosen language button.
 * Language buttons carry this script and are named by their language code, so a click stores that
 * name in PlayerPrefs under "Language" and reloads the table. The object named Outline also
 * carries it and only follows the static Outline position. Every instance also sets the font of
 * four fixed Text objects each frame, according to the current code.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class LangSystem : MonoBehaviour
{
    public string json;
    /// <summary>
    /// Shared position of the selected language button; the Outline object copies it every frame.
    /// </summary>
    public static Vector3 Outline;
    public Font Ocr;
    public Font notOcr;
    /// <summary>
    /// Shape of a language JSON file: JsonUtility fills these arrays by field name, so the file's
    /// keys must use the same names.
    /// </summary>
    public class lang
    {
        public string[] basic = new string[13];
        public string[] style = new string[5];
        public string[] lvl1_part1 = new string[5];
        public string[] lvl1_part2 = new string[5];
        public string[] lvl2_part1 = new string[5];
        public string[] lvl2_part2 = new string[5];
        public string[] lvl3_part1 = new string[5];
        public string[] lvl3_part2 = new string[5];
    }

    /// <summary>
    /// Until the first file has loaded, this holds the default table, whose strings are all null.
    /// </summary>
    public static lang lng = new lang();
    void Awake()
    {
        // Only on first run: a saved choice always wins over the device language. Belarusian maps
        // to RUS, and any unlisted language gets ENG.
        if (!PlayerPrefs.HasKey("Language"))
        {
            switch (Application.systemLanguage)
            {
                case SystemLanguage.Ukrainian: { PlayerPrefs.SetString("Language", "UKR"); break; }
                case SystemLanguage.Polish: { PlayerPrefs.SetString("Language", "POL"); break; }
                case SystemLanguage.Italian: { PlayerPrefs.SetString("Language", "ITA"); break; }
                case SystemLanguage.Russian: { PlayerPrefs.SetString("Language", "RUS"); break; }
                case SystemLanguage.Belarusian: { PlayerPrefs.SetString("Language", "RUS"); break; }
                case SystemLanguage.Spanish: { PlayerPrefs.SetString("Language", "SPA"); break; }
                case SystemLanguage.Chinese: { PlayerPrefs.SetString("Language", "CHN"); break; }
                case SystemLanguage.Portuguese: { PlayerPrefs.SetString("Language", "POR"); break; }
                case SystemLanguage.French: { PlayerPrefs.SetString("Language", "FRA"); break; }
                case SystemLanguage.German: { PlayerPrefs.SetString("Language", "GER"); break; }
                case SystemLanguage.Japanese: { PlayerPrefs.SetString("Language", "JPN"); break; }
                default: { PlayerPrefs.SetString("Language", "ENG"); break; }
            }
        }
        LangLoad();
    }

    private void Start()
    {
        // Requires a scene object named exactly as the saved code, for example "GER"; without it
        // Find returns null and this line throws.
        Outline = GameObject.Find(PlayerPrefs.GetString("Language")).transform.position;
    }

    private void Update()
    {
        if (gameObject.name == "Outline")
        {
            transform.position = Outline;
        }
        if (PlayerPrefs.GetString("Language") == "RUS" || PlayerPrefs.GetString("Language") == "UKR")
        {
            GameObject.Find("Congrats (1)").GetComponent<Text>().font = notOcr;
            GameObject.Find("Congrats (2)").GetComponent<Text>().font = notOcr;
            GameObject.Find("Me (1)").GetComponent<Text>().font = notOcr;
            GameObject.Find("Me (2)").GetComponent<Text>().font = notOcr;
        }
        else
        {
            GameObject.Find("Congrats (1)").GetComponent<Text>().font = Ocr;
            GameObject.Find("Congrats (2)").GetComponent<Text>().font = Ocr;
            GameObject.Find("Me (1)").GetComponent<Text>().font = Ocr;
            GameObject.Find("Me (2)").GetComponent<Text>().font = Ocr;
        }
    }
    void OnMouseUpAsButton()
    {
        if (gameObject.name != "Outline")
        {
            Outline = transform.position;
            PlayerPrefs.SetString("Language", gameObject.name);
            LangLoad();
        }
    }
    void LangLoad()
    {
        StartCoroutine(ReloadFile());
    }
    IEnumerator ReloadFile()
    {
        // Each call starts a new request, so Language "POL" reads Languages/POL.json. The table is
        // replaced only after the download finishes, so labels keep the old language for a few
        // frames, and only if that language is still the chosen one.
        string code = PlayerPrefs.GetString("Language");
        WWW data = new WWW(Application.streamingAssetsPath + "/Languages/" + code + ".json");
        yield return data;
        if (code == PlayerPrefs.GetString("Language")) lng = JsonUtility.FromJson<lang>(data.text);
    }
}

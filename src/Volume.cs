/*
 * Keeps the sound settings. The slider value is applied to this object's AudioSource and saved
 * under "Volume" every frame. The static vol flag mutes or unmutes this source together with the
 * Start and Loop music. Clicking the object named Audio toggles vol and its On/Off icons and saves
 * the choice; any other object with this script just plays its click sound. Each frame it also
 * sets Button_play's click sound according to Game.styleYes.
 */
using UnityEngine;
using UnityEngine.UI;

public class Volume : MonoBehaviour
{
    public static bool vol = true;
    public Slider AudioSlider;
    public AudioSource click;
    public GameObject On;
    public GameObject Off;

    public AudioClip ordinary;
    public AudioClip alarm;

    private static bool styleYes;

    void Start()
    {
        On.SetActive(true);
        Off.SetActive(false);
        click = GetComponent<AudioSource>();
        // On first run the slider defaults to 0.8.
        if (PlayerPrefs.HasKey("Volume"))
        {
            AudioSlider.value = PlayerPrefs.GetFloat("Volume");
        }
        else
        {
            AudioSlider.value = 0.8f;
        }

        // Only the key's presence marks muting: it is written on mute and deleted on unmute.
        if (PlayerPrefs.HasKey("VolumeOff"))
        {
            vol = false;
            On.SetActive(false);
            Off.SetActive(true);
        }
    }
    void Update()
    {
        styleYes = Game.styleYes;
        if(styleYes == true)
        {
            GameObject.Find("Button_play").GetComponent<AudioSource>().clip = ordinary;
        }
        else
        {
            GameObject.Find("Button_play").GetComponent<AudioSource>().clip = alarm;
        }

        AudioSource source = GetComponent<AudioSource>();
        source.volume = AudioSlider.value;
        PlayerPrefs.SetFloat("Volume", AudioSlider.value);

        if (vol == true)
        {
            source.mute = false;
            GameObject.Find("Start").GetComponent<AudioSource>().mute = false;
            GameObject.Find("Loop").GetComponent<AudioSource>().mute = false;
        }
        else
        {
            source.mute = true;
            GameObject.Find("Start").GetComponent<AudioSource>().mute = true;
            GameObject.Find("Loop").GetComponent<AudioSource>().mute = true;
        }
    }

    void OnMouseUpAsButton()
    {
        if (gameObject.name != "Audio")
        {
            click.Play();
        }
        else if (vol == true)
        {
            vol = false;
            On.SetActive(false);
            Off.SetActive(true);
            PlayerPrefs.SetString("VolumeOff", string.Empty);
        }
        else
        {
            // Unmutes at once so the confirming click is heard; Update would unmute only on the
            // next frame.
            GetComponent<AudioSource>().mute = false;
            click.Play();
            vol = true;
            On.SetActive(true);
            Off.SetActive(false);
            PlayerPrefs.DeleteKey("VolumeOff");
        }  
    }
}

/*
 * Runs the style carousel. st is the shared index of the centred style; the arrow buttons change
 * it within bounds derived from the style count kol. Every instance slides the five style groups
 * toward positions derived from st, and the instance on TStyle also shows the centred style's name
 * from LangSystem.lng.style. MainAudio and Needle read st, so it alone decides which style is
 * selected.
 */
using UnityEngine;
using UnityEngine.UI;

public class StyleSystem : MonoBehaviour
{
    /// <summary>
    /// Ranges from -lhalf to rhalf, here -2 to 2; 0 centres gr3.
    /// </summary>
    public static int st;

    public static float kol;
    public static float lhalf;
    public static float rhalf;

    private float smoothing;

    private Vector3 dest1;
    private Vector3 dest2;
    private Vector3 dest3;
    private Vector3 dest4;
    private Vector3 dest5;

    public GameObject gr1;
    public GameObject gr2;
    public GameObject gr3;
    public GameObject gr4;
    public GameObject gr5;

    public GameObject Button_left;
    public GameObject Button_right;

    void Start()
    {
        smoothing = 6f;
        st = 0;
        // Groups sit 6 units apart, with x = st*6 + 6*(k-3) for group k; for example, st 2 puts
        // gr1 at x 0.
        gr1.transform.position = new Vector3(st * 6 - 12, -3, -2);
        gr2.transform.position = new Vector3(st * 6 - 6, -3, -2);
        gr3.transform.position = new Vector3(st * 6, -3, -2);
        gr4.transform.position = new Vector3(st * 6 + 6, -3, -2);
        gr5.transform.position = new Vector3(st * 6 + 12, -3, -2);
            kol = 5;
        // For an even count, one side gets one slot fewer: kol 4 gives lhalf 2 and rhalf 1, while
        // kol 5 gives 2 for both.
        if (kol % 2 == 0)
        {
            lhalf = kol / 2;
            rhalf = kol / 2 - 1;
        }
        else
        {
            lhalf = (kol - 1) / 2;
            rhalf = (kol - 1) / 2;
        }
    }
    void Update()
    {
        LRHide();

        dest1 = new Vector3(st * 6 - 12, -3, -2);
        dest2 = new Vector3(st * 6 - 6, -3, -2);
        dest3 = new Vector3(st * 6, -3, -2);
        dest4 = new Vector3(st * 6 + 6, -3, -2);
        dest5 = new Vector3(st * 6 + 12, -3, -2);
        // MoveTowards at 6 units per second covers one 6-unit step in one second and stops exactly
        // on the target.
        if (gr1.transform.position != dest1)
        {
            gr1.transform.position = Vector3.MoveTowards(
                gr1.transform.position, dest1, smoothing * Time.deltaTime);
        }
        if (gr2.transform.position != dest2)
        {
            gr2.transform.position = Vector3.MoveTowards(
                gr2.transform.position, dest2, smoothing * Time.deltaTime);
        }
        if (gr3.transform.position != dest3)
        {
            gr3.transform.position = Vector3.MoveTowards(
                gr3.transform.position, dest3, smoothing * Time.deltaTime);
        }
        if (gr4.transform.position != dest4)
        {
            gr4.transform.position = Vector3.MoveTowards(
                gr4.transform.position, dest4, smoothing * Time.deltaTime);
        }
        if (gr5.transform.position != dest5)
        {
            gr5.transform.position = Vector3.MoveTowards(
                gr5.transform.position, dest5, smoothing * Time.deltaTime);
        }

        if (gameObject.name == "TStyle")
        {
            // Index st+2 maps -2..2 onto slots 0..4 of the five-entry style table.
            GetComponent<Text>().text = LangSystem.lng.style[st + 2];
        }
    }
    void OnMouseUpAsButton()
    {
        switch (gameObject.name)
        {
            case "Button_left":
                {
                    // Button_left raises st, which shifts every group right and brings
                    // lower-numbered styles to the centre; Button_right lowers it.
                    if (st < rhalf)
                    {
                        st++;
                        break;
                    }
                    else break;
                }
            case "Button_right":
                {
                    if (st > -lhalf)
                    {
                    st--;
                        break;
                    }
                    else break;
                }
        }
    }

    private void LRHide()
    {
        if (gameObject.name != "TStyle")
        {
            // At either end of the range the arrow is hidden, and its click sound is muted once
            // gr1 has reached its target, that is, once the slide has finished.
            if (st == rhalf)
            {
                Button_left.GetComponent<Renderer>().enabled = false;
                if (gr1.transform.position == dest1)
                {
                    Button_left.GetComponent<AudioSource>().mute = true;
                }
            }
            else
            {
                Button_left.GetComponent<Renderer>().enabled = true;
            }
            if (st == -lhalf)
            {
                Button_right.GetComponent<Renderer>().enabled = false;
                if (gr1.transform.position == dest1)
                {
                    Button_right.GetComponent<AudioSource>().mute = true;
                }
            }
            else
            {
                Button_right.GetComponent<Renderer>().enabled = true;
            }
        }
    }
}

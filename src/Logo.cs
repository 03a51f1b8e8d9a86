/*
 * Plays the opening logo: it sits in front of the camera for three seconds and then flies off.
 * While it shows, the 2D colliders of the menu buttons stay disabled, so no clicks get through.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Logo : MonoBehaviour
{
    private Vector3 dest = new Vector3(0, 20, 4);
    private bool LogoStay = true;
    void Start()
    {
        GetComponent<Renderer>().enabled = true;
        gameObject.transform.position = new Vector3(0, -1.2f, -3.5f);
        StartCoroutine(LogoCor());
        
    }

    void Update()
    {
       // Keeps moving toward dest at 25 units per second even after the renderer is hidden. From
       // the start point the trip is about 22.5 units, so the logo is only about halfway when it
       // is hidden after 0.5 s.
       if(LogoStay == false)
        {
            gameObject.transform.position = Vector3.MoveTowards(
                gameObject.transform.position, dest, 25 * Time.deltaTime);
        }
    }
    IEnumerator LogoCor()
    {
        GameObject.Find("Button_left").GetComponent<BoxCollider2D>().enabled = false;
        GameObject.Find("Button_right").GetComponent<BoxCollider2D>().enabled = false;
        GameObject.Find("Button_menu").GetComponent<BoxCollider2D>().enabled = false;
        GameObject.Find("Button_play").GetComponent<BoxCollider2D>().enabled = false;
        GameObject.Find("LockedStyle3").GetComponent<BoxCollider2D>().enabled = false;
        yield return new WaitForSeconds(3f);
        LogoStay = false;
        yield return new WaitForSeconds(0.5f);
        GetComponent<Renderer>().enabled = false;
        GameObject.Find("Button_left").GetComponent<BoxCollider2D>().enabled = true;
        GameObject.Find("Button_right").GetComponent<BoxCollider2D>().enabled = true;
        GameObject.Find("Button_menu").GetComponent<BoxCollider2D>().enabled = true;
        GameObject.Find("Button_play").GetComponent<BoxCollider2D>().enabled = true;
        GameObject.Find("LockedStyle3").GetComponent<BoxCollider2D>().enabled = true;
    }
}

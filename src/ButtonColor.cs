/*
 * Turns the object's material black while a press is held on its collider and back to white on
 * release.
 */
using UnityEngine;

public class ButtonColor : MonoBehaviour {

    Renderer BRenderer;
    Color basicColor = Color.white;
    Color hoverColor = Color.black;

    // Use this for initialization
    void Start () {
        BRenderer = GetComponent<Renderer>();
        BRenderer.material.color = basicColor;
    }

    void OnMouseDown()
    {
        BRenderer.material.color = hoverColor;
    }

    void OnMouseUp()
    {
        BRenderer.material.color = basicColor;
    }
}

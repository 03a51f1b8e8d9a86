/*
 * Switches which of five cameras is enabled to move between a main menu and four settings screens,
 * and turns the audio slider component on only with the first settings screen. The same script
 * sits on each clickable button object, and the object's own name picks the screen a click opens.
 * Start sets the first state, with only the main camera on, and each later click rewrites the
 * flags for the screen it opens.
 */
using UnityEngine;
using UnityEngine.UI;

public class CameraChanging : MonoBehaviour
{
    /// <summary>
    /// Every copy of the script needs all six references set in the Inspector, or reading enabled
    /// on an empty one throws.
    /// </summary>
    public Camera MainCamera; //ссылка на камеру
    public Camera Settings1Camera;
    public Camera Settings2Camera;
    public Camera Settings3Camera;
    public Camera Settings4Camera;
    public Slider AudioSlider;
    
    /// <summary>
    /// Unity runs this once before the first frame, so the menu always opens on the main camera.
    /// </summary>
    void Start() //выявляем действия, происходящие при запуске игры
    {
        MainCamera.enabled = true; //включение камеры главного меню
        Settings1Camera.enabled = false; //отключение камеры 1-ых настроек меню
        Settings2Camera.enabled = false;
        Settings3Camera.enabled = false;
        Settings4Camera.enabled = false;
        // Turning off the Slider component stops it from taking input.
        AudioSlider.enabled = false; //отключаем компонент с ползунками 1-ых настроек меню
    }


    /// <summary>
    /// Unity calls this only when the mouse is pressed and released over this object's collider, so
    /// each button object needs a Collider.
    /// </summary>
    void OnMouseUpAsButton() //действия при нажатии на кнопку мыши
    {

        // The names must match exactly, case included. A name not listed here changes nothing.
        switch (this.gameObject.name) //свитч со всеми интерактивными объектами
        {
            case "Button_menu": //при нажатии на кнопку настроек из главного меню
                MainCamera.enabled = false; //отключается камера главного меню
                Settings1Camera.enabled = true; //вместо нее включается камера настроек 1
                Settings2Camera.enabled = false;
                Settings4Camera.enabled = false;
                AudioSlider.enabled = true; //включается компонент с ползунками на камере настроек 1
                break;

            // Goes from settings screen 1 back to the main menu.
            case "Button_exit1":
                MainCamera.enabled = true;
                Settings1Camera.enabled = false; //отключается камера menu settings 1
                Settings2Camera.enabled = false;
                Settings3Camera.enabled = false;
                Settings4Camera.enabled = false;
                AudioSlider.enabled = false;
                break;

            case "Button_about":
                MainCamera.enabled = false;
                Settings1Camera.enabled = false;
                Settings2Camera.enabled = true;
                Settings3Camera.enabled = false;
                Settings4Camera.enabled = false;
                AudioSlider.enabled = false;
                break;

            // Goes from screen 2 back to screen 1 and turns the slider on again.
            case "Button_exit2":
                MainCamera.enabled = false;
                Settings1Camera.enabled = true;
                Settings2Camera.enabled = false;
                Settings3Camera.enabled = false;
                Settings3Camera.enabled = false;
                AudioSlider.enabled = true;
                break;

            // Opens screen 3, and "Button_yes" and "Button_no" then lead to the main menu or to
            // screen 1.
            case "Button_garbage":
                MainCamera.enabled = false;
                Settings1Camera.enabled = false;
                Settings2Camera.enabled = false;
                Settings3Camera.enabled = true;
                Settings4Camera.enabled = false;
                AudioSlider.enabled = false;
                break;

            case "Button_no":
                MainCamera.enabled = false;
                Settings1Camera.enabled = true;
                Settings2Camera.enabled = false;
                Settings3Camera.enabled = false;
                Settings4Camera.enabled = false;
                AudioSlider.enabled = true;
                break;

            case "Button_yes":
                MainCamera.enabled = true;
                Settings1Camera.enabled = false;
                Settings2Camera.enabled = false;
                Settings3Camera.enabled = false;
                Settings4Camera.enabled = false;
                AudioSlider.enabled = false;
                break;

            // Opens screen 4, and "Button_exit3" goes from there back to screen 2.
            case "Button_license":
                MainCamera.enabled = false;
                Settings1Camera.enabled = false;
                Settings2Camera.enabled = false;
                Settings3Camera.enabled = false;
                Settings4Camera.enabled = true;
                AudioSlider.enabled = false;
                break;

            case "Button_exit3":
                MainCamera.enabled = false;
                Settings1Camera.enabled = false;
                Settings2Camera.enabled = true;
                Settings3Camera.enabled = false;
                Settings4Camera.enabled = false;
                AudioSlider.enabled = false;
                break;
        }
    }
}

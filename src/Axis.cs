/*
 * Drives play motion from one script attached to several objects, which branch on their own name.
 * While Game.Gaming holds, a shared static speed eases upward and turns the chosen style's plate
 * and the axis, and the ball slides to whichever spot the shared ballPos flag picks. Clicking the
 * field flips that flag; outside play, everything resets.
 */
using UnityEngine;

public class Axis : MonoBehaviour {
    public static float minGameSpeed = 200.0f;
    public static float maxGameSpeed = 600.0f;
    public static float gameSpeed;
    public static float fluency = 0.015f;

    public GameObject plate;

    public static bool Gaming;
    public static bool ballPos = true;
    public static float smoothing = 8.0f;

    public static Vector3 ballDest1 = new Vector3(-2.1f, 0.25f, 0);
    public static Vector3 ballDest2 = new Vector3(-1.4f, 0.25f, 0);

    public static int stG;

    // Use this for initialization
    void Start () {
        Gaming = Game.Gaming;
        gameSpeed = 500.0f;
    }

    // Update is called once per frame
    void Update () {
        // Maps StyleSystem.st to a case; st = 2 gives 1, st = -2 gives 5. Any other result keeps
        // the previous plate.
        stG = -StyleSystem.st + 3;
        switch (stG)
        {
            case 1:
                plate = GameObject.Find("Пл_8-бит");
                break;
            case 2:
                plate = GameObject.Find("Пл_Рок");
                break;
            case 3:
                plate = GameObject.Find("Пл_90-е");
                break;
            case 4:
                plate = GameObject.Find("Пл_Джаз");
                break;
            case 5:
                plate = GameObject.Find("Пл_Восток");
                break;
        }

        Gaming = Game.Gaming;

        if (Gaming)
        {
            // At 60 fps the factor is about 0.00025, so speed creeps toward 600 by a tiny share of
            // the gap each frame; only the axis instance eases it, so that happens once a frame.
            if (gameObject.name == "Axis") gameSpeed = Mathf.Lerp(gameSpeed, maxGameSpeed, fluency * Time.deltaTime);
            if (!Game.needleStop)
            {
                switch (gameObject.name)
                {
                    case "Axis":
                        // Opposite direction at about a third of the axis speed, turned once a frame by
                        // the axis instance alone.
                        plate.transform.Rotate(0, 0, -0.33f * gameSpeed * Time.deltaTime);
                        gameObject.transform.Rotate(0, gameSpeed * Time.deltaTime, 0);
                        break;
                    case "Ball":
                        // Moves at most 8 units per second, so the ball glides rather than jumps.
                        if (ballPos) gameObject.transform.localPosition = Vector3.MoveTowards(gameObject.transform.localPosition, ballDest1, smoothing * Time.deltaTime);
                        else gameObject.transform.localPosition = Vector3.MoveTowards(gameObject.transform.localPosition, ballDest2, smoothing * Time.deltaTime);
                        break;
                }
            }
        }
        else
        {
            // Resets to 200, not the 500 set in Start.
            gameSpeed = minGameSpeed;
            ballPos = true;
            if (gameObject.name == "Ball") gameObject.transform.localPosition = ballDest1;
        }
    }

    void OnMouseUpAsButton()
    {
        // Only the field instance flips the flag the ball instance reads.
        if (gameObject.name == "GameField")
        {
            if (ballPos) ballPos = false;
            else ballPos = true;
        }
    }
}

/*
 * Drives the needle of the selected style. All five needles start and rest at the needleDest1
 * angle. During play, the current needle is snapped each frame to a target angle. That target is
 * re-rolled whenever this object's trigger meets the object named Counter, which also adds one to
 * Game.curScore. The current needle is looked up again every frame from StyleSystem.st, so
 * switching style moves control to another needle.
 */
using UnityEngine;

public class Needle : MonoBehaviour
{
    public static int stG;
    public static bool Gaming;

    private static bool turn = true;
    
    private GameObject needle;

    private GameObject nd1;
    private GameObject nd2;
    private GameObject nd3;
    private GameObject nd4;
    private GameObject nd5;

    /// <summary>
    /// Two fixed Y rotations in degrees; Turner picks between them.
    /// </summary>
    private static Vector3 needleDest1 = new Vector3(0, -146, 0);
    private static Vector3 needleDest2 = new Vector3(0, -175, 0);

    private Vector3 temporaryDest;

    void Start()
    {
        nd1 = GameObject.Find("Игла (1)");
        nd2 = GameObject.Find("Игла (2)");
        nd3 = GameObject.Find("Игла (3)");
        nd4 = GameObject.Find("Игла (4)");
        nd5 = GameObject.Find("Игла (5)");
        NeedleFinder();

        temporaryDest = needleDest1;

        nd1.transform.eulerAngles = needleDest1;
        nd2.transform.eulerAngles = needleDest1;
        nd3.transform.eulerAngles = needleDest1;
        nd4.transform.eulerAngles = needleDest1;
        nd5.transform.eulerAngles = needleDest1;
    }
    void Update()
    {
        Gaming = Game.Gaming;

        NeedleFinder();

        if (Gaming == false)
        {
            nd1.transform.eulerAngles = needleDest1;
            nd2.transform.eulerAngles = needleDest1;
            nd3.transform.eulerAngles = needleDest1;
            nd4.transform.eulerAngles = needleDest1;
            nd5.transform.eulerAngles = needleDest1;
            temporaryDest = needleDest1;
        }
        else if (needle.transform.eulerAngles != temporaryDest)
        {
            needle.transform.eulerAngles = temporaryDest;
        }
    }
    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.name == "Counter")
        {
            Turner();
            Game.curScore++;
        }
    }
    
    private void NeedleFinder()
    {
        stG = -StyleSystem.st + 3;
        switch (stG)
        {
            case 1: { needle = GameObject.Find("Игла (1)"); break; }
            case 2: { needle = GameObject.Find("Игла (2)"); break; }
            case 3: { needle = GameObject.Find("Игла (3)"); break; }
            case 4: { needle = GameObject.Find("Игла (4)"); break; }
            case 5: { needle = GameObject.Find("Игла (5)"); break; }
        }
    }
    private void Turner()
    {
        // Random.value lies in [0,1], so each pass through Counter picks either angle with about
        // even odds and may pick the same one again.
        turn = (Random.value > 0.5f);
        if (turn == true)
        {
            temporaryDest = needleDest1;
        }
        else            
        {               
            temporaryDest = needleDest2;
        }
    }
}

/*
 * Colours each of the five needle objects by whether its style is unlocked. Every frame it copies
 * the flags Game.Ls1 to Ls5 into its own statics, then gives the needle whose name matches this
 * object either that style's material or the shared grey one. Because the check runs every frame,
 * unlocking a style in Game recolours its needle on the next frame with no further calls.
 */
using UnityEngine;

public class LsPink : MonoBehaviour
{
    /// <summary>
    /// Static copies of Game's unlock flags, refreshed at the start of every PinkProblem call;
    /// because they are static, all five needles share them.
    /// </summary>
    public static bool Ls1;
    public static bool Ls2;
    public static bool Ls3;
    public static bool Ls4;
    public static bool Ls5;

    /// <summary>
    /// Shown for any locked style; texture1 to texture5 pair with Игла (1) to Игла (5) in order.
    /// </summary>
    public Material textureGrey;
    public Material texture1;
    public Material texture2;
    public Material texture3;
    public Material texture4;
    public Material texture5;
    void PinkProblem()
    {
        Ls1 = Game.Ls1;
        Ls2 = Game.Ls2;
        Ls3 = Game.Ls3;
        Ls4 = Game.Ls4;
        Ls5 = Game.Ls5;

        // An object whose name matches none of the five cases keeps whatever material it already
        // has; for example, a needle renamed in the scene would never turn grey.
        switch (gameObject.name)
        {
            case "Игла (1)":
                {
                    if (Ls1 == true)
                    {
                        GetComponent<Renderer>().material = texture1;
                    }
                    else
                    {
                        GetComponent<Renderer>().material = textureGrey;
                    }
                    break;
                }
            case "Игла (2)":
                {
                    if (Ls2 == true)
                    {
                        GetComponent<Renderer>().material = texture2;
                    }
                    else
                    {
                        GetComponent<Renderer>().material = textureGrey;
                    }
                    break;
                }
            case "Игла (3)":
                {
                    if (Ls3 == true)
                    {
                        GetComponent<Renderer>().material = texture3;
                    }
                    else
                    {
                        GetComponent<Renderer>().material = textureGrey;
                    }                                 
                    break;                            
                }                                     
            case "Игла (4)":                          
                {                                     
                    if (Ls4 == true)                  
                    {                                 
                        GetComponent<Renderer>().material = texture4;
                    }                                 
                    else                              
                    {                                 
                        GetComponent<Renderer>().material = textureGrey;
                    }                                 
                    break;                            
                }                                     
            case "Игла (5)":                          
                {                                     
                    if (Ls5 == true)                  
                    {                                 
                        GetComponent<Renderer>().material = texture5;
                    }                                 
                    else                              
                    {                                 
                        GetComponent<Renderer>().material = textureGrey;
                    }
                    break;
                }
        }
    }

    void Update()
    {
        // Runs once per frame for each needle that carries this script.
        PinkProblem();
    }
}

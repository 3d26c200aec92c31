/*
 * Keeps the first GameController to wake as the static Inst, holding timeLeft, which ExtraTime
 * raises by whole seconds.
 */
using UnityEngine;

public class GameController : MonoBehaviour
{
    //-------------------------------
    public static GameController Inst;
    //-------------------------------
    public float timeLeft;
    //-------------------------------
    private void Awake()
    {
        // A later copy destroys its own object, so Inst stays the first one.
        if (Inst == null)
            Inst = this;
        else if (Inst != this)
            Destroy(gameObject);
    }

    //--------------------PUBLIC METHODS-------------------
    public void ExtraTime(int seconds)
    {
        timeLeft += seconds;
    }
}

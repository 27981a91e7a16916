/*
 * Holds the player's object, life and finished flag, and publishes itself in the static me when
 * Start runs.
 */
using UnityEngine;
public class easy : MonoBehaviour
{
    public static easy me;
    public GameObject iam;
    public int life = 100;
    public bool finished;

    void Start()
    {
        me = this;
    }

    public void player_hit(int dmg)
    {
        life -= dmg;
    }

    public void finish()
    {
        finished = true;
    }
}

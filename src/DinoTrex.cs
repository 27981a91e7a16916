/*
 * Moves an enemy along a spline beside the player, turns it toward them, and roars for damage when
 * close. Update syncs the health slider and aims; LateUpdate places it on the ground near the
 * player's nearest spline point; hit() deals damage, with a short invulnerability window that
 * after() clears.
 */
using UnityEngine;
using UnityEngine.UI;
public class DinoTrex : MonoBehaviour
{
    public CurvySplineBase Target;
    public Animator animator;
    public Transform Player;
    public int life;
    public Vector3 offset;
    public Slider bar_de_vie;
    public bool dead;
    public Image img;
    public int maxdmg=10;
    public float d;
    public bool invu;
    public float tf;
    public LayerMask mask;

    public bool action;

    // Use this for initialization
    void Start()
    {
        Invoke("RR", Random.Range(1.5f, 3));
        // The starting life becomes the slider's maximum, so the bar begins full.
        bar_de_vie.maxValue = life;
    }

    public void RR()
    {
    }

    // Update is called once per frame
    void Update()
    {
        bar_de_vie.value = life;
        if(Player==null) { Player = easy.me.iam.transform; }
        lookat();
    }

    public void after()
    {
        invu = false;
    }

    public void hit()
    {
        if(dead) { return; }
        if(invu==false) {
            // Each landed hit lowers the roar's top damage by one, kept within 5 to 15; a roar
            // resets it to 10.
            maxdmg = Mathf.Clamp(maxdmg - 1, 5, 15);
            life--;
            invu = true;
            Invoke("after", 0.25f);
            if(life <= 0)
            {
                dead = true;
                animator.Play("Base Layer.Death");
                easy.me.finish();
            }
            else
            {
                animator.Play("Base Layer.hit");
            }
            }

    }



    public void lookat()
    {
        // Flattening the target height keeps the turn to yaw only.
        Vector3 v = Player.transform.position; v.y = transform.position.y;
        transform.LookAt(v);
    }
    void LateUpdate()
    {
        if(dead) { return; }
        if (Target)
        {

            tf = Target.GetNearestPointTF(Player.transform.position);

            // Steps back 0.01 along the spline, wrapping at the start: 0.005 becomes 0.995.
            tf = (tf - 0.01f + 1) % 1;
            Vector3 pos = Target.Interpolate(tf)+ offset;
            d = Vector3.Distance(Player.transform.position, transform.position);

            int stateHash = animator.GetCurrentAnimatorStateInfo(0).fullPathHash;
            // Roaring is allowed only while the Run state plays; playing Roar leaves Run, which
            // stops a roar on every frame.
            if (stateHash == Animator.StringToHash("Base Layer.Run"))
            { action = false;
            }
            else { action = true; }
            if(action==false)
            {
                if (d < 10f)
                {
                    if (!dead)
                    {
                            animator.Play("Base Layer.Roar");
                        // The integer Random.Range excludes its upper bound, so a maxdmg of 10
                        // gives 5 to 9.
                        easy.me.player_hit(Random.Range(5, maxdmg));
                        HotEnable h = img.gameObject.AddComponent<HotEnable>();
                        h.me = HotEnable.Do.fade2;
                        h.couleur = new Color(0f, 0f, 0f, 0f);
                        maxdmg = 10;
                    }
                }
            }
            pos.y += 500;
            RaycastHit hit;
            // The ray starts 500 above and reaches 1000 down, hitting only layers in mask.
            if (Physics.Raycast(pos, Vector3.down, out hit, 1000, mask.value))
            {
                Vector3 finalpos = hit.point + offset;
                transform.position = Vector3.Lerp(transform.position, finalpos, Time.deltaTime * 30);
            }
        }
    }

}

/*
 * In fade2 mode, moves its Image colour toward couleur by at most deltaTime per channel each
 * frame.
 */
using UnityEngine;
using UnityEngine.UI;
public class HotEnable : MonoBehaviour
{
    public enum Do { fade2 }
    public Do me;
    public Color couleur;

    void Update()
    {
        if(me == Do.fade2)
        {
            Image img = GetComponent<Image>();
            Color step = new Color(Time.deltaTime);
            img.color = Color.Clamp(couleur, img.color - step, img.color + step);
        }
    }
}

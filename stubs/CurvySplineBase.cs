// A small replacement for the Curvy spline asset: a straight track from the origin to end.
using UnityEngine;

public class CurvySplineBase : MonoBehaviour
{
    public Vector3 end;

    public Vector3 Interpolate(float tf) => end * Mathf.Clamp(tf, 0, 1);

    public float GetNearestPointTF(Vector3 p) => Mathf.Clamp(Vector3.Dot(p, end) / end.LengthSquared(), 0, 1);
}

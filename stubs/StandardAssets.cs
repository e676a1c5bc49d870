// Stand-in for the four Standard Assets scripts the game uses (MouseLook and the image effects
// BlurEffect, GrayscaleEffect and SunShafts). No renderer is rebuilt: the effects only keep
// their settings; MouseLook turns its transform by the mouse axes.
using UnityEngine;

public class MouseLook : MonoBehaviour
{
    public float sensitivityX, sensitivityY;

    public void Update()
    {
        transform.localRotation = transform.localRotation * Quaternion.Euler(-Input.GetAxis("Mouse Y") * sensitivityY, Input.GetAxis("Mouse X") * sensitivityX, 0);
    }
}

public class BlurEffect : MonoBehaviour
{
    public float blurSpread;
    public int iterations;
}

public class GrayscaleEffect : MonoBehaviour
{
    public float rampOffset;
}

public class SunShafts : MonoBehaviour
{
    public float sunShaftBlurRadius;
}

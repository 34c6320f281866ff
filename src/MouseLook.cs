/*
 * Rotates the object from mouse movement each frame, by yaw, pitch or both, as chosen by axes. Yaw
 * is read back from the current rotation. Pitch is kept in rotationY and clamped.
 */
using UnityEngine;

[AddComponentMenu("Camera-Control/Mouse Look")]
public class MouseLook : MonoBehaviour
{
    public enum RotationAxes
    {
        MouseXAndY = 0,
        MouseX = 1,
        MouseY = 2
    }

    public MouseLook.RotationAxes axes = MouseLook.RotationAxes.MouseXAndY; 

    public float minimumX = -360f;

    public float maximumX = 360f;

    public float minimumY = -60f;

    public float maximumY = 60f;

    /// <summary>
    /// Holds the pitch in degrees, kept within minimumY and maximumY. It is negated when applied,
    /// so moving the mouse up tilts the view up.
    /// </summary>
    private float rotationY;


    private void Update()
    {
        if (this.axes == MouseLook.RotationAxes.MouseXAndY)
        {
            float rotationX = base.transform.localEulerAngles.y + Input.GetAxis("Mouse X") * this.sensitivityX;
            this.rotationY += Input.GetAxis("Mouse Y") * this.sensitivityY;
            // With sensitivityY 15 and a Mouse Y of 5, rotationY grows by 75 but is clamped to 60.
            this.rotationY = Mathf.Clamp(this.rotationY, this.minimumY, this.maximumY);
            base.transform.localEulerAngles = new Vector3(-this.rotationY, rotationX, 0f);
        }
        else if (this.axes == MouseLook.RotationAxes.MouseX)
        {
            // Rotates about the local Y axis with no clamping.
            base.transform.Rotate(0f, Input.GetAxis("Mouse X") * this.sensitivityX, 0f);
        }
        else
        {
            this.rotationY += Input.GetAxis("Mouse Y") * this.sensitivityY;
            this.rotationY = Mathf.Clamp(this.rotationY, this.minimumY, this.maximumY);
            base.transform.localEulerAngles = new Vector3(-this.rotationY, base.transform.localEulerAngles.y, 0f);
        }
    }


    private void Start()
    {
        // Frozen rotation stops physics from turning the object against the mouse-set rotation.
        if (base.GetComponent<Rigidbody>())
        {
            base.GetComponent<Rigidbody>().freezeRotation = true;
        }
    }

    public float sensitivityX = 15f;
    public float sensitivityY = 15f;
}

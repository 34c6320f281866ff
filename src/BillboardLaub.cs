/*
 * Turns the object to face the main camera horizontally each frame, and hides its renderer while
 * it is behind the camera.
 */
using UnityEngine;

public class BillboardLaub : MonoBehaviour
{
	private Transform mainCamTransform;

	private Transform cachedTransform;

	private void Start()
	{
		this.mainCamTransform = Camera.main.transform;
		this.cachedTransform = base.transform;
	}

	private void Update()
	{
		Vector3 cameraSpacePosition = this.mainCamTransform.InverseTransformPoint(this.cachedTransform.position);
		// A non-negative camera-space z means the object is in front of, or level with, the
		// camera.
		if (cameraSpacePosition.z >= 0f)
		{
			Vector3 toCamera = this.mainCamTransform.position - this.cachedTransform.position;
			toCamera.x = toCamera.z = 0f;
			// With the camera at (0,10,0) and the object at (5,2,5), the target is (0,2,0), so the
			// object turns but stays upright.
			this.cachedTransform.LookAt(this.mainCamTransform.position - toCamera);
			base.GetComponent<Renderer>().enabled = true;
		}
		else
		{
			base.GetComponent<Renderer>().enabled = false;
		}
	}
}

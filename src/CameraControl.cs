/*
 * Mouse-look control for a camera: each frame, while the GameControl on the "_Scripts" object
 * reports the game as active, mouse deltas are scaled, smoothed and added to running angle totals.
 * The pitch total tilts this camera, and the yaw total turns its parent object, which Start
 * caches.
 */
using UnityEngine;

public class CameraControl : MonoBehaviour
{
    private float mouseSensitivity = 2.25f;
    private Vector2 newMousePos;
    private Vector2 camPos;
    private float smoothness = 1.25f;

    private GameObject capsule;
    // Start is called before the first frame update
    void Start()
    {
        capsule = transform.parent.gameObject;
    }

    // Update is called once per frame
    void Update()
    {

        if (GameObject.Find("_Scripts").GetComponent<GameControl>().gameActive)
        {
            Vector2 inputMousePos = new Vector2(Input.GetAxis("Mouse X"), Input.GetAxis("Mouse Y"));
            inputMousePos = Vector2.Scale(inputMousePos, new Vector2(mouseSensitivity, mouseSensitivity));
            // The interpolation factor is 1/1.25 = 0.8, so from 0 with input 1 the value becomes
            // 0.8, lagging slightly behind the raw input.
            newMousePos.x = Mathf.Lerp(newMousePos.x, inputMousePos.x, 1f/smoothness);
            newMousePos.y = Mathf.Lerp(newMousePos.y, inputMousePos.y, 1f / smoothness);
            // camPos is a running total of angles in degrees; x is yaw and y is pitch.
            camPos += newMousePos;

            transform.localRotation = Quaternion.AngleAxis(-camPos.y, Vector3.right);
            capsule.transform.localRotation = Quaternion.AngleAxis(camPos.x, Vector3.up);
        }
    }
}

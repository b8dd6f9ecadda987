using UnityEngine;

/// <summary>
/// Jitters the camera around its starting local position while shake input is held, the screen is
/// touched or a Shake runs.
/// </summary>
public class CameraShake : MonoBehaviour {

    /// <summary>
    /// Set in Start, so it stays null until this object's Start has run; the last instance to start
    /// takes the reference.
    /// </summary>
    public static CameraShake Instance;

    private Vector3 initialPosition;
    public bool isShaking = false;
    private float _amplitude = 0.1f;

	// Use this for initialization
	void Start () {
        Instance = this;
        initialPosition = transform.localPosition;
	}

    public void Shake(float amplitude, float duration)
    {      
        _amplitude = amplitude;
        isShaking = true;
        // Cancels a pending stop so a new shake runs its full duration.
        CancelInvoke ();
        Invoke("StopShaking", duration);
    }

    public void StopShaking()
    {
        isShaking = false;
    }
	
	// Update is called once per frame
	void Update () {
        // Q fires on every held frame, while W, E and R fire only on the press frame. StopShaking
        // does not reset the position, so the camera stays wherever the last jitter left it.
        if (Input.GetKey(KeyCode.Q) || Input.GetKeyDown(KeyCode.W) || Input.GetKeyDown(KeyCode.E) || Input.GetKeyDown(KeyCode.R) || Input.touchCount > 0 || isShaking) {
            transform.localPosition = initialPosition + Random.insideUnitSphere * _amplitude;
        }
	}
}

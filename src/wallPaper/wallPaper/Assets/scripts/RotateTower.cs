/*
 * Spins its object about its local z axis by speed degrees per second each frame while isEnabled
 * is true, which SetRotation switches.
 */
using UnityEngine;

public class RotateTower : MonoBehaviour {
    public float speed = 10f;
    public bool isEnabled = true;
    private Vector3 rotationAxis;
	// Use this for initialization
	void Start () {
        rotationAxis = new Vector3(0, 0, 1);
	}
	
	// Update is called once per frame
	void Update () {
        if(isEnabled)
	        transform.Rotate(rotationAxis * Time.deltaTime * speed);
	}
    public void SetRotation(bool opt) {
        isEnabled = opt;
    }
}

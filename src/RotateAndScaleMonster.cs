using UnityEngine;

public class RotateAndScaleMonster : MonoBehaviour {
    float time;
    float rotSpeed = 60;
    float scaleRate = 0.1f;
    
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
        time += Time.deltaTime;
        // Grows 0.1 per second on each axis for the first 5 seconds, 0.5 in total, and spins at 60
        // degrees per second the whole time.
        if (time < 5) {
            transform.localScale += Vector3.one * scaleRate * Time.deltaTime;
        }
        transform.Rotate(0, rotSpeed * Time.deltaTime, 0);
	}
}

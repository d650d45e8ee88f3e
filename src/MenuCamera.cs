/*
 * Eases this camera each frame toward the object tagged with posiion, offset by _followOffset, and
 * turns it toward that object's rotation. SS switches the target tag.
 */
using UnityEngine;

public class MenuCamera : MonoBehaviour {
    public Transform leader;
    public string posiion;

    private float rx;
    private float ry;
    private float rz;
    public Vector3 _followOffset;
    public float followSharpness = 0.1f;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        leader = GameObject.FindGameObjectWithTag(posiion).GetComponent<Transform>();

        rx = leader.eulerAngles.x;
        ry = leader.eulerAngles.y;
        rz = leader.eulerAngles.z;

        Vector3 targetPosition = leader.position + this._followOffset;

        // Moves a fixed fraction of the gap each frame: with followSharpness 0.1, a 10-unit gap
        // shrinks by 1 unit.
        transform.position += (targetPosition - transform.position) * followSharpness;

        Quaternion targetRot = Quaternion.Euler(rx, ry, rz);
        transform.rotation = Quaternion.Slerp(transform.rotation, targetRot, Time.deltaTime * 2.0f);
    }

    public void SS(string targetTag)
    {
        posiion = targetTag;
    }
}

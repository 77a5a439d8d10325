using UnityEngine;

public class Script_Muerte1 : MonoBehaviour {
    public GameObject Respawn;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnTriggerEnter(Collider col)
    {
        // Only colliders tagged "Muerte" count; any other trigger is ignored.
        if (col.gameObject.tag == "Muerte")
        {
            // Moves the object but keeps its velocity.
            transform.position = Respawn.transform.position;
        }
        }


}

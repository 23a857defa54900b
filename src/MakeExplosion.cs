using UnityEngine;

public class MakeExplosion : MonoBehaviour
{
    public GameObject Explosion;
    public GameObject PlayerObj;
    public float Dist;
    // Use this for initialization
    void Start()
    {
        PlayerObj = GameObject.Find("Player");
    }
	
    // Update is called once per frame
    void Update()
    {
        // Retries the lookup every frame until an object named Player exists, and measures only then.
        if (!PlayerObj)
        {
            PlayerObj = GameObject.Find("Player");
        }
        if (PlayerObj) Dist = Vector3.Distance(this.gameObject.transform.position, PlayerObj.gameObject.transform.position);
    }
    void OnCollisionEnter(Collision Coll)
    {
        if (Coll.gameObject.name == "Road")
        {
            // Only a landing within 5 units of the player costs it 10 health.
            if (PlayerObj && Dist < 5)
            {
                PlayerObj.gameObject.GetComponent<PlayerController>().HealthOfThePlayer = PlayerObj.gameObject.GetComponent<PlayerController>().HealthOfThePlayer - 10f;
                Debug.Log("ReduceHealth");
            }
            Explosion.gameObject.SetActive(true);
            // Removes just this script component, so the bomb object itself stays.
            Destroy(this);
        }
    }
}

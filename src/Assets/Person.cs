/*
 * Walks a character along x, halts it at stopPos to buy from a stand, then resumes after two
 * seconds and destroys it past x ±35.
 */
using UnityEngine;

public class Person : MonoBehaviour {

    public int dir;

    public bool shouldIStop;
    public float stopPos;
    private float purchaseWait;

    public GameObject stand;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        purchaseWait -= Time.deltaTime;

        if (shouldIStop)
        {
            // Moves only along x, 5 units per second, keeping y and z.
            transform.position = Vector3.MoveTowards(transform.position, new Vector3(stopPos, transform.position.y, transform.position.z), 5 * Time.deltaTime);
            if (Mathf.Abs(transform.position.x - stopPos) < 0.001f)
            {
                gameObject.GetComponent<Animator>().SetTrigger("goToTo");
                Invoke("FinishBuyingAnimation", 2.0f);
                purchaseWait = 2.0f;
                // Clearing the flag keeps this arrival branch to one run per stop.
                shouldIStop = false;

                // The stand's object name picks which component takes the order.
                if (stand.name == "Stand")
                {
                    stand.GetComponent<Stand>().MakePizza(gameObject.transform);
                }
                else
                {
                    stand.GetComponent<Stand2>().MakePizza();
                }
            }
        }
        else
        {
            if (purchaseWait <= 0)
            {
                // dir sets direction, e.g. -1 walks left 5 units per second.
                transform.Translate(5 * dir * Time.deltaTime, 0, 0);
            }
        }

        //destroy ako odi nadvor
        if (Mathf.Abs(transform.position.x) > 35)
        {
            Destroy(gameObject);
        }
    }

    void FinishBuyingAnimation()
    {
        gameObject.GetComponent<Animator>().SetTrigger("goToFrom");
    }

}

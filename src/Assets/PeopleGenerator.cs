/*
 * Spawns customer objects at random times during the in-game day. NewDay builds a sorted list of
 * spawn seconds and caps it with a large sentinel. Each frame, Spawner advances a timer while
 * GUIElements.day is true and spawns the next customer once the timer reaches spawnTimes[counter].
 * Each customer gets a hidden unhappy bubble and a coin as children and is placed under the
 * "People" object.
 */
using UnityEngine;

public class PeopleGenerator : MonoBehaviour {

    public GameObject[] personPrefab = new GameObject[10];
    public GameObject unhappy;
    private GameObject unhappyBubble;
    public GameObject coinPrefab;
    private GameObject coin;

    public static int numOfCustomers = 9;
    /// <summary>
    /// Holds numOfCustomers sorted times plus the sentinel at index numOfCustomers, so
    /// numOfCustomers must stay below 100.
    /// </summary>
    private int[] spawnTimes = new int[100];

    public static float timerForSpawn;
    private int randomDirection;
    public static int counter;
    private float tempY;
    private GameObject personClone;
    private int cusRandom;

    void Start ()
    {
        counter = 0;
        timerForSpawn = 0;

        // A saved game restores its customer count; otherwise the default of 9 is used.
        if(PlayerPrefs.HasKey("Saved"))
        {
            numOfCustomers = PlayerPrefs.GetInt("numOfCustomers");
        }
        else
        {
            numOfCustomers = 9;
        }
        NewDay();
	}
	
	void Update ()
    {
        Spawner();
    }

    void Spawner()
    {
        if (GUIElements.day == true)
        {
            timerForSpawn += Time.deltaTime;
        }
        // At most one customer spawns per frame, even if several times have already passed.
        if (timerForSpawn >= spawnTimes[counter] && GUIElements.day == true)
        {
            counter++;
            randomDirection = Random.Range(0, 2);
            // Maps 0/1 to -1/+1, the walking direction given to Person.
            if (randomDirection == 0) randomDirection = -1;
            tempY = Random.Range(-1.25f, -1.95f);
            cusRandom = Random.Range(0, personPrefab.Length);
            // With direction +1, x falls between -19 and -15; with -1, it falls between 25 and 29,
            // so customers enter from the opposite side.
            personClone = Instantiate(personPrefab[cusRandom], new Vector3(5 - (20 + Random.Range(0f, 4f)) * randomDirection, tempY, tempY), personPrefab[cusRandom].transform.rotation) as GameObject;
            personClone.AddComponent<Person>();
            personClone.GetComponent<Person>().dir = randomDirection;
            personClone.name = "Person";

            unhappyBubble = Instantiate(unhappy, new Vector3(personClone.transform.position.x + 1.5f, tempY + 3.5f, tempY), unhappy.transform.rotation) as GameObject;
            unhappyBubble.name = "unhappy";
            // The bubble starts hidden and moves with the person because it is parented to it.
            unhappyBubble.GetComponent<Renderer>().enabled = false;
            unhappyBubble.transform.parent = personClone.transform;

            coin = Instantiate(coinPrefab, new Vector3(personClone.transform.position.x, tempY + 3.5f, tempY), coinPrefab.transform.rotation) as GameObject;
            coin.name = "coin";
            coin.transform.parent = personClone.transform;

            personClone.transform.parent = GameObject.Find("People").transform;
            if (randomDirection == -1)
            {
                // Mirrors the sprite horizontally for customers walking in the negative direction.
                personClone.transform.localScale = new Vector3(-1.25f, 1.25f, 1);
            }
        }
    }

    //quicksortcast da zgenerira brojkite za spawnTimes
    void QuickSort(int levi, int desni)
    {
        if (levi < desni)
        {
            int p, i = levi, j = desni;
            p = spawnTimes[desni];

            // Swaps pairs until i and j meet, leaving smaller values on the left and values
            // greater than or equal to the pivot on the right.
            while (i != j)
            {
                while (spawnTimes[i] < p) i++;
                while (spawnTimes[j] >= p && i < j) j--;

                if (i < j)
                {
                    int tmp3 = spawnTimes[i];
                    spawnTimes[i] = spawnTimes[j];
                    spawnTimes[j] = tmp3;
                }
            }
            // Moves the pivot into its final slot at i.
            int temp = spawnTimes[i];
            spawnTimes[i] = spawnTimes[desni];
            spawnTimes[desni] = temp;

            QuickSort(levi, i - 1);
            QuickSort(i + 1, desni);
        }

    }

    public void NewDay()
    {
        // With 9 customers, indices 0–3 get 0–24 seconds and indices 4–8 get 26–51 seconds.
        for (int i = 0; i < (numOfCustomers / 2); i++)
        {
            spawnTimes[i] = Random.Range(0, 25);
        }
        for (int i = numOfCustomers / 2; i < numOfCustomers; i++)
        {
            spawnTimes[i] = Random.Range(26, 52);
        }

        QuickSort(0, numOfCustomers - 1);
        // The timer never reaches this sentinel value, so spawning stops after the last customer.
        // NewDay itself does not reset counter or timerForSpawn.
        spawnTimes[numOfCustomers] = 1000;

        //save of all info for the day
        GUIElements.tempMoney = Stand.money;
        GUIElements.tempSales = Stand.sales;
        GUIElements.tempAch = Stand.totalMoney;
    }
}

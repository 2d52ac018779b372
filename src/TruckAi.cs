/*
 * Drives a truck across the navmesh to the object named truckDestination. After a 2-second start
 * delay, once it is within 2 units, it spawns three truckEnemy copies and switches itself off.
 */
using UnityEngine;

public class TruckAi : MonoBehaviour 
{

    NavMeshAgent agent;
    bool isGameStart;
    public GameObject truckEnemy;
	
	void Start () 
    {
        isGameStart = false;
        Invoke("GameStart", 2f);
        agent = GetComponent<NavMeshAgent>();
        GameObject finalObj = GameObject.Find("truckDestination");
        transform.LookAt(finalObj.transform.position);
        agent.destination = finalObj.transform.position;
        
        
	}

	void Update () 
    {
        if (isGameStart)
        {
            if (agent.remainingDistance <= 2)
            {
                Instantiate(truckEnemy);
                Instantiate(truckEnemy);
                Instantiate(truckEnemy);
               // Disabling this component stops Update, so the three spawns happen only once.
               GetComponent<TruckAi>().enabled = false;
            }
            
        }

       
	}
    void GameStart()
    {
        isGameStart = true;
    }
  

}

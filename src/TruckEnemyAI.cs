/*
 * Sends an enemy to a random object tagged attackPos. After a 2-second delay, once it is within 1
 * unit, it plays the soldier's firing animation, turns the soldier toward the main camera and
 * enables lineHandler on firePoint.
 */
using UnityEngine;

public class TruckEnemyAI : MonoBehaviour 
{
    GameObject[] allPos;
    public GameObject soldier,firePoint;
    NavMeshAgent agent;
    Animator anim;
    int assignPos;
    bool isChange,isGameStart,isMove;
	void Start () 
    {
        isChange = true;
        isGameStart = false;
        Invoke("GameStarterMethod",2f);
        agent = GetComponent<NavMeshAgent>();
       allPos = GameObject.FindGameObjectsWithTag("attackPos");
       // The integer Random.Range excludes its upper bound, giving 0 to Length-1; at least one
       // attackPos object must exist or the index below fails.
       assignPos = Random.Range(0,allPos.Length);
        agent.transform.LookAt(allPos[assignPos].transform.position);
        agent.destination = allPos[assignPos].transform.position;
	}

	void Update () 
    {
        if (isGameStart)
        {
            // isChange is never cleared, so after arrival this block runs every frame and keeps
            // the soldier turned toward the camera.
            if (isChange)
            {
                if (agent.remainingDistance <= 1)
                {
                    soldier.animation.Play("Fire_standing");
                    soldier.transform.LookAt(Camera.main.transform.position);
                    firePoint.GetComponent<lineHandler>().enabled = true;
                }
                
            }

        }

        
	}
    void GameStarterMethod()
    {
        isGameStart = true;
    }
}

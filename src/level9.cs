/*
 * Runs a timed spawn schedule for the level. Enabling the object places one hide-and-attack enemy
 * and six attack enemies at random generatePositions entries. Start then chains Invokes that show
 * the helicopter at 15 seconds, the truck 9 seconds later, and a second wave of three attack and
 * two hide-and-attack enemies 50 seconds after the helicopter, about 65 seconds in.
 */
using System;
using UnityEngine;

public class level9 : MonoBehaviour {
    public GameObject hideAndAttackEnemy;
    public GameObject attackEnemy;
    public GameObject helicopter;
	public GameObject myTruck;
    public GameObject[] generatePositions;

	void Start () 
    {
        // Invoke counts scaled time, so the pause screen's time scale of 0 holds back this whole
        // schedule.
        Invoke("EnableHelicopter", 15f); 
	}
	
	void Update () 
    {
	
	}
    /// <summary>
    /// OnEnable runs before Start on the first activation and again on every later re-enable,
    /// spawning a new wave each time, while Start and its timers run only once.
    /// </summary>
    void OnEnable()
    {
        // Each index is drawn on its own, so two enemies may share a spawn point;
        // generatePositions must hold at least one entry.
        int randomNum1 = UnityEngine.Random.Range(0, generatePositions.Length);
        int randomNum2 = UnityEngine.Random.Range(0, generatePositions.Length);
        int randomNum3 = UnityEngine.Random.Range(0, generatePositions.Length);
        int randomNum4 = UnityEngine.Random.Range(0, generatePositions.Length);
        int randomNum5 = UnityEngine.Random.Range(0, generatePositions.Length);
        int randomNum6 = UnityEngine.Random.Range(0, generatePositions.Length);
        int randomNum7 = UnityEngine.Random.Range(0, generatePositions.Length);
        int randomNum8 = UnityEngine.Random.Range(0, generatePositions.Length);
        Instantiate(hideAndAttackEnemy, generatePositions[randomNum1].transform.position, 
                           generatePositions[randomNum1].transform.rotation);

        Instantiate(attackEnemy, generatePositions[randomNum2].transform.position,
                                  generatePositions[randomNum2].transform.rotation);

        Instantiate(attackEnemy, generatePositions[randomNum3].transform.position,
                                 generatePositions[randomNum3].transform.rotation);

        Instantiate(attackEnemy, generatePositions[randomNum4].transform.position,
                            generatePositions[randomNum4].transform.rotation);

        Instantiate(attackEnemy, generatePositions[randomNum5].transform.position,
                            generatePositions[randomNum5].transform.rotation);

        Instantiate(attackEnemy, generatePositions[randomNum6].transform.position,
                            generatePositions[randomNum6].transform.rotation);

        Instantiate(attackEnemy, generatePositions[randomNum7].transform.position,
                            generatePositions[randomNum7].transform.rotation);
    }
    void EnableHelicopter()
    {
        helicopter.SetActive(true);
        Invoke("TruckEnabler", 9f);
        // Both timers start together: the truck appears about 24 seconds after Start and
        // BoatCreator fires at about 45 seconds.
        Invoke("BoatCreator", 30f);
    }
    void TruckEnabler()
    {
        myTruck.SetActive(true);
    }
    void BoatCreator()
    {
        // Adds another 20 seconds, so the second wave arrives about 65 seconds after Start.
        Invoke("AgainEnemies", 20f);
    }
    void AgainEnemies()
    {
        // Written as UnityEngine.Random because the using System directive also brings
        // System.Random into scope, which would make a plain Random ambiguous.
        int randomNum1 = UnityEngine.Random.Range(0, generatePositions.Length);
        int randomNum2 = UnityEngine.Random.Range(0, generatePositions.Length);
        int randomNum3 = UnityEngine.Random.Range(0, generatePositions.Length);
        Instantiate(attackEnemy, generatePositions[randomNum3].transform.position,
                                  generatePositions[randomNum3].transform.rotation);

        Instantiate(attackEnemy, generatePositions[randomNum1].transform.position,
                                  generatePositions[randomNum1].transform.rotation);

        Instantiate(attackEnemy, generatePositions[randomNum2].transform.position,
                                 generatePositions[randomNum2].transform.rotation);

        int randomNum4 = UnityEngine.Random.Range(0, generatePositions.Length);
        Instantiate(hideAndAttackEnemy, generatePositions[randomNum4].transform.position,
                                  generatePositions[randomNum4].transform.rotation);

        int randomNum5 = UnityEngine.Random.Range(0, generatePositions.Length);
        Instantiate(hideAndAttackEnemy, generatePositions[randomNum5].transform.position,
                                  generatePositions[randomNum5].transform.rotation);
    }
}

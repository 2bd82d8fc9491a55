/*
 * Runs a timed parking sequence when an object tagged truck1 enters this trigger. Two seconds
 * after entry, the truck is snapped to a fixed local pose and kept still, and the stones and a
 * pointer child are shown. Nine seconds after entry, the truck is released, the parking object is
 * hidden and two truck children are enabled. Three seconds after that, a win is stored in
 * PlayerPrefs. The playonce flags stop repeated entries from running either step again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GoalTrigger : MonoBehaviour
{
    public Transform stoneintruck;
    bool stop = false;
    public Transform Stones;
    bool playonce = true;
    bool playonce1 = true;
    bool gameOver=false;
    bool freez=false;
    void Start()
    {
        Player = GameObject.FindGameObjectWithTag("truck1");
        gol = GameObject.Find("MapPointerPlayer");
    }

    // Update is called once per frame
    void Update()
    {
        if (gameOver)
        {
            StartCoroutine(wait());
            // Clearing the flag here means the win coroutine is started only once.
            gameOver = false; 
        }
        if(freez)
        {
            // Zeroing the velocity every frame holds the truck in place while physics runs.
            Player.GetComponent<Rigidbody>().velocity = Vector3.zero;
        }
    }
    public GameObject parking;
    Collider temp;

    GameObject Player;
    GameObject gol;
    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "truck1")
        {
            print("enter");
            // This runs at 4 s, and UndoFreeze then waits 5 s, so the truck is released about 9 s
            // after entry.
            Invoke("Anime", 4);
            Invoke("FreezMov",2);

        }
    }

    void OnTriggerStay(Collider other)
    {
        if (other.tag == "truck1")
        {
            stop = true;
        }
    }

    void OnTriggerExit(Collider other)
    {
        if (other.tag == "truck1")
        {
            Player.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
        }
    }
    void FreezMov()
    {
        if(playonce1)
        {
            playonce1 = false; 
            freez = true;
            Player.transform.localPosition = new Vector3(3.79f, -1.07f, 30.83f);
            Player.transform.localRotation = Quaternion.Euler(359.8295f, 357.263f, 0.4419103f);
            Stones.gameObject.SetActive(true);
            gol.transform.GetChild(1).gameObject.SetActive(true);
        }
    }

    void Anime()
    {
        
        if(playonce)
        {
            playonce = false;
            StartCoroutine(UndoFreeze());
        }
    }
    IEnumerator UndoFreeze()
    {
        yield return new WaitForSeconds(5f);
        freez = false; 
        parking.SetActive(false);

        Player.transform.GetChild(13).gameObject.SetActive(true);
        Player.transform.GetChild(0).gameObject.SetActive(true);
        gameOver = true;
    }
    IEnumerator wait()
    {
        yield return new WaitForSeconds(3);
        PlayerPrefs.SetString("gameover", "win");
    }

}

/*
 * Tracks player health and shows it as the x scale of a bar object. When that scale reaches zero,
 * it records a loss in PlayerPrefs and sets the flag on UIcontroller's UITriger.
 */
using UnityEngine;

public class HealthPlayer : MonoBehaviour
{
    public float Max_health = 100f;
    GameObject enn;
    public float cur_hhealth;
    public GameObject Healthbarr;
    // Start is called before the first frame update
    void Start()
    {
        cur_hhealth = Max_health;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void Decrease_Health()
    {
        // Each call removes 2 and stops at 0, so with Max_health 100 fifty calls empty the bar.
        cur_hhealth = System.Math.Max(cur_hhealth - 2f, 0f);
        float calc_health = cur_hhealth / Max_health;
        SeetHealthbar(calc_health);
        if(Healthbarr.transform.localScale.x==0)
        {
            PlayerPrefs.SetString("gameover", "lose");
            print("who amo");
            GameObject.Find("UIcontroller").GetComponent<UITriger>().flag = true;
        }
    }
    public void SeetHealthbar(float myHealth)
    {
        // Once the scale reaches zero, this check stops the bar from being resized again.
        if (Healthbarr.transform.localScale.x != 0)
        {
            Healthbarr.transform.localScale = new Vector3(myHealth, Healthbarr.transform.localScale.y, Healthbarr.transform.localScale.z);
        }
    }
}

/*
 * Resets the image's fill to empty on enable, then fills it over roughly time seconds.
 */
using UnityEngine;
using UnityEngine.UI;

public class CircularProgressBar : MonoBehaviour
{
    public Image circularSilder;             
	public float time;                       

	void OnEnable ()
	{
		circularSilder.fillAmount = 0;
	}

	void Update ()
	{
		circularSilder.fillAmount += Time.deltaTime / time;
	}
}

/*
 * Shows the game-over panel on every Update once flag is set.
 */
using UnityEngine;

public class UITriger : MonoBehaviour
{
    public bool flag;
    public GameObject GameOverPanel;

    void Update()
    {
        if (flag)
        {
            GameOverPanel.SetActive(true);
        }
    }
}

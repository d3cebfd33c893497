/*
 * Shows the pizza and three upgrade objects while this object is inside a trigger tagged Trigger1,
 * and hides them on leaving.
 */
using UnityEngine;

public class PizzaGuy_Interactive : MonoBehaviour
{ 
    public GameObject Pizza;
    public GameObject Upgrade;
    public GameObject Upgrade2;    
    public GameObject Upgrade3;

    /// <summary>
    /// Unity only calls these trigger callbacks when a 2D collider is present and at least one side
    /// has a Rigidbody2D.
    /// </summary>
    public void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.CompareTag("Trigger1"))
        {
            print("Игрок зашёл в первый триггер");
            Pizza.SetActive(true);
            Upgrade.SetActive(true);
            Upgrade2.SetActive(true);
            Upgrade3.SetActive(true);
        }
    }
    public void OnTriggerExit2D(Collider2D collision)
    {
        if (collision.CompareTag("Trigger1"))
        {
            print("Игрок вышел из первого триггера");
            Pizza.SetActive(false);
            Upgrade.SetActive(false);
            Upgrade2.SetActive(false);
            Upgrade3.SetActive(false);
        }
    }
}

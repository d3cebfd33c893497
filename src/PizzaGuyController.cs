/*
 * Each frame, moves the object by the input axes, faces the sprite left or right, and toggles the
 * Run animation.
 */
using UnityEngine;

public class PizzaGuyController : MonoBehaviour
{
    public float speed = 1f; 
    private SpriteRenderer SR;

    private Animator animator;

    private void Start()
    {
        SR = GetComponent<SpriteRenderer>();
        animator = GetComponent<Animator>();
    }

    private void Update()
    {
        float h = Input.GetAxis("Horizontal"); 
        float v = Input.GetAxis("Vertical"); 
       
        // Multiplying by Time.deltaTime makes speed units per second, independent of frame rate.
        transform.position += new Vector3(h, v, 0) * speed * Time.deltaTime;  
        
        SR.flipX = h < 0;

    
        if (h != 0 || v != 0)
        {
            animator.SetBool("Run", true);
        }
        else
        {
            animator.SetBool("Run", false);
        }
    }
}

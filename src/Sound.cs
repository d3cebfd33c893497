/*
 * Plays the hover or click clip through one AudioSource; PlayOneShot lets sounds overlap.
 */
using UnityEngine;

public class Sound : MonoBehaviour
{
    public AudioSource myFx;
    public AudioClip hoverFx; //Звук касания
    public AudioClip clickFx; //Звук щелчка

    public void HoverSound()
    {
        myFx.PlayOneShot(hoverFx);
    }

    public void ClickSound()
    {
        myFx.PlayOneShot(clickFx);
    }


}

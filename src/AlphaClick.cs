/*
 * Makes the Image ignore clicks where pixel alpha is below value.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Image))]
public class AlphaClick : MonoBehaviour
{
    public float value = 0.1f ;

    void Start ()
    {
        GetComponent<Image>().alphaHitTestMinimumThreshold = value ;
    }
}

/*
 * Swings the Image colour between its colour at Start and color along a sine of unscaled time, one
 * full cycle every 2π/speed seconds (about 1.26 at the default 5).
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Image))]
public class ImageFlashComponent: MonoBehaviour
{
    public Color color = Color.white;

    public float speed = 5f;
    
    private Image m_image;
    private Color m_oriColor;

    private void Start()
    {
        m_image = gameObject.GetComponent<Image>();

        if (m_image)
        {
             m_oriColor = m_image.color;
        }
    }

    private void Update()
    {
        if (m_image)
        {
            m_image.color = Color.Lerp(m_oriColor, color, (Mathf.Sin(Time.realtimeSinceStartup * speed)+1) * 0.5f);
        }
    }
}

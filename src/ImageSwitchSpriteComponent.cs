/*
 * Sets the Image sprite, and also the text colour when targetText is set, to the entries at a
 * clamped index.
 */
using UnityEngine;
using UnityEngine.UI;

public class ImageSwitchSpriteComponent : MonoBehaviour
{
    public Sprite[] spriteArray;
    public Text targetText;
    public Color[] textColorArray;

    private Image m_image;

    public void Switch(int index)
    {
        if (m_image == null)
        {
            m_image = GetComponent<Image>();
            if (!m_image)
            {
                return;
            }
        }

        index = Mathf.Clamp(index, 0, spriteArray.Length - 1);

        m_image.sprite = spriteArray[index];
        if (targetText != null)
        {
            // Clamps the already clamped sprite index again, so index 5 with 3 sprites and 2
            // colours picks sprite 2 and colour 1; an empty array still throws.
            index = Mathf.Clamp(index, 0, textColorArray.Length - 1);
            targetText.color = textColorArray[index];
        }
    }
}

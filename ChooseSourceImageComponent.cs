using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds the sprites that one image can show (set on the prefab, e.g. the rank numbers) and puts
/// the chosen one on the image. An index outside the list leaves the image as it is.
/// </summary>
public class ChooseSourceImageComponent : MonoBehaviour
{
    public List<Sprite> m_kSourceSpriteList = new List<Sprite>();

    public void ChooseImageSourceSprite(Image kImage, int iIndex)
    {
        if (iIndex < 0 || iIndex >= m_kSourceSpriteList.Count)
        {
            return;
        }
        kImage.sprite = m_kSourceSpriteList[iIndex];
    }
}

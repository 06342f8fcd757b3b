/*
 * Maps an achievement type to a sprite and a color by using the enum's integer value as the index
 * into lists filled in the inspector.
 */
using System.Collections.Generic;
using UnityEngine;

public class AchivemetsIcons : MonoBehaviour
{
    public static AchivemetsIcons instance;
    public List<Sprite> icons = new List<Sprite>();
    public List<Color> colors = new List<Color>();

    void Awake()
    {
        instance = this;
    }

    public Sprite GetSprite(AchievementType type)
    {
        return icons[(int)type];
    }

    public Color GetColor(AchievementType type)
    {
        return colors[(int)type];
    }

}

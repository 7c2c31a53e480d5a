/*
 * Serializable pair of sprites, shown as the two answer options.
 */
using UnityEngine;

[System.Serializable]
public class OptionSprite
{
    public Sprite Option1;
    public Sprite Option2;
}

/*
 * Holds the answer data on a level prefab; GetCorrect returns 0 for any input.
 */
using UnityEngine;

public class LevelData : MonoBehaviour
{
    public int levelID;
    public int[] answer;
    public OptionSprite[] optionSprite;

    public int GetCorrect(int subAnswer){
        return 0;
    }
}

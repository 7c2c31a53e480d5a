/*
 * Loads the prefab for the current level and exposes its parts to the rest of the game. LoadLevel
 * builds the level from PlayerPrefs and hands its PlayableDirector to GameManager. currentSubLevel
 * is the shared progress counter inside a level, which GameManager moves forward or resets and
 * GamePlayMenu reads.
 */
using UnityEngine;

public class LevelManager : MonoBehaviour
{
    public LevelData levelData;
    public SingleLevel singleLevel;
    public int currentLevel;
    public GameObject currentLevelGO;
    GameObject levelPrb;
    public Transform _mainCharacter;
    public int totalLevel;
    public int currentSubLevel; //0,1,2
    public bool lastAnswerState;
    public string levelKey; //Key để mở khóa màn
    public int levelHasPlay;

    public static LevelManager instance;

    void Awake()
    {
        instance = this;
    }

    public void LoadLevel()
    {
        // The saved value is 0-based and the prefab numbering is 1-based. A saved 0 loads
        // Resources "level/Level1". If that prefab is missing, Instantiate receives null and
        // throws.
        currentLevel = PlayerPrefs.GetInt("CurrentLevel") + 1;


        levelPrb = Instantiate(Resources.Load("level/Level" + currentLevel) as GameObject);
        levelData = levelPrb.GetComponent<LevelData>();
        singleLevel = levelPrb.GetComponent<SingleLevel>();
        // The LevelData, SingleLevel and PlayableDirector components must all sit on the prefab's
        // root object.
        GameManager.instance.currentPlayableDirector = levelData.GetComponent<UnityEngine.Playables.PlayableDirector>();
        // Find searches only the root's direct children for "Girl". If no such child exists, the
        // camera target is null.
        _mainCharacter = levelData.transform.Find("Girl");
    }

    void Start()
    {
    }

    public void LoadSaveGirlLevel(int level)
    {
    }

    public bool LoadSaveGirlLevelVictory()
    {
        return false;
    }

    public void LoadSaveGirlLevelRestart()
    {

    }

    public void DestroyCurrentLevel()
    {

    }

    public void DeleteAllKey()
    {

    }

    public void UnlockNextLevel()
    {

    }

    public bool IsNextLevelMatrix()
    {
        return false;
    }

    public string GetLevelStateKey(int id)
    {
        return "";

    }

    public void UnlockLevel(int id)
    {
    }

    public string GetLevelState(int id)
    {
        return "";
    }

    public void IncreaseSubLevel(bool answerRight = false)
    {

    }

    public void DecreaseSubLevel()
    {

    }

    public void ResetSubLevel()
    {

    }
}

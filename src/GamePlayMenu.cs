/*
 * Draws the level HUD: the current and next level numbers and three stage icons, one per
 * sub-level. GameManager calls the Set*Stage methods as the timeline reaches success, fail or
 * reset points. Each method reads LevelManager's counters to choose sprites, so LevelManager must
 * hold the current state at the time of the call. The stages array needs at least three entries.
 */
using UnityEngine;
using UnityEngine.UI;

public class GamePlayMenu : MonoBehaviour
{
    public Text levelTxt;
    public Text nextLevelTxt;
    public GameObject nextLevelSaveGirl;
    public GameObject nextLevelMatrix;
    public RectTransform[] stagesBarSize;
    public Image[] stages;
    public Sprite levelNormal;
    public Sprite levelSuccess;
    public Sprite levelFail;
    public int totalSubLevel;
    public int lastSubLevel;
    private LevelManager levelManager;
    public static GamePlayMenu instance;

    void Awake()
    {
        instance = this;
    }

    void Start()
    {

    }

    public void SetNormalStage()
    {
        // Sub-levels before currentSubLevel show success and the rest show normal. Values outside
        // 0 to 2 leave the icons as they are.
        if (LevelManager.instance.currentSubLevel == 0)
        {
            stages[0].sprite = levelNormal;
            stages[1].sprite = levelNormal;
            stages[2].sprite = levelNormal;
        }
        else if (LevelManager.instance.currentSubLevel == 1)
        {
            stages[0].sprite = levelSuccess;
            stages[1].sprite = levelNormal;
            stages[2].sprite = levelNormal;
        }
        else if (LevelManager.instance.currentSubLevel == 2)
        {
            stages[0].sprite = levelSuccess;
            stages[1].sprite = levelSuccess;
            stages[2].sprite = levelNormal;
        }
    }

    public void SetFailStage()
    {
        // On level 1, as numbered by LoadLevel, any failure marks all three icons failed. On other
        // levels, only the current sub-level is marked failed, after the passed ones.
        if (LevelManager.instance.currentLevel == 1)
        {
            stages[0].sprite = levelFail;
            stages[1].sprite = levelFail;
            stages[2].sprite = levelFail;
        }
        else if (LevelManager.instance.currentSubLevel == 0)
        {
            stages[0].sprite = levelFail;
            stages[1].sprite = levelNormal;
            stages[2].sprite = levelNormal;
        }
        else if (LevelManager.instance.currentSubLevel == 1)
        {
            stages[0].sprite = levelSuccess;
            stages[1].sprite = levelFail;
            stages[2].sprite = levelNormal;
        }
        else if (LevelManager.instance.currentSubLevel == 2)
        {
            stages[0].sprite = levelSuccess;
            stages[1].sprite = levelSuccess;
            stages[2].sprite = levelFail;
        }
    }
    /// <summary>
    /// This is called before currentSubLevel is incremented. So with 0 the first icon turns
    /// success, and with 2 all three do. On level 1 all three turn success at once.
    /// </summary>
    public void SetSuccessStage()
    {
        if (LevelManager.instance.currentLevel == 1)
        {
            stages[0].sprite = levelSuccess;
            stages[1].sprite = levelSuccess;
            stages[2].sprite = levelSuccess;
        }
        else if (LevelManager.instance.currentSubLevel == 0)
        {
            stages[0].sprite = levelSuccess;
            stages[1].sprite = levelNormal;
            stages[2].sprite = levelNormal;
        }
        else if (LevelManager.instance.currentSubLevel == 1)
        {
            stages[0].sprite = levelSuccess;
            stages[1].sprite = levelSuccess;
            stages[2].sprite = levelNormal;
        }
        else if (LevelManager.instance.currentSubLevel == 2)
        {
            stages[0].sprite = levelSuccess;
            stages[1].sprite = levelSuccess;
            stages[2].sprite = levelSuccess;
        }
    }

    public void Init()
    {
        // For example, currentLevel 4 shows "4" and "5".
        levelTxt.text = LevelManager.instance.currentLevel.ToString();
        nextLevelTxt.text = (LevelManager.instance.currentLevel + 1).ToString();
    }

    void Update()
    {
    }

    void OnEnable()
    {

    }

    void OnDisable()
    {

    }

}

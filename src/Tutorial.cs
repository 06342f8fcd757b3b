/*
 * Runs one in-game tutorial, picked by type, that points an arrow at the button the player should
 * press next. Start restores the saved progress for that type, or saves the defaults on first run,
 * and removes the object if the tutorial was already passed. Each frame CheckCondition runs the
 * matching condition method. That method reads player and UI state, sets stateIndex for the
 * current step and asks InitArow to place the arrow. PassedCheck saves completion and removes the
 * tutorial. OutConditions hides the arrow when the player can't afford the step.
 */
using UnityEngine;
using UnityEngine.UI;

public class Tutorial : MonoBehaviour
{

    public TutorialType type;

    public bool isPassed = false;

    public GameObject arrow;

    private GameObject arrowInstance = null;

    /// <summary>
    /// -1 means no step applies, 0 to 2 are the steps of a condition method, and 200 marks the
    /// tutorial as passed. Being public, it is saved and restored with the JSON.
    /// </summary>
    public int stateIndex = -1;
    /// <summary>
    /// Step the current arrow was built for. Private fields are not serialized, so it starts at -1
    /// each session.
    /// </summary>
    private int privStateIndex = -1;

    #region Conditions params
    //hero upgrate
    public bool enouthMoney = false;
    /// <summary>
    /// Recomputed every frame for the hero-upgrade tutorial. They are public, so they are also
    /// saved and restored, but the next frame overwrites the restored values.
    /// </summary>
    public bool enouthLvl = false;
    public bool isBought = false;

    public bool heroPanelIsShowing = false;
    public bool skilWievIsShowing = false;
    #endregion Conditions params

    // Use this for initialization
    void Start()
    {
        // Saved per type under the enum name. FromJsonOverwrite puts the saved public fields back
        // onto this component, including isPassed and stateIndex; the arrow prefab is kept, since a
        // saved object reference belongs to an earlier session. On first run the defaults are saved.
        string json = DataPrefs.LoadJson(type.ToString());
        if (json != null)
        {
            GameObject arrowPrefab = arrow;
            JsonUtility.FromJsonOverwrite(json, this);
            arrow = arrowPrefab;
        }
        else
        {
            DataPrefs.SaveJson(type.ToString(),JsonUtility.ToJson(this));
        }

        if (isPassed)
        {
            Destroy(gameObject);
        }
    }

    // Update is called once per frame
    void Update()
    {
        CheckCondition();
    }

    #region Conditions

    /// <summary>
    /// Three steps for buying the first skill of the first hero: open the hero panel (0), tap the
    /// hero image (1), then press the level-up button of skill slot 0 (2). InitArow runs before
    /// stateIndex is set, so it compares against the previous frame's step. For example, when step
    /// 1 is first detected, stateIndex goes 0 → 1, and the arrow moves to the hero image on the
    /// next frame.
    /// </summary>
    private void HeroUpgrade()
    {


        enouthMoney = User.instance.Money.Amount >=
        User.instance.clicks[0].skills[0].Price;

        enouthLvl = User.instance.clicks[0].skills[0].LevelToActive <=
        User.instance.clicks[0].Lvl;

        isBought = User.instance.clicks[0].skills[0].IsBought;

        heroPanelIsShowing = PanelShower.instance.currentShowingPanel == WievElements.inst.heros;

        skilWievIsShowing = SkilWiev.instance.isShowing;


        //click on hero panel button
        if (!isBought && enouthMoney && enouthLvl &&
          !heroPanelIsShowing && !skilWievIsShowing)
        {
            InitArow
              (WievElements.inst.heroesShowButton,
              TutorialStep.ShowFrom.Top);

            stateIndex = 0;
        }

        //click on hero image
        if (!isBought && enouthMoney && enouthLvl &&
          heroPanelIsShowing && !skilWievIsShowing)
        {

            InitArow
            (User.instance.clicks[0].wiew.heroImage.GetComponent<Button>(),
             TutorialStep.ShowFrom.Right);

            stateIndex = 1;
        }

        //click on  lvl up button
        if (!isBought && enouthMoney && enouthLvl &&
          heroPanelIsShowing && skilWievIsShowing &&
          SkilWiev.instance.slots[0].modelSkill.id ==
          User.instance.clicks[0].skills[0].id)
        {

            // Step 2 needs slot 0 to show this exact skill. Otherwise no step matches, and
            // stateIndex and the arrow keep their previous values.
            InitArow(SkilWiev.instance.slots[0].lvlUpButton,
              TutorialStep.ShowFrom.Left);

            stateIndex = 2;
        }

        // PassedCheck runs after the steps, so on the frame the skill is bought the tutorial is
        // saved and removed.
        PassedCheck(isBought);
        OutConditions(!enouthMoney);
    }

    /// <summary>
    /// Two steps for raising the first hero below level 1 when money covers its Cost: open the hero
    /// panel (0), then press the hero's level-up button (1). Reaching Lvl 1 passes the tutorial.
    /// </summary>
    private void HeroLvlUp()
    {


        if (User.instance.Money.Amount >= User.instance.clicks[0].Cost &&
          User.instance.clicks[0].Lvl < 1
          && PanelShower.instance.currentShowingPanel !=
          WievElements.inst.heros)
        {

            InitArow
              (WievElements.inst.heroesShowButton,
              TutorialStep.ShowFrom.Top);

            stateIndex = 0;
        }

        if (User.instance.Money.Amount >= User.instance.clicks[0].Cost &&
          User.instance.clicks[0].Lvl < 1
          && PanelShower.instance.currentShowingPanel ==
          WievElements.inst.heros)
        {


            InitArow
            (User.instance.clicks[0].wiew.lvlUpButton,
             TutorialStep.ShowFrom.Left);

            stateIndex = 1;
        }


        PassedCheck(User.instance.clicks[0].Lvl > 0);
        OutConditions(User.instance.Money.Amount < User.instance.clicks[0].Cost);
    }
    #endregion Conditions

    #region Helpers
    /// <summary>
    /// 200 lies above the cutoff of 100 in InitArow, so no arrow is built afterwards. The saved
    /// isPassed makes Start remove this tutorial in later sessions.
    /// </summary>
    private void PassedCheck(bool condition)
    {
        if (condition)
        {
            stateIndex = 200;
            isPassed = true;
            if (arrowInstance != null)
            {
                Destroy(arrowInstance);
            }

            DataPrefs.SaveJson(type.ToString(), JsonUtility.ToJson(this));
            Destroy(gameObject);
        }
    }
    /// <summary>
    /// privStateIndex keeps the old step, so the next InitArow call sees a change and the arrow is
    /// rebuilt once a step applies again.
    /// </summary>
    private void OutConditions(bool outCondtions)
    {
        if (outCondtions)
        {
            stateIndex = -1;
            HideArror();
        }
    }
    private void CheckCondition()
    {
        if (type == TutorialType.TutorialHeroLvlUp)
        {
            HeroLvlUp();
        }

        if (type == TutorialType.TutorialHeroUpgrade)
        {
            HeroUpgrade();
        }

    }

    #endregion Helpers
    #region Arrow

    /// <summary>
    /// Rebuilds the arrow only when stateIndex differs from the last handled step. It removes the
    /// old arrow first and builds nothing for -1 or values above 100. The TutorialStep added to the
    /// instance moves it from this object onto the target button.
    /// </summary>
    private void InitArow
      (Button buttonStowAt, TutorialStep.ShowFrom side)
    {
        if (privStateIndex != stateIndex)
        {
            if (arrowInstance != null)
            {
                Destroy(arrowInstance);
            }

            privStateIndex = stateIndex;
            if (stateIndex == -1 || stateIndex > 100)
            {
                return;
            }

            arrowInstance = Instantiate(arrow);
            arrowInstance.transform.parent = transform;
            arrowInstance.AddComponent<TutorialStep>()
             .InitButton(buttonStowAt, side);
        }
    }
    private void HideArror()
    {
        Destroy(arrowInstance);
    }
    #endregion Arrow
    #region TUTORIAL TYPES

    /// <summary>
    /// The member names are the DataPrefs keys, so renaming one loses its saved progress.
    /// </summary>
    public enum TutorialType
    {
        TutorialHeroLvlUp,
        TutorialHeroUpgrade
    }
    #endregion TUTORIAL TYPES
}

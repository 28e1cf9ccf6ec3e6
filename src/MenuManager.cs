using UnityEngine;

/// <summary>
/// Runs the menu scene: shows one panel at a time, keeps a forbidden animal and weapon pair away
/// from the levels, and moves straight on to the following level when a hunt asked for it.
/// </summary>
public class MenuManager : MonoBehaviour
{
    /// <summary>
    /// Set by AnimalSelection and GunSelection: true when the chosen weapon may not hunt the
    /// chosen animal.
    /// </summary>
    public static bool Forbidden;
    /// <summary>
    /// Set by GameManager before it loads this scene: true moves on to the following level.
    /// </summary>
    public static bool Next;

    [Header("Panels")]
    public GameObject MenuPanel;
    public GameObject AnimalPanel;
    public GameObject GunPanel;
    public GameObject LevelPanel;
    public GameObject LoadingPanel;
    public GameObject ForbiddenPanel;

    void Start()
    {
        if (Next)
        {
            GetComponent<LevelSelection>().SelectLevel(LevelSelection.Levelno + 1);
        }
        else
        {
            PanelSelect("MenuPanel");
        }
    }

    /// <summary>
    /// Every case shows only the named panel; while Forbidden is true, "LevelPanel" shows the
    /// ForbiddenPanel instead. An unknown name changes nothing.
    /// </summary>
    public void PanelSelect(string Panel)
    {
        switch (Panel)
        {
            case "MenuPanel":
                MenuPanel.SetActive(true);
                AnimalPanel.SetActive(false);
                GunPanel.SetActive(false);
                LevelPanel.SetActive(false);
                LoadingPanel.SetActive(false);
                ForbiddenPanel.SetActive(false);
                break;

            case "AnimalPanel":
                MenuPanel.SetActive(false);
                AnimalPanel.SetActive(true);
                GunPanel.SetActive(false);
                LevelPanel.SetActive(false);
                LoadingPanel.SetActive(false);
                ForbiddenPanel.SetActive(false);
                break;

            case "GunPanel":
                MenuPanel.SetActive(false);
                AnimalPanel.SetActive(false);
                GunPanel.SetActive(true);
                LevelPanel.SetActive(false);
                LoadingPanel.SetActive(false);
                ForbiddenPanel.SetActive(false);
                break;

            case "LevelPanel":
                if (Forbidden)
                {
                    ForbiddenPanel.SetActive(true);
                    break;
                }
                MenuPanel.SetActive(false);
                AnimalPanel.SetActive(false);
                GunPanel.SetActive(false);
                LevelPanel.SetActive(true);
                LoadingPanel.SetActive(false);
                ForbiddenPanel.SetActive(false);
                break;

            case "LoadingPanel":
                MenuPanel.SetActive(false);
                AnimalPanel.SetActive(false);
                GunPanel.SetActive(false);
                LevelPanel.SetActive(false);
                LoadingPanel.SetActive(true);
                ForbiddenPanel.SetActive(false);
                break;
        }
    }
}

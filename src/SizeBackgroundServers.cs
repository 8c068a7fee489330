/*
 * Resizes the room list panel every frame from the number of scene objects tagged Rooms. Below
 * five rooms the panel is fixed at 600 by 200 and the scroll bar is hidden. From five rooms on,
 * the scroll bar is shown and the height becomes 200 plus the count times a per-count factor. The
 * factors are tabled case by case for counts 5 to 50, rising from 10 to 45.9, so the list grows by
 * roughly fifty units per extra room. Above 50 no case matches and the height keeps its previous
 * value.
 */
using UnityEngine;

[System.Serializable]
public class SizeBackgroundServers: MonoBehaviour {

    /// <summary>
    /// Panel whose sizeDelta is rewritten every frame; its width stays at 600 and only the height
    /// follows the room count.
    /// </summary>
    public RectTransform ServerGroupSize;
    /// <summary>
    /// Shown once five or more rooms exist, and hidden below that.
    /// </summary>
    public GameObject ScrollBarServersGO;


    /// <summary>
    /// Runs every frame with no caching, so rooms added or removed elsewhere take effect on the
    /// next frame; each condition repeats the tag search rather than storing the count.
    /// </summary>
    void Update () {
        // Zero to four rooms fit the base height, so the panel is reset to 200 and scrolling is
        // switched off; none of the equality checks below match such counts.
        if (GameObject.FindGameObjectsWithTag("Rooms").Length < 5)
        {
            ServerGroupSize.sizeDelta = new Vector2(600, 200);
            ScrollBarServersGO.SetActive(false);
        }
        else
             ScrollBarServersGO.SetActive(true);


        // Five rooms give 200 + 5 * 10 = 250, the first height above the base.
        if (GameObject.FindGameObjectsWithTag("Rooms").Length == 5)
            ServerGroupSize.sizeDelta = new Vector2(600, 200 + (GameObject.FindGameObjectsWithTag("Rooms").Length * 10));
        // Six rooms give 200 + 6 * 15 = 290; as both the count and the factor rise, each further
        // room up to 50 adds between 46 and 55 units.
        if (GameObject.FindGameObjectsWithTag("Rooms").Length == 6)
            ServerGroupSize.sizeDelta = new Vector2(600, 200 + (GameObject.FindGameObjectsWithTag("Rooms").Length * 15));
        if (GameObject.FindGameObjectsWithTag("Rooms").Length == 7)
            ServerGroupSize.sizeDelta = new Vector2(600, 200 + (GameObject.FindGameObjectsWithTag("Rooms").Length * 20));
        // Eight rooms: 200 + 8 * 24 = 392, which is 52 more than seven rooms at 340.
        if (GameObject.FindGameObjectsWithTag("Rooms").Length == 8)
            ServerGroupSize.sizeDelta = new Vector2(600, 200 + (GameObject.FindGameObjectsWithTag("Rooms").Length * 24));
        if (GameObject.FindGameObjectsWithTag("Rooms").Length == 9)
            ServerGroupSize.sizeDelta = new Vector2(600, 200 + (GameObject.FindGameObjectsWithTag("Rooms").Length * 27));
        // Ten rooms: 200 + 10 * 29 = 490.
        if (GameObject.FindGameObjectsWithTag("Rooms").Length == 10)
            ServerGroupSize.sizeDelta = new Vector2(600, 200 + (GameObject.FindGameObjectsWithTag("Rooms").Length * 29));
        if (GameObject.FindGameObjectsWithTag("Rooms").Length == 11)
            ServerGroupSize.sizeDelta = new Vector2(600, 200 + (GameObject.FindGameObjectsWithTag("Rooms").Length * 31));
        if (GameObject.FindGameObjectsWithTag("Rooms").Length == 12)
            ServerGroupSize.sizeDelta = new Vector2(600, 200 + (GameObject.FindGameObjectsWithTag("Rooms").Length * 33));
        if (GameObject.FindGameObjectsWithTag("Rooms").Length == 13)
            ServerGroupSize.sizeDelta = new Vector2(600, 200 + (GameObject.FindGameObjectsWithTag("Rooms").Length * 34));
        if (GameObject.FindGameObjectsWithTag("Rooms").Length == 14)
            ServerGroupSize.sizeDelta = new Vector2(600, 200 + (GameObject.FindGameObjectsWithTag("Rooms").Length * 35));

        // Fifteen rooms: 200 + 15 * 36 = 740.
        if (GameObject.FindGameObjectsWithTag("Rooms").Length == 15)
            ServerGroupSize.sizeDelta = new Vector2(600, 200 + (GameObject.FindGameObjectsWithTag("Rooms").Length * 36));
        if (GameObject.FindGameObjectsWithTag("Rooms").Length == 16)
            ServerGroupSize.sizeDelta = new Vector2(600, 200 + (GameObject.FindGameObjectsWithTag("Rooms").Length * 37));
        if (GameObject.FindGameObjectsWithTag("Rooms").Length == 17)
            ServerGroupSize.sizeDelta = new Vector2(600, 200 + (GameObject.FindGameObjectsWithTag("Rooms").Length * 38));
        // From here some factors are fractional and the int count is promoted to float; eighteen
        // rooms give 200 + 18 * 38.5 = 893.
        if (GameObject.FindGameObjectsWithTag("Rooms").Length == 18)
            ServerGroupSize.sizeDelta = new Vector2(600, 200 + (GameObject.FindGameObjectsWithTag("Rooms").Length * 38.5f));
        if (GameObject.FindGameObjectsWithTag("Rooms").Length == 19)
            ServerGroupSize.sizeDelta = new Vector2(600, 200 + (GameObject.FindGameObjectsWithTag("Rooms").Length * 39));
        if (GameObject.FindGameObjectsWithTag("Rooms").Length == 20)
            ServerGroupSize.sizeDelta = new Vector2(600, 200 + (GameObject.FindGameObjectsWithTag("Rooms").Length * 39.5f));
        if (GameObject.FindGameObjectsWithTag("Rooms").Length == 21)
            ServerGroupSize.sizeDelta = new Vector2(600, 200 + (GameObject.FindGameObjectsWithTag("Rooms").Length * 40));
        if (GameObject.FindGameObjectsWithTag("Rooms").Length == 22)
            ServerGroupSize.sizeDelta = new Vector2(600, 200 + (GameObject.FindGameObjectsWithTag("Rooms").Length * 40.5f));
        if (GameObject.FindGameObjectsWithTag("Rooms").Length == 23)
            ServerGroupSize.sizeDelta = new Vector2(600, 200 + (GameObject.FindGameObjectsWithTag("Rooms").Length * 41));
        if (GameObject.FindGameObjectsWithTag("Rooms").Length == 24)
            ServerGroupSize.sizeDelta = new Vector2(600, 200 + (GameObject.FindGameObjectsWithTag("Rooms").Length * 41.5f));
        // Twenty-five rooms: 200 + 25 * 41.8 = 1245.
        if (GameObject.FindGameObjectsWithTag("Rooms").Length == 25)
            ServerGroupSize.sizeDelta = new Vector2(600, 200 + (GameObject.FindGameObjectsWithTag("Rooms").Length * 41.8f));
        // Twenty-six rooms: 200 + 26 * 42.1 = 1294.6, so the height itself can carry a fraction.
        if (GameObject.FindGameObjectsWithTag("Rooms").Length == 26)
            ServerGroupSize.sizeDelta = new Vector2(600, 200 + (GameObject.FindGameObjectsWithTag("Rooms").Length * 42.1f));
        if (GameObject.FindGameObjectsWithTag("Rooms").Length == 27)
            ServerGroupSize.sizeDelta = new Vector2(600, 200 + (GameObject.FindGameObjectsWithTag("Rooms").Length * 42.4f));
        if (GameObject.FindGameObjectsWithTag("Rooms").Length == 28)
            ServerGroupSize.sizeDelta = new Vector2(600, 200 + (GameObject.FindGameObjectsWithTag("Rooms").Length * 42.7f));
        if (GameObject.FindGameObjectsWithTag("Rooms").Length == 29)
            ServerGroupSize.sizeDelta = new Vector2(600, 200 + (GameObject.FindGameObjectsWithTag("Rooms").Length * 43));
        // Thirty rooms: 200 + 30 * 43.2 = 1496.
        if (GameObject.FindGameObjectsWithTag("Rooms").Length == 30)
            ServerGroupSize.sizeDelta = new Vector2(600, 200 + (GameObject.FindGameObjectsWithTag("Rooms").Length * 43.2f));
        if (GameObject.FindGameObjectsWithTag("Rooms").Length == 31)
            ServerGroupSize.sizeDelta = new Vector2(600, 200 + (GameObject.FindGameObjectsWithTag("Rooms").Length * 43.3f));
        if (GameObject.FindGameObjectsWithTag("Rooms").Length == 32)
            ServerGroupSize.sizeDelta = new Vector2(600, 200 + (GameObject.FindGameObjectsWithTag("Rooms").Length * 43.5f));
        if (GameObject.FindGameObjectsWithTag("Rooms").Length == 33)
            ServerGroupSize.sizeDelta = new Vector2(600, 200 + (GameObject.FindGameObjectsWithTag("Rooms").Length * 43.7f));
        if (GameObject.FindGameObjectsWithTag("Rooms").Length == 34)
            ServerGroupSize.sizeDelta = new Vector2(600, 200 + (GameObject.FindGameObjectsWithTag("Rooms").Length * 43.9f));
        // Thirty-five rooms: 200 + 35 * 44.1 = 1743.5.
        if (GameObject.FindGameObjectsWithTag("Rooms").Length == 35)
            ServerGroupSize.sizeDelta = new Vector2(600, 200 + (GameObject.FindGameObjectsWithTag("Rooms").Length * 44.1f));
        if (GameObject.FindGameObjectsWithTag("Rooms").Length == 36)
            ServerGroupSize.sizeDelta = new Vector2(600, 200 + (GameObject.FindGameObjectsWithTag("Rooms").Length * 44.3f));
        if (GameObject.FindGameObjectsWithTag("Rooms").Length == 37)
            ServerGroupSize.sizeDelta = new Vector2(600, 200 + (GameObject.FindGameObjectsWithTag("Rooms").Length * 44.4f));
        if (GameObject.FindGameObjectsWithTag("Rooms").Length == 38)
            ServerGroupSize.sizeDelta = new Vector2(600, 200 + (GameObject.FindGameObjectsWithTag("Rooms").Length * 44.6f));
        if (GameObject.FindGameObjectsWithTag("Rooms").Length == 39)
            ServerGroupSize.sizeDelta = new Vector2(600, 200 + (GameObject.FindGameObjectsWithTag("Rooms").Length * 44.7f));
        // Forty rooms: 200 + 40 * 44.8 = 1992.
        if (GameObject.FindGameObjectsWithTag("Rooms").Length == 40)
            ServerGroupSize.sizeDelta = new Vector2(600, 200 + (GameObject.FindGameObjectsWithTag("Rooms").Length * 44.8f));
        if (GameObject.FindGameObjectsWithTag("Rooms").Length == 41)
            ServerGroupSize.sizeDelta = new Vector2(600, 200 + (GameObject.FindGameObjectsWithTag("Rooms").Length * 44.9f));
        if (GameObject.FindGameObjectsWithTag("Rooms").Length == 42)
            ServerGroupSize.sizeDelta = new Vector2(600, 200 + (GameObject.FindGameObjectsWithTag("Rooms").Length * 45.1f));
        if (GameObject.FindGameObjectsWithTag("Rooms").Length == 43)
            ServerGroupSize.sizeDelta = new Vector2(600, 200 + (GameObject.FindGameObjectsWithTag("Rooms").Length * 45.2f));
        if (GameObject.FindGameObjectsWithTag("Rooms").Length == 44)
            ServerGroupSize.sizeDelta = new Vector2(600, 200 + (GameObject.FindGameObjectsWithTag("Rooms").Length * 45.3f));
        if (GameObject.FindGameObjectsWithTag("Rooms").Length == 45)
            ServerGroupSize.sizeDelta = new Vector2(600, 200 + (GameObject.FindGameObjectsWithTag("Rooms").Length * 45.4f));
        if (GameObject.FindGameObjectsWithTag("Rooms").Length == 46)
            ServerGroupSize.sizeDelta = new Vector2(600, 200 + (GameObject.FindGameObjectsWithTag("Rooms").Length * 45.5f));
        if (GameObject.FindGameObjectsWithTag("Rooms").Length == 47)
            ServerGroupSize.sizeDelta = new Vector2(600, 200 + (GameObject.FindGameObjectsWithTag("Rooms").Length * 45.6f));
        if (GameObject.FindGameObjectsWithTag("Rooms").Length == 48)
            ServerGroupSize.sizeDelta = new Vector2(600, 200 + (GameObject.FindGameObjectsWithTag("Rooms").Length * 45.7f));
        if (GameObject.FindGameObjectsWithTag("Rooms").Length == 49)
            ServerGroupSize.sizeDelta = new Vector2(600, 200 + (GameObject.FindGameObjectsWithTag("Rooms").Length * 45.8f));
        // Fifty rooms is the last tabled case: 200 + 50 * 45.9 = 2495. With 51 or more rooms every
        // case is skipped while the scroll bar stays on, so the panel keeps whatever height an
        // earlier frame set. That is 2495 after passing through 50, or 200 if the count last stood
        // below five.
        if (GameObject.FindGameObjectsWithTag("Rooms").Length == 50)
            ServerGroupSize.sizeDelta = new Vector2(600, 200 + (GameObject.FindGameObjectsWithTag("Rooms").Length * 45.9f));

    }
}

using System.Collections;
using UnityEngine;

[System.Serializable]
public class PlacasPublicitarias : MonoBehaviour
{
    public Renderer PlacaPublicitaria1Material;
    public Renderer PlacaPublicitaria2Material;
    public Renderer PlacaPublicitaria3Material;
    public Renderer PlacaPublicitaria4Material;
    public Renderer PlacaPublicitaria5Material;
    public Renderer PlacaPublicitaria6Material;

    public Texture DefaultTexture;

    public bool UsePlacaPublicitaria1;
    public bool UsePlacaPublicitaria2;
    public bool UsePlacaPublicitaria3;
    public bool UsePlacaPublicitaria4;
    public bool UsePlacaPublicitaria5;
    public bool UsePlacaPublicitaria6;



    // First download a string that contains all links
    // then split them into an array
    public string[] allPublicidadeLinks;

    // We save the links here before split them and then give them to allPublicidadeLinks
    // static because we only need to download the Link once
    [System.NonSerialized]
    public static string links;

    public IEnumerator Start()
    {
        // links is static, so the list is downloaded once per session and later instances reuse
        // it.
        if (string.IsNullOrEmpty(links))
        {
            WWW wImageLinks = new WWW("http://adboards.example/ads/list.php");
            yield return wImageLinks;
            if (wImageLinks.error == null)
            {
                // On a failed download links stays empty, so the next instance to start tries
                // again.
                links = wImageLinks.text;

                // Newlines are stripped so a list written one link per line still splits cleanly
                // on commas.
                links = links.Replace("\n", string.Empty);
                // ","[0] is the comma char, passed to Split as its separator.
                allPublicidadeLinks = links.Split(","[0]);

                StartCoroutine(TakeImages());
            }
        }
        else
        {
            allPublicidadeLinks = links.Split(","[0]);

            StartCoroutine(TakeImages());
        }
    }

    /// <summary>
    /// Each enabled board N reads link index N-1, so the list needs at least as many entries as the
    /// highest board in use.
    /// </summary>
    public IEnumerator TakeImages()
    {
        // Downloads run one after another; each yield waits for the previous image before the next
        // request starts.
        if (UsePlacaPublicitaria1)
        {
            WWW w = new WWW(allPublicidadeLinks[0]);
            yield return w;
            // Only board 1 prints its error; a failed load on any board keeps its current texture.
            if (w.error == null)
                PlacaPublicitaria1Material.material.mainTexture = w.texture;
            else
                print(w.error);
        }

        if (UsePlacaPublicitaria2)
        {
            WWW w2 = new WWW(allPublicidadeLinks[1]);
            yield return w2;
            if (w2.error == null)
                PlacaPublicitaria2Material.material.mainTexture = w2.texture;
        }
        if (UsePlacaPublicitaria3)
        {
            WWW w3 = new WWW(allPublicidadeLinks[2]);
            yield return w3;
            if (w3.error == null)
                PlacaPublicitaria3Material.material.mainTexture = w3.texture;
        }
        if (UsePlacaPublicitaria4)
        {
            WWW w4 = new WWW(allPublicidadeLinks[3]);
            yield return w4;
            if (w4.error == null)
                PlacaPublicitaria4Material.material.mainTexture = w4.texture;
        }
        if (UsePlacaPublicitaria5)
        {
            WWW w5 = new WWW(allPublicidadeLinks[4]);
            yield return w5;
            if (w5.error == null)
                PlacaPublicitaria5Material.material.mainTexture = w5.texture;
        }
        if (UsePlacaPublicitaria6)
        {
            WWW w6 = new WWW(allPublicidadeLinks[5]);
            yield return w6;
            if (w6.error == null)
                PlacaPublicitaria6Material.material.mainTexture = w6.texture;
        }
    }
}

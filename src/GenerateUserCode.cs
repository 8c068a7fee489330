/*
 * Gives the player an activation code that persists between runs. On the first run, with no saved
 * code, it appends ten random picks from a 35-entry character list to finalCode and saves the
 * result in PlayerPrefs under "ActivationCode". On every run it then loads the saved value into
 * finalCode.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class GenerateUserCode : MonoBehaviour
{
    private string code = "a,b,c,d,e,f,g,h,i,j,k,l,m,n,p,q,r,s,t,u,v,w,x,y,z,0,1,2,3,4,5,6,7,8,9";
    private int atualCodeArrayItem;

    public string finalCode;

    private string[] allCode;
    private int atualCode;
    private int maxCode = 10;

    IEnumerator Start()
    {
        atualCode = 0;
        maxCode = 10;

        if (string.IsNullOrEmpty(PlayerPrefs.GetString("ActivationCode")))
        {
            allCode = code.Split(","[0]);

            for (int i = 0; i < allCode.Length; i++)
            {
                if (atualCode < maxCode)
                {
                    atualCode++;
                    // The integer overload of Random.Range excludes its upper bound, so indices
                    // run from 0 to 34, which covers every entry of the split list.
                    atualCodeArrayItem = Random.Range(0, 35);
                    finalCode += allCode[atualCodeArrayItem];
                }
            }

            while (atualCode < maxCode)
                yield return null;

            PlayerPrefs.SetString("ActivationCode", finalCode);
        }

        if (PlayerPrefs.GetString("ActivationCode") != string.Empty)
            finalCode = PlayerPrefs.GetString("ActivationCode");
    }
}

/*
 * Builds an avatar icon name from a player's sex. The result is the "Icon_Avatar" prefix, then
 * "Male" or "Female", then a random digit from 1 to 3. The method also keeps its last choice in
 * instance fields.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class HeadSculpture
{
    private string sexFlag;
    public static int LastRandomNum2 = 0;
    private int randomNum1;
    private Image MainheadSculpture;
    private Image P2HeadSculpture;
    private List<string> imageList;
    private Canvas canvas;
    private string namePro = "Icon_Avatar";
    private string imageName = string.Empty;

    public string LocalP1Sculpture(string playerSex)
    {
        // Only the exact, case-sensitive string "male" picks the Male set. Null, empty or any
        // other value falls back to Female. For example, "male" with a roll of 2 gives
        // "Icon_AvatarMale2".
        if (string.IsNullOrEmpty(playerSex))
        {
            sexFlag = namePro + "Female";
        }
        else
        {
            if (playerSex == "male")
            {
                sexFlag = namePro + "Male";
            }
            else
            {
                sexFlag = namePro + "Female";
            }
        }

        randomNum1 = UnityEngine.Random.Range(1, 4);//取1,2,3
        imageName = sexFlag+"" + randomNum1.ToString();
        return imageName;
    }
}

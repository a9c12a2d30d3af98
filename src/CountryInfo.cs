/*
 * Builds a static lookup once from the table at en_excleName, with column 4 as the key and column
 * 5 as the value, and answers lookups by key. It can also log every entry whose value has no
 * matching country sprite. Instance() must run before GetCountry or FindDiferentInfo, because both
 * read the dictionary that it fills.
 */
using UnityEngine;
using SelveNo;
using System.Collections.Generic;
using System.Data;


public class CountryInfo : MonoBehaviour
{
    static private CountryInfo instance;
    static Dictionary<string, string> countryInfo;
    const string en_excleName = "DataDesign/GeoLite2-Country-Locations-en";

    public static CountryInfo Instance()
    {
        if (instance == null)
        {
            instance = new CountryInfo();
            // The dictionary is static and is filled at most once per run.
            if (countryInfo == null)
            {
                countryInfo = new Dictionary<string, string>();
                DataSet excleData = ReadExcel.GameReadExcel(en_excleName);
                DataTable dt = excleData.Tables[0];
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // The header row, whose first cell is "geoname_id", is skipped.
                    if (dt.Rows[i][0].ToString() == "geoname_id")
                    {
                        continue;
                    }
                    if (dt.Rows[i][4].ToString() == string.Empty)
                    {
                        continue;
                    }
                    // A repeated key keeps the value from the last such row.
                    countryInfo[dt.Rows[i][4].ToString()] = dt.Rows[i][5].ToString();
                }
            }

            return instance;

        }
        else
        {
            return instance;
        }
    }

	/// <summary>
	/// Gets the country.
	/// </summary>
	/// <returns>The country.</returns>
	/// <param name="data">Data.</param>
    public string GetCountry(string data)
    {
        // A null key and an unknown key both return null instead of throwing.
        if (data == null)
        {
            return null;
        }
        if (!countryInfo.ContainsKey(data))
        {
            return null;
        }
        return countryInfo[data];
    }

    public void FindDiferentInfo()
    {
        foreach (KeyValuePair<string, string> kv in countryInfo)
        {
            // The sprite path is built from the value, so a value X is looked up at
            // "UI/Common/Country/X", and each miss logs the key and value.
            Sprite sp = Singleton<SpritePool>.Instance.GetSprite("UI/Common/Country/" + kv.Value);
            if (sp == null)
            {
                Debug.LogError(kv.Key +  "      " + kv.Value);
            }
        }
    }
}

/*
 * Links a shop entry to its item bean and, on click, makes that item the one ShowDetail displays.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class GoodsDetail : MonoBehaviour
{
    public GoodsType goodsType;
    public Transform good;
    /// <summary>
    /// Finds the bean whose path equals the name of this object's first child, searching shells or
    /// armors according to goodsType.
    /// </summary>
    public object GetBean()
    {
        ArrayList goods = new ArrayList();
        if (goodsType == GoodsType.SHELLS){ 
            goods = Data.shells;
            for (int i = 0; i < goods.Count; i++)
            {
                if (transform.GetChild(0).name.Equals((goods[i] as GoodsBean).path))
                {
                    return goods[i];
                }
            }
        }
        else if (goodsType == GoodsType.ARMORS){ 
            goods = Data.armors;
            for (int i = 0; i < goods.Count; i++)
            {
                if (transform.GetChild(0).name.Equals((goods[i] as GoodsBean).path))
                {
                    return goods[i] as GoodsBean;
                }
            }
        }
        // Reached when no path matches, or when goodsType is neither SHELLS nor ARMORS.
        return null;
    }
    public void OnMouseDown()
    {
        // Clicks are ignored while a dialog has time frozen.
        if (Time.timeScale == 1)
        {

            ShowDetail.goods =GetBean() as GoodsBean;

            // The isPlaying check keeps repeated clicks from restarting the sound.
            if (!good.audio.isPlaying&&Data.audioSwitch)
                good.audio.Play();
        }
    }
}

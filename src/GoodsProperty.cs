/*
 * Fills this GUIText once, at Start, with one field of the item bean, found through the
 * GoodsDetail three parents up.
 */
using System;
using UnityEngine;

[System.Serializable]
public class GoodsProperty : MonoBehaviour
{

    public GoodsText goodsText;

	public void Start()
	{
		transform.guiText.text = GetText();
	}
	public void Update()
	{

	}
	/// <summary>
	/// goodsText picks the field; price and duration get unit suffixes (coins and seconds), and any
	/// other value returns null.
	/// </summary>
	public String GetText()
	{
		GoodsDetail detail = transform.parent.parent.parent.GetComponent(typeof(GoodsDetail)) as GoodsDetail;
		GoodsBean bean = (GoodsBean)detail.GetBean();
		if (goodsText == GoodsText.PATH){
			return bean.path;
		}
		else 
		if (goodsText == GoodsText.NAME){
			return bean.gname;
		}
		else 
		if (goodsText == GoodsText.SELLER){
			return bean.seller;
		}
		else 
		if (goodsText == GoodsText.PRICE)
        {
            return bean.price + "金币";
		}
		else 
		if (goodsText == GoodsText.CONTENT){
			return bean.content;
		}
		else 
		if (goodsText == GoodsText.ABOUT){
			return bean.about;
		}
		else 		
			if(goodsText == GoodsText.DURATION){
				return bean.duration + "秒";
			}
			else
		return null;
	}
}

using System;
using Boo.Lang.Runtime;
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
	public String GetText()
	{
		GoodsDetail detail = transform.parent.parent.parent.GetComponent(typeof(GoodsDetail)) as GoodsDetail;
		object beanObject = detail.GetBean();
		if (!(beanObject is GoodsBean)) beanObject = RuntimeServices.Coerce(beanObject, typeof(GoodsBean));
		GoodsBean bean = (GoodsBean)beanObject;
		GoodsText textType = goodsText;
		if (textType == GoodsText.PATH){
			return bean.path;
		}
		else 
		if (textType == GoodsText.NAME){
			return bean.gname;
		}
		else 
		if (textType == GoodsText.SELLER){
			return bean.seller;
		}
		else 
		if (textType == GoodsText.PRICE)
        {
            return bean.price + "金币";
		}
		else 
		if (textType == GoodsText.CONTENT){
			return bean.content;
		}
		else 
		if (textType == GoodsText.ABOUT){
			return bean.about;
		}
		else 		
			if(textType == GoodsText.DURATION){
				return bean.duration + "秒";
			}
			else
		return null;
	}
}

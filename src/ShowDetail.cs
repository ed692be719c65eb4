/*
 * Shows the item picked in the shop, held in the static goods field that GoodsDetail sets and
 * BuyButton reads. Start writes the bare labels. Update rewrites them each frame with the item's
 * values and sets the purchase status, so a purchase appears on the next frame.
 */
using UnityEngine;
using System;
[Serializable]
public class ShowDetail : MonoBehaviour
{
    [System.NonSerializedAttribute]
    public static GoodsBean goods = new GoodsBean();
	public void Start()
	{
		transform.FindChild("name").GetChild(0).guiText.text = "名　称：";
		transform.FindChild("seller").GetChild(0).guiText.text = "寄售人：";
		transform.FindChild("price").GetChild(0).guiText.text = "价　格：";
		transform.FindChild("content").GetChild(0).guiText.text = "详　情：";
	
	}
    public void Update()
    {
            // A null path means no item has been picked yet, so the bare labels remain.
            if (goods.path != null)
            {
				transform.FindChild("name").GetChild(0).guiText.text = "名　称：" + goods.gname;
				transform.FindChild("seller").GetChild(0).guiText.text = "寄售人：" + goods.seller;
				transform.FindChild("price").GetChild(0).guiText.text = "价　格：" + goods.price;
                String content = "详　情：" + goods.content;
                // The details text goes through TextUtil.LineFeed with 13 before display.
                transform.FindChild("content").GetChild(0).guiText.text = TextUtil.LineFeed(content, 13);
                int number=goods.getNumbers();
				if (number>0)
                {
					// Top10, shell and "forever" items are bought once, so owning any hides the
					// buy button.
					if(goods.about.Equals("top10") ||goods.path.Equals("forever")||goods.about.Equals("shell"))
					{
						transform.FindChild("status").FindChild("hasBuy").guiText.text = "已购买";
						transform.FindChild("status").FindChild("buyBtn").active = false;
					}
					else if(goods.about.Equals("armor")&&!goods.path.Equals("forever"))
					{
						transform.FindChild("status").FindChild("hasBuy").guiText.text = "持有数量：" + goods.getNumbers();
						transform.FindChild("status").FindChild("buyBtn").active = true;
					}
					else if(goods.about.Equals("challenge"))
					{
						transform.FindChild("status").FindChild("hasBuy").guiText.text = "剩余时间：" + goods.duration;
						transform.FindChild("status").FindChild("buyBtn").active = true;
					}
				}
                else
                {
                    transform.FindChild("status").FindChild("hasBuy").guiText.text = String.Empty;
                    transform.FindChild("status").FindChild("buyBtn").active = true;
                }

            }
    }
}

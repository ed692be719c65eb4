/*
 * Reads bundled XML text assets into PlayerBean and GoodsBean objects, and saves or restores
 * player and camera state through PlayerPrefs. SaveData and LoadData share key names. LoadData
 * supplies start-of-game defaults when no save exists and also moves the main camera. SaveData
 * sets a "hasSave" key that callers can check.
 */
using UnityEngine;
using System.Collections;
using System.Xml;
[System.Serializable]
public class XML : MonoBehaviour{
	/// <summary>
	/// Loads a Resources text asset by path and parses it with the resolver cleared, so external
	/// references are not fetched.
	/// </summary>
	public static XmlDocument ReadXmlFile(string xmlPath){
	 	string str=Resources.Load(xmlPath).ToString();
		XmlDocument xDoc=new XmlDocument();
		xDoc.XmlResolver=null;
		xDoc.LoadXml(str);
	 	return xDoc;
	}
	public static PlayerBean LoadDataFromXML(string path){
		XmlDocument xDoc=ReadXmlFile(path);
		PlayerBean p=new PlayerBean();
		// Expects a root "initial" element; a missing child gives a null node, and reading its
		// text throws.
		XmlNode node=xDoc.SelectSingleNode("initial");
		// Parsed with the invariant culture: the data uses a dot as decimal separator on every device locale.
		p.position=new Vector2((float)double.Parse(node.SelectSingleNode("position/x").InnerText,System.Globalization.CultureInfo.InvariantCulture),(float)double.Parse(node.SelectSingleNode("position/y").InnerText,System.Globalization.CultureInfo.InvariantCulture));
		p.tool=int.Parse(node.SelectSingleNode("tool").InnerText);
		p.shellNum=int.Parse(node.SelectSingleNode("shellNum").InnerText);
		p.armorNum=int.Parse(node.SelectSingleNode("armorNum").InnerText);
		return p;
	}
	/// <summary>
	/// Each shell element needs all six children and an integer price; the list keeps document
	/// order.
	/// </summary>
	public static ArrayList LoadShellsFromXML(){
		XmlDocument xDoc=ReadXmlFile("Data/shells");
		XmlNodeList nodes=xDoc.SelectNodes("shells/shell");
		ArrayList list=new ArrayList();
		for(int i=0;i<nodes.Count;i++){
			GoodsBean gb=new GoodsBean();
			gb.path=nodes[i].SelectSingleNode("path").InnerText;
			gb.gname=nodes[i].SelectSingleNode("name").InnerText;
			gb.seller=nodes[i].SelectSingleNode("seller").InnerText;
			gb.price=int.Parse(nodes[i].SelectSingleNode("price").InnerText);
			gb.content=nodes[i].SelectSingleNode("content").InnerText;
			gb.about=nodes[i].SelectSingleNode("about").InnerText;
			list.Add(gb);
		}
		return list;
	}
	/// <summary>
	/// Reads the same fields as the shells loader, plus an integer duration for each armor.
	/// </summary>
	public static ArrayList LoadArmorsFromXML(){
		XmlDocument xDoc=ReadXmlFile("Data/armors");
		XmlNodeList nodes=xDoc.SelectNodes("armors/armor");
		ArrayList list=new ArrayList();
		for(int i=0;i<nodes.Count;i++){
			GoodsBean gb=new GoodsBean();
			gb.path=nodes[i].SelectSingleNode("path").InnerText;
			gb.gname=nodes[i].SelectSingleNode("name").InnerText;
			gb.seller=nodes[i].SelectSingleNode("seller").InnerText;
			gb.price=int.Parse(nodes[i].SelectSingleNode("price").InnerText);
			gb.content=nodes[i].SelectSingleNode("content").InnerText;
			gb.about=nodes[i].SelectSingleNode("about").InnerText;
			gb.duration=int.Parse(nodes[i].SelectSingleNode("duration").InnerText);
			list.Add(gb);
		}
		return list;
	}
	public static void SaveData(){
		//保存玩家数据
		PlayerPrefs.SetFloat("dataPlayerPostionX",PlayerStatus.player.position.x);
		PlayerPrefs.SetFloat("dataPlayerPostionY",PlayerStatus.player.position.y);
		PlayerPrefs.SetInt("dataPlayerTool",PlayerStatus.player.tool);
		PlayerPrefs.SetInt("dataPlayerShellNum",PlayerStatus.player.shellNum);
		PlayerPrefs.SetInt("dataPlayerArmorNum",PlayerStatus.player.armorNum);
		//保存相机数据
		PlayerPrefs.SetFloat("dataCameraPostionX",Camera.mainCamera.transform.position.x);
		PlayerPrefs.SetFloat("dataCameraPostionY",Camera.mainCamera.transform.position.y);
		// hasSave is written after all the values to mark that a save exists.
		PlayerPrefs.SetInt("hasSave",1);
	}
	public static PlayerBean LoadData(){
		PlayerBean p=new PlayerBean();
		// Defaults when nothing is saved: position (-3, -0.3), no tool, shell 0 and no armor.
		p.position.x=PlayerPrefs.GetFloat("dataPlayerPostionX",-3);
		p.position.y=PlayerPrefs.GetFloat("dataPlayerPostionY",-0.3f);
		p.tool=PlayerPrefs.GetInt("dataPlayerTool",-1);
		p.shellNum=PlayerPrefs.GetInt("dataPlayerShellNum",0);
		p.armorNum=PlayerPrefs.GetInt("dataPlayerArmorNum",-1);
		Vector3 cameraPosition=Camera.mainCamera.transform.position;
		// Camera x and y default to 0 when unsaved, while z keeps the current camera's value.
		cameraPosition.x=PlayerPrefs.GetFloat("dataCameraPostionX");
		cameraPosition.y=PlayerPrefs.GetFloat("dataCameraPostionY");
		Camera.mainCamera.transform.position=cameraPosition;
		return p;
	}
}

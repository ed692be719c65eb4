/*
 * LineFeed breaks text into rows of num characters joined by newlines, then unescapes sequences
 * such as \n. For example, 10 characters with num 4 give rows of 4, 4 and 2. Text no longer than
 * num returns unchanged and is not unescaped.
 */
using UnityEngine;
[System.Serializable]
public class TextUtil : MonoBehaviour
{
	public static string LineFeed(string text,float num)
	{
		int length=text.Length;
		int rows=(int)Mathf.Ceil(length/num);
		string result=string.Empty;
		if(length>num){
			for(int i=0;i<rows;i++){
				if((i+1)*num>=length){
					result+=text.Substring((int)(i*num));
				}else{
					result+=text.Substring((int)(i*num),(int)num)+"\n";
				}
			}
			return System.Text.RegularExpressions.Regex.Unescape(result);
		}else{
			return text;
		}
		
	}
}

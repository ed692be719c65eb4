/*
 * Keeps a cross of level cells active around this object, taken from five rows of cell transforms
 * on an 8 by 4.8 unit grid. Start lights the first cross, and the PreLoad coroutine later shifts
 * it to the current cell. SetActive writes to whichever row temp holds, so every call must come
 * after temp is set to the intended row.
 */
using System;
using System.Collections;
using UnityEngine;

 [System.Serializable]
public class CoordsStatus : MonoBehaviour
{
	 public Transform[] game1;
	
	 public Transform[] game2;
	
	 public Transform[] game3;
	
	 public Transform[] game4;
	
	 public Transform[] game5;
	
	 private int currentX;
	
	 private int currentY;
	
	 private ArrayList game = new ArrayList();
	
	 private Transform[] temp;
	
	virtual public void Start()
	{
		game.Add( game1 );
		game.Add( game2 );
		game.Add( game3 );
		game.Add( game4 );
		game.Add( game5 );
		// The cast truncates toward zero: position (17, -5) gives x 2 and y (int)(-1.04) = -1, so
		// row index 1, column 7.
		currentX = ( int )( transform.position.x/8 );
		currentY = ( int )( transform.position.y/4.8f );
		temp = ( Transform[] )game[currentY + 2];
		temp[currentX + 5].active = true;
		
		if ( currentX + 5 + 1 < game1.Length )
		{
			temp[currentX + 5 + 1].active = true;
		}
		
		if ( currentX + 5 - 1 >= 0 )
		{
			temp[currentX + 5 - 1].active = true;
		}
		
		if ( currentY + 3 < game.Count )
		{
			temp = ( Transform[] )game[currentY + 3];
			temp[currentX + 5].active = true;
		}
		
		if ( currentY + 1 >= 0 )
		{
			temp = ( Transform[] )game[currentY + 1];
			temp[currentX + 5].active = true;
		}
	}
	
	virtual public void Update()
	{
	}
	
	/// <summary>
	/// Waits 0.1 seconds, then re-reads the cell. The horizontal and vertical blocks both work from
	/// the old currentX and currentY, which are updated only at the end.
	/// </summary>
	virtual public IEnumerator PreLoad()
	{
		yield return new WaitForSeconds( 0.1f );
		
		int x = ( int )( transform.position.x/8 );
		int y = ( int )( transform.position.y/4.8f );
		SetActive( x + 5, true );
		
		// Moving right, for example from currentX 2 to x 3, turns off column 6 and lights 7 and 9
		// in the centre row, and moves the lit cell in the rows above and below.
		if ( x > currentX )
		{
			temp = ( Transform[] )game[currentY + 2];
			SetActive( currentX + 5 - 1, false );
			SetActive( x + 5 - 1, true );
			SetActive( x + 5 + 1, true );
			
			if ( currentY + 3 < game.Count )
			{
				temp = ( Transform[] )game[currentY + 3];
				SetActive( currentX + 5, false );
				SetActive( x + 5, true );
			}
			
			if ( currentY + 1 >= 0 )
			{
				temp = ( Transform[] )game[currentY + 1];
				SetActive( currentX + 5, false );
				SetActive( x + 5, true );
			}
		}
		
		if ( x < currentX )
		{
			temp = ( Transform[] )game[currentY + 2];
			SetActive( x + 5 - 1, true );
			SetActive( x + 5 + 1, true );
			SetActive( currentX + 5 + 1, false );
			
			if ( currentY + 3 < game.Count )
			{
				temp = ( Transform[] )game[currentY + 3];
				SetActive( currentX + 5, false );
				SetActive( x + 5, true );
			}
			
			if ( currentY + 1 >= 0 )
			{
				temp = ( Transform[] )game[currentY + 1];
				SetActive( currentX + 5, false );
				SetActive( x + 5, true );
			}
		}
		
		// Moving up lights three cells in the new row and the centre of the row beyond it, turns
		// off the old lower cell, and trims the old row to its centre.
		if ( y > currentY )
		{
			temp = ( Transform[] )game[y + 2];
			SetActive( currentX + 5 + 1, true );
			SetActive( currentX + 5, true );
			SetActive( currentX + 5 - 1, true );
			
			if ( y + 3 < game.Count )
			{
				temp = ( Transform[] )game[y + 3];
				SetActive( currentX + 5, true );
			}
			
			if ( currentY + 1 >= 0 )
			{
				temp = ( Transform[] )game[currentY + 1];
				SetActive( currentX + 5, false );
			}
			
			temp = ( Transform[] )game[currentY + 2];
			SetActive( currentX + 5 + 1, false );
			SetActive( currentX + 5 - 1, false );
		}
		
		if ( y < currentY )
		{
			temp = ( Transform[] )game[y + 2];
			SetActive( currentX + 5 + 1, true );
			SetActive( currentX + 5, true );
			SetActive( currentX + 5 - 1, true );
			
			if ( currentY + 3 < game.Count )
			{
				temp = ( Transform[] )game[currentY + 3];
				SetActive( currentX + 5, false );
			}
			
			if ( y + 1 >= 0 )
			{
				temp = ( Transform[] )game[y + 1];
				SetActive( currentX + 5, true );
			}
			
			temp = ( Transform[] )game[currentY + 2];
			SetActive( currentX + 5 + 1, false );
			SetActive( currentX + 5 - 1, false );
		}
		
		currentX = x;
		currentY = y;
	}
	
	/// <summary>
	/// Skips columns outside game1's length and empty slots, so neighbours at the edge are ignored
	/// instead of throwing.
	/// </summary>
	virtual public void SetActive( int x, bool active )
	{
		if ( x < game1.Length && x >= 0 && temp[x] != null )
		{
			temp[x].active = active;
		}
	}
}

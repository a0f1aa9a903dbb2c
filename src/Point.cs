using UnityEngine;
using System;

public class Point
{
	public int x;
	public int y;
	
	public Point()
	{
	}
}

public class GridPoint
{
	public int x;
	public int y;
	
	public GridPoint()
	{
	}
	
	// Override the Object.Equals(object o) method:
	public override bool Equals( object obj )
	{
		GridPoint pt = obj as GridPoint;
		if( (object)pt == null )
			return false;
		// This calls the overloaded == below, which compares coordinates, so two distinct points
		// with equal x and y are equal.
		if( this == pt )
			return true;
		
		return false;
	}
	
	// Return the XOR of the x and y fields.
	public override int GetHashCode()
	{
		// Points with swapped coordinates, such as (1,2) and (2,1), share a hash.
		return x ^ y;
	}
	
	// Override the == operator:
	public static bool operator ==( GridPoint p1, GridPoint p2 )
	{
		// Both operands are dereferenced, so comparing with a null GridPoint throws.
		return p1.x == p2.x && p1.y == p2.y;
	}
	
	// Override the != operator:
	public static bool operator !=( GridPoint p1, GridPoint p2 )
	{
		return p1.x != p2.x || p1.y != p2.y;
	}
	
	public static int operator -( GridPoint p1, GridPoint p2 )
	{
		if( p1.x == p2.x ) {
			return p1.y - p2.y;
		} else if( p1.y == p2.y ) {
			return p1.x - p2.x;
		}
		// Points on different rows and columns have no straight-line distance; 100 stands for that
		// case.
		return 100;
	}
}

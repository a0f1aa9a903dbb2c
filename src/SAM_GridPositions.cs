using UnityEngine;

//Save grid positions for easy access and fast calculation with tiles

public static class SAM_GridPositions {

	//matrix with all grid positions
	static Vector2[,] positions;

	//On static initialization, create positions matrix
	static SAM_GridPositions()
	{
        initAll();
	}


	//Get a grid tile position by its coordinates
	public static Vector2 GetVector( int x, int y )
	{		
		// The matrix is indexed row first, so x picks the column and y the row.
		return positions[ y, x ];
		
	}
	
#region Utilidades de matrix

	//initialize positions
	public static void Init()
	{
        initAll();
	}

	//get gris position by world coords
	public static GridPoint GetGridPosition( Vector2 worldCoords )
	{
		GridPoint grid = new GridPoint();
		grid.x = -1;
		grid.y = -1;
        for (int i = 0; i < SwipeAndMatch.Rows; i++)
        {
            for (int j = 0; j < SwipeAndMatch.Columns; j++)
            {
                // A point within half a tile step of a stored centre belongs to that tile; the
                // first match in row order wins, and (-1,-1) is returned when none is close
                // enough.
                if (Mathf.Abs( Vector2.Distance(worldCoords, positions[ i, j ]) ) <= SwipeAndMatch.halfStep)
                {
                    grid.x = j;
                    grid.y = i;
					return grid;
                }
            }
        }
		return grid;
	}


	//set grid position in world
	public static void SetPosition( int x, int y, float xp, float yp )
	{
		positions[ y, x ] = new Vector2( xp, yp );
	}

	//initialize matrix
    private static void initAll()
    {
        // Size follows the current Rows and Columns, so call Init again after InitLevel changes
        // them; every cell starts at the origin until SetPosition fills it.
        positions = new Vector2[SwipeAndMatch.Rows, SwipeAndMatch.Columns];

        for (int i = 0; i < SwipeAndMatch.Rows; i++)
        {
            for (int j = 0; j < SwipeAndMatch.Columns; j++)
            {
				positions[ i, j ] = new Vector2( 0f, 0f );
            }
        }
    }
 
#endregion
}

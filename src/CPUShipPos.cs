/*
 * Places the computer's ten ships at random on a 12-by-8 grid, then works out each ship's display
 * offset, its rotation and a map of its own cells. Start allocates the shared static arrays, reads
 * the grid size and runs shipGo. shipGo clears the board, calls the ten randomize methods from the
 * four-cell ship down to the one-cell ships, then scans the board twice. Each ship is stored on
 * board b as a code whose tens digit is its length, or 4 for the longest, and the same digits
 * index CPUshipPos and CPUshipRot. The placements must run before the position scan, because that
 * scan reads the rotation each placement writes.
 */
using System.Collections;
using UnityEngine;

public class CPUShipPos : MonoBehaviour {

	/// <summary>
	/// The board is 14 by 10 so that a ring of cells at x index 0 and 13, and y index 0 and 9,
	/// stays empty around the playable 1..12 by 1..8 area. Margin checks and neighbour writes can
	/// then step one cell outside a ship without leaving the array.
	/// </summary>
	public static int[,] b;
	UITexture grid;
	/// <summary>
	/// Copied from the grid in Start. The position formulas divide them by 12 and 8 with integer
	/// division to get the size of one cell.
	/// </summary>
	static int w, h;

	/// <summary>
	/// Each map has the same shape as b and belongs to one ship code. After shipGo, that ship's
	/// cells hold its code, the cells touching it (diagonals included) hold -1, and all other cells
	/// hold 0.
	/// </summary>
	public static int[,] CPUpos11; //ポジション1、サイズ1つのコマンド
	public static int[,] CPUpos12;
	public static int[,] CPUpos13;
	public static int[,] CPUpos14;
	public static int[,] CPUpos21;  //position 2 
	public static int[,] CPUpos22;
	public static int[,] CPUpos23;
	public static int[,] CPUpos31;  //position 3 
	public static int[,] CPUpos32;
	public static int[,] CPUpos41;  //position 4 

	/// <summary>
	/// Indexed by the two digits of a ship's code, with [4,0] for code 4, so ten of the 25 slots
	/// are written. Each written slot holds the ship's centre relative to the grid centre.
	/// </summary>
	public static Vector3[,] CPUshipPos; //すべての船の位置
	/// <summary>
	/// z is 0 for a ship laid along x and 90 for one laid along y. One-cell ships always get 0.
	/// </summary>
	public static Vector3[,] CPUshipRot; //すべての船の回転

	// Use this for initialization
	void Start () 
	{
		b = new int[14,10];
		grid = GameObject.Find ("Grid").GetComponent<UITexture> ();
		CPUpos41 = new int[14,10];
		CPUpos32 = new int[14,10];
		CPUpos31 = new int[14,10];
		CPUpos23 = new int[14,10];
		CPUpos22 = new int[14,10];
		CPUpos21 = new int[14,10];
		CPUpos14 = new int[14,10];
		CPUpos13 = new int[14,10];
		CPUpos12 = new int[14,10];
		CPUpos11 = new int[14,10];
		
		for(int i = 0; i < 13; i++)
		{
			for(int j = 0; j < 9; j++)
			{
				CPUpos41 [i,j] = 0;
				CPUpos32 [i,j] = 0;
				CPUpos31 [i,j] = 0;
				CPUpos23 [i,j] = 0;
				CPUpos22 [i,j] = 0;
				CPUpos21 [i,j] = 0;
				CPUpos14 [i,j] = 0;
				CPUpos13 [i,j] = 0;
				CPUpos12 [i,j] = 0;
				CPUpos11 [i,j] = 0;
			}
		}
		CPUshipPos = new Vector3[5,5];
		CPUshipRot = new Vector3[5,5];

		// Both values must be set before the coroutine starts, because shipGo's position formulas
		// use them.
		w = grid.width;
		h = grid.height;
		// StartCoroutine runs shipGo immediately up to its first yield, and shipGo does all its
		// work before that yield. The board and all arrays are therefore filled before Start
		// returns.
		StartCoroutine (shipGo());

	}
	
	// Update is called once per frame
	void Update () {
	}


	IEnumerator shipGo()
	{
		// Each ship has one flag, cleared at the first cell of that ship the scan meets, so only
		// that cell sets the ship's position.
		bool s4 = true;	bool s32 = true;bool s31 = true;bool s23 = true;bool s22 = true;bool s21 = true;
		bool s14 = true;bool s13 = true;bool s12 = true;bool s11 = true;
		
		// Must run before the placements, since every placement rejects a spot if any cell in its
		// box is nonzero.
		clean (b);
		
		//船をランダムにセットする
		randomize4(b);randomize32(b);randomize31(b);randomize23(b);randomize22(b);randomize21(b);
		// Each call sees the ships placed before it and must fit around them, so the order decides
		// which ships get the emptiest board.
		randomize14(b);randomize13(b);randomize12(b);randomize11(b);
		
		//船の状態ごとの位置（中心ポジション）を取得する
		for(int i = 1; i < 13 ; i++)
		{
			// i is the outer loop and j the inner one, and a ship only extends toward larger x or
			// y from the spot it was placed on. The first matching cell found is therefore the
			// origin (x,y) chosen by its randomize method.
			for(int j = 1; j < 9 ; j++)
			{
				// Column c has its centre (c - 6.5)*w/12 from the grid centre, and row r has its
				// centre (4.5 - r)*h/8, so y grows as r shrinks. A horizontal 4-ship at i spans
				// i..i+3, with its centre at i + 1.5, which gives (i - 5)*w/12. With w = 1200, h =
				// 800 and i = j = 1 this gives x = -400 and y = 300 + 50 = 350. Each product is
				// taken before its division, so each term truncates on its own when w or h does
				// not divide evenly.
				if(CPUshipRot[4,0].z==0)
				{
					if(b[i,j] == 4 && s4)
					{
						s4 = false;
						CPUshipPos[4,0] = new Vector3((i-5)*w/12,(4-j)*h/8 + h/16);
					}
				}
				else if(b[i,j] == 4 && s4)
				{
					s4 = false;
					// The vertical ship sits in column i and spans rows j..j+3, with its centre at
					// row j + 1.5. With w = 1200, h = 800 and i = j = 1 this gives x = -500 - 50 =
					// -550 and y = 200.
					CPUshipPos[4,0] = new Vector3((i-6)*w/12 - w/24,(3-j)*h/8);
				}
				// A horizontal 3-ship has its centre at column i + 1, which is i - 5.5 from the
				// middle and is written as (i-6)*w/12 + w/24. Lying along y, its centre is row j +
				// 1, which gives the -h/16 term.
				if(CPUshipRot[3,2].z==0)
				{
					if(b[i,j] == 32 && s32)
					{
						s32 = false;
						CPUshipPos[3,2] = new Vector3((i-6)*w/12 + w/24,-(j-4)*h/8 + h/16);
					}
				}
				else if(b[i,j] == 32 && s32)
				{
					s32 = false;
					CPUshipPos[3,2] = new Vector3((i-6)*w/12 - w/24,-(j-4)*h/8 - h/16);
				}
				if(CPUshipRot[3,1].z==0)
				{
					if(b[i,j] == 31 && s31)
					{
						s31 = false;
						CPUshipPos[3,1] = new Vector3((i-6)*w/12 + w/24,-(j-4)*h/8 + h/16);
					}
				}
				else if(b[i,j] == 31 && s31)
				{
					s31 = false;
					CPUshipPos[3,1] = new Vector3((i-6)*w/12 - w/24,-(j-4)*h/8 - h/16);
				}
				// A horizontal 2-ship has its centre at column i + 0.5, which is exactly
				// (i-6)*w/12. A vertical one has its centre at row j + 0.5, which is exactly
				// (4-j)*h/8, so that branch has no half-row term.
				if(CPUshipRot[2,3].z==0)
				{
					if(b[i,j] == 23 && s23)
					{
						s23 = false;
						CPUshipPos[2,3] = new Vector3((i-6)*w/12,(4-j)*h/8 + h/16);
					}
				}
				else if(b[i,j] == 23 && s23)
				{
					s23 = false;
					CPUshipPos[2,3] = new Vector3((i-7)*w/12 + w/24,(4-j)*h/8);
				}
				if(CPUshipRot[2,2].z==0)
				{
					if(b[i,j] == 22 && s22)
					{
						s22 = false;
						CPUshipPos[2,2] = new Vector3((i-6)*w/12,(4-j)*h/8 + h/16);
					}
				}
				else if(b[i,j] == 22 && s22)
				{
					s22 = false;
					CPUshipPos[2,2] = new Vector3((i-7)*w/12 + w/24,(4-j)*h/8);
				}
				if(CPUshipRot[2,1].z==0)
				{
					if(b[i,j] == 21 && s21)
					{
						s21 = false;
						CPUshipPos[2,1] = new Vector3((i-6)*w/12,(4-j)*h/8 + h/16);
					}
				}
				else if(b[i,j] == 21 && s21)
				{
					s21 = false;
					CPUshipPos[2,1] = new Vector3((i-7)*w/12 + w/24,(4-j)*h/8);
				}
				// A one-cell ship has no orientation, so its cell centre is used without checking
				// the rotation.
				if(b[i,j] == 14 && s14)
				{
					s14 = false;
					CPUshipPos[1,4] = new Vector3((i-7)*w/12 + w/24,(4-j)*h/8 + h/16);
				}
				if(b[i,j] == 13 && s13)
				{
					s13 = false;
					CPUshipPos[1,3] = new Vector3((i-7)*w/12 + w/24,(4-j)*h/8 + h/16);
				}
				if(b[i,j] == 12 && s12)
				{
					s12 = false;
					CPUshipPos[1,2] = new Vector3((i-7)*w/12 + w/24,(4-j)*h/8 + h/16);
				}
				if(b[i,j] == 11 && s11)
				{
					s11 = false;
					CPUshipPos[1,1] = new Vector3((i-7)*w/12 + w/24,(4-j)*h/8 + h/16);
				}
			}
		}

		//方位ごとの船の配置を取得ここから
		for(int i = 1; i < 13 ; i++)
		{
			// Each ship code has its own map. A neighbour becomes -1 only while it still holds 0,
			// so a cell that already holds the ship's code keeps it. The code itself is written
			// unconditionally, so a ship cell marked -1 earlier gets its code back. Example: for a
			// 22 at (3,4) and (4,4), the visit to (3,4) sets CPUpos22[4,4] to -1, and the visit to
			// (4,4) then sets it to 22.
			for(int j = 1; j < 9 ; j++)
			{
				if(b[i,j] == 4)
				{
					CPUpos41[i,j] = b[i,j];

					// Ship cells lie in 1..12 by 1..8, so i±1 and j±1 reach at most the border
					// ring and stay inside the 14-by-10 map.
					if(CPUpos41[i-1,j+1]==0)
					{
						CPUpos41[i-1,j+1]=-1;

					}
					if(CPUpos41[i,j+1]==0)
					{
						CPUpos41[i,j+1]=-1;
					}
					if(CPUpos41[i+1,j+1]==0)
					{
						CPUpos41[i+1,j+1]=-1;
					}
					if(CPUpos41[i-1,j]==0)
					{
						CPUpos41[i-1,j]=-1;
					}
					if(CPUpos41[i+1,j]==0)
					{
						CPUpos41[i+1,j]=-1;
					}
					if(CPUpos41[i-1,j-1]==0)
					{
						CPUpos41[i-1,j-1]=-1;
					}
					if(CPUpos41[i,j-1]==0)
					{
						CPUpos41[i,j-1]=-1;
					}
					if(CPUpos41[i+1,j-1]==0)
					{
						CPUpos41[i+1,j-1]=-1;
					}
				}
				else if(b[i,j] == 32)
				{
					CPUpos32[i,j] = b[i,j];
					if(CPUpos32[i-1,j+1]==0)
					{
						CPUpos32[i-1,j+1]=-1;
						
					}
					if(CPUpos32[i,j+1]==0)
					{
						CPUpos32[i,j+1]=-1;
					}
					if(CPUpos32[i+1,j+1]==0)
					{
						CPUpos32[i+1,j+1]=-1;
					}
					if(CPUpos32[i-1,j]==0)
					{
						CPUpos32[i-1,j]=-1;
					}
					if(CPUpos32[i+1,j]==0)
					{
						CPUpos32[i+1,j]=-1;
					}
					if(CPUpos32[i-1,j-1]==0)
					{
						CPUpos32[i-1,j-1]=-1;
					}
					if(CPUpos32[i,j-1]==0)
					{
						CPUpos32[i,j-1]=-1;
					}
					if(CPUpos32[i+1,j-1]==0)
					{
						CPUpos32[i+1,j-1]=-1;
					}
				}
				else if(b[i,j] == 31)
				{
					CPUpos31[i,j] = b[i,j];
					if(CPUpos31[i-1,j+1]==0)
					{
						CPUpos31[i-1,j+1]=-1;
						
					}
					if(CPUpos31[i,j+1]==0)
					{
						CPUpos31[i,j+1]=-1;
					}
					if(CPUpos31[i+1,j+1]==0)
					{
						CPUpos31[i+1,j+1]=-1;
					}
					if(CPUpos31[i-1,j]==0)
					{
						CPUpos31[i-1,j]=-1;
					}
					if(CPUpos31[i+1,j]==0)
					{
						CPUpos31[i+1,j]=-1;
					}
					if(CPUpos31[i-1,j-1]==0)
					{
						CPUpos31[i-1,j-1]=-1;
					}
					if(CPUpos31[i,j-1]==0)
					{
						CPUpos31[i,j-1]=-1;
					}
					if(CPUpos31[i+1,j-1]==0)
					{
						CPUpos31[i+1,j-1]=-1;
					}
				}
				else if(b[i,j] == 23)
				{
					CPUpos23[i,j] = b[i,j];
					if(CPUpos23[i-1,j+1]==0)
					{
						CPUpos23[i-1,j+1]=-1;
						
					}
					if(CPUpos23[i,j+1]==0)
					{
						CPUpos23[i,j+1]=-1;
					}
					if(CPUpos23[i+1,j+1]==0)
					{
						CPUpos23[i+1,j+1]=-1;
					}
					if(CPUpos23[i-1,j]==0)
					{
						CPUpos23[i-1,j]=-1;
					}
					if(CPUpos23[i+1,j]==0)
					{
						CPUpos23[i+1,j]=-1;
					}
					if(CPUpos23[i-1,j-1]==0)
					{
						CPUpos23[i-1,j-1]=-1;
					}
					if(CPUpos23[i,j-1]==0)
					{
						CPUpos23[i,j-1]=-1;
					}
					if(CPUpos23[i+1,j-1]==0)
					{
						CPUpos23[i+1,j-1]=-1;
					}
				}
				else if(b[i,j] == 22)
				{
					CPUpos22[i,j] = b[i,j];
					if(CPUpos22[i-1,j+1]==0)
					{
						CPUpos22[i-1,j+1]=-1;
						
					}
					if(CPUpos22[i,j+1]==0)
					{
						CPUpos22[i,j+1]=-1;
					}
					if(CPUpos22[i+1,j+1]==0)
					{
						CPUpos22[i+1,j+1]=-1;
					}
					if(CPUpos22[i-1,j]==0)
					{
						CPUpos22[i-1,j]=-1;
					}
					if(CPUpos22[i+1,j]==0)
					{
						CPUpos22[i+1,j]=-1;
					}
					if(CPUpos22[i-1,j-1]==0)
					{
						CPUpos22[i-1,j-1]=-1;
					}
					if(CPUpos22[i,j-1]==0)
					{
						CPUpos22[i,j-1]=-1;
					}
					if(CPUpos22[i+1,j-1]==0)
					{
						CPUpos22[i+1,j-1]=-1;
					}
				}
				else if(b[i,j] == 21)
				{
					CPUpos21[i,j] = b[i,j];
					if(CPUpos21[i-1,j+1]==0)
					{
						CPUpos21[i-1,j+1]=-1;
						
					}
					if(CPUpos21[i,j+1]==0)
					{
						CPUpos21[i,j+1]=-1;
					}
					if(CPUpos21[i+1,j+1]==0)
					{
						CPUpos21[i+1,j+1]=-1;
					}
					if(CPUpos21[i-1,j]==0)
					{
						CPUpos21[i-1,j]=-1;
					}
					if(CPUpos21[i+1,j]==0)
					{
						CPUpos21[i+1,j]=-1;
					}
					if(CPUpos21[i-1,j-1]==0)
					{
						CPUpos21[i-1,j-1]=-1;
					}
					if(CPUpos21[i,j-1]==0)
					{
						CPUpos21[i,j-1]=-1;
					}
					if(CPUpos21[i+1,j-1]==0)
					{
						CPUpos21[i+1,j-1]=-1;
					}
				}
				else if(b[i,j] == 14)
				{
					CPUpos14[i,j] = b[i,j];
					if(CPUpos14[i-1,j+1]==0)
					{
						CPUpos14[i-1,j+1]=-1;
						
					}
					if(CPUpos14[i,j+1]==0)
					{
						CPUpos14[i,j+1]=-1;
					}
					if(CPUpos14[i+1,j+1]==0)
					{
						CPUpos14[i+1,j+1]=-1;
					}
					if(CPUpos14[i-1,j]==0)
					{
						CPUpos14[i-1,j]=-1;
					}
					if(CPUpos14[i+1,j]==0)
					{
						CPUpos14[i+1,j]=-1;
					}
					if(CPUpos14[i-1,j-1]==0)
					{
						CPUpos14[i-1,j-1]=-1;
					}
					if(CPUpos14[i,j-1]==0)
					{
						CPUpos14[i,j-1]=-1;
					}
					if(CPUpos14[i+1,j-1]==0)
					{
						CPUpos14[i+1,j-1]=-1;
					}
				}
				else if(b[i,j] == 13)
				{
					CPUpos13[i,j] = b[i,j];
					if(CPUpos13[i-1,j+1]==0)
					{
						CPUpos13[i-1,j+1]=-1;
						
					}
					if(CPUpos13[i,j+1]==0)
					{
						CPUpos13[i,j+1]=-1;
					}
					if(CPUpos13[i+1,j+1]==0)
					{
						CPUpos13[i+1,j+1]=-1;
					}
					if(CPUpos13[i-1,j]==0)
					{
						CPUpos13[i-1,j]=-1;
					}
					if(CPUpos13[i+1,j]==0)
					{
						CPUpos13[i+1,j]=-1;
					}
					if(CPUpos13[i-1,j-1]==0)
					{
						CPUpos13[i-1,j-1]=-1;
					}
					if(CPUpos13[i,j-1]==0)
					{
						CPUpos13[i,j-1]=-1;
					}
					if(CPUpos13[i+1,j-1]==0)
					{
						CPUpos13[i+1,j-1]=-1;
					}
				}
				else if(b[i,j] == 12)
				{
					CPUpos12[i,j] = b[i,j];
					if(CPUpos12[i-1,j+1]==0)
					{
						CPUpos12[i-1,j+1]=-1;
						
					}
					if(CPUpos12[i,j+1]==0)
					{
						CPUpos12[i,j+1]=-1;
					}
					if(CPUpos12[i+1,j+1]==0)
					{
						CPUpos12[i+1,j+1]=-1;
					}
					if(CPUpos12[i-1,j]==0)
					{
						CPUpos12[i-1,j]=-1;
					}
					if(CPUpos12[i+1,j]==0)
					{
						CPUpos12[i+1,j]=-1;
					}
					if(CPUpos12[i-1,j-1]==0)
					{
						CPUpos12[i-1,j-1]=-1;
					}
					if(CPUpos12[i,j-1]==0)
					{
						CPUpos12[i,j-1]=-1;
					}
					if(CPUpos12[i+1,j-1]==0)
					{
						CPUpos12[i+1,j-1]=-1;
					}
				}
				else if(b[i,j] == 11)
				{
					CPUpos11[i,j] = b[i,j];
					if(CPUpos11[i-1,j+1]==0)
					{
						CPUpos11[i-1,j+1]=-1;
						
					}
					if(CPUpos11[i,j+1]==0)
					{
						CPUpos11[i,j+1]=-1;
					}
					if(CPUpos11[i+1,j+1]==0)
					{
						CPUpos11[i+1,j+1]=-1;
					}
					if(CPUpos11[i-1,j]==0)
					{
						CPUpos11[i-1,j]=-1;
					}
					if(CPUpos11[i+1,j]==0)
					{
						CPUpos11[i+1,j]=-1;
					}
					if(CPUpos11[i-1,j-1]==0)
					{
						CPUpos11[i-1,j-1]=-1;
					}
					if(CPUpos11[i,j-1]==0)
					{
						CPUpos11[i,j-1]=-1;
					}
					if(CPUpos11[i+1,j-1]==0)
					{
						CPUpos11[i+1,j-1]=-1;
					}
				}
			}
		}
		//方位ごとの船の配置を取得ここまで
		yield return null;
	}

	/// <summary>
	/// Zeroes every cell of a, but only the 1..12 by 1..8 interior of the ten maps, so their border
	/// cells keep whatever the last scan wrote there. The maps must already be allocated, which
	/// Start does before shipGo calls this.
	/// </summary>
	void clean(int[,] a)
	{
		for(int i = 0; i < 14; i++)
		{
			for(int j = 0; j < 10; j++)
			{
				a [i, j] = 0;
				if(i>0 && i < 13 && j>0 && j <9)
				{
					CPUpos41 [i,j] = 0;
					CPUpos32 [i,j] = 0;
					CPUpos31 [i,j] = 0;
					CPUpos23 [i,j] = 0;
					CPUpos22 [i,j] = 0;
					CPUpos21 [i,j] = 0;
					CPUpos14 [i,j] = 0;
					CPUpos13 [i,j] = 0;
					CPUpos12 [i,j] = 0;
					CPUpos11 [i,j] = 0;
				}
			}
		}
	}
	
	/// <summary>
	/// Picks a random origin, tests every cell of the ship plus a one-cell margin on all sides, and
	/// retries until all of them are 0, so no two ships touch, even at a corner. There is no try
	/// limit, and the loop ends only when a spot is found.
	/// </summary>
	void randomize4(int[,] desk)
	{
		int x,y;
		bool free = false;
		bool correct = false;
		// Random.Range with ints excludes the upper bound, so variant is 1 or 2, and each direction
		// has even odds.
		int variant = Random.Range (1, 3);//ポジションをランダムにする
		if (variant == 1)
		{
			while(correct == false)
			{
				// correct is set to true before each try and ANDed with every cell in the box.
				// One nonzero cell rejects the spot, and the loop picks a new one.
				correct = true;
				// x is 1..9, so the ship's last cell, x + 3, is at most 12. The box spans columns
				// x-1..x+4 and rows y-1..y+1, reaching at most 13 and 9. For x = 9 and y = 8 the
				// box checks columns 8..13 and rows 7..9, 18 cells in all.
				x = Random.Range(1,10);//x軸位置のランダム
				y = Random.Range(1,9);//y軸位置のランダム
				for(int i=x-1; i < x+5; i++)
				{
					for(int j = y-1; j < y+2; j++)
					{
						if(desk[i,j] == 0)
						{
							free = true;
						}
						else
						{
							free = false;
						}
						correct = correct && free;
					}
				}
				if(correct)
				{
					// The ship is written only after the whole box passes, and the same true value
					// ends the loop.
					desk[x,y]=4;
					desk[x+1,y]=4;
					desk[x+2,y]=4;
					desk[x+3,y]=4;
				}
			}
			// shipGo reads this z to choose between the horizontal and vertical centre formulas.
			CPUshipRot[4,0] = new Vector3(0,0,0);
		}
		else
		{
			while(correct == false)
			{
				correct = true;
				// y is 1..5, so y + 3 is at most 8. The box is 3 columns by 6 rows.
				x = Random.Range(1,13);//x軸位置のランダム
				y = Random.Range(1,6);//y軸位置のランダム
				for(int i=x-1; i < x+2; i++)
				{
					for(int j = y-1; j < y+5; j++)
					{
						if(desk[i,j] == 0)
						{
							free = true;
						}
						else
						{
							free = false;
						}
						correct = correct && free;
					}
				}
				if(correct)
				{
					desk[x,y]=4;
					desk[x,y+1]=4;
					desk[x,y+2]=4;
					desk[x,y+3]=4;
				}
			}
			CPUshipRot[4,0] = new Vector3(0,0,90);
		}
	}
	
	/// <summary>
	/// Works like randomize4, but for a three-cell ship stored as code 32 with rotation slot [3,2].
	/// </summary>
	void randomize32(int[,] desk)
	{
		int x,y;
		bool free = false;
		bool correct = false;
		int variant = Random.Range (1, 3);//ポジションをランダムにする
		if (variant == 1)
		{
			while(correct == false)
			{
				correct = true;
				// x is 1..10, so x + 2 is at most 12, and the box is 5 columns by 3 rows.
				x = Random.Range(1,11);//x軸位置のランダム
				y = Random.Range(1,9);//y軸位置のランダム
				for(int i=x-1; i < x+4; i++)
				{
					for(int j = y-1; j < y+2; j++)
					{
						if(desk[i,j] == 0)
						{
							free = true;
						}
						else
						{
							free = false;
						}
						correct = correct && free;
					}
				}
				if(correct)
				{
					desk[x,y]=32;
					desk[x+1,y]=32;
					desk[x+2,y]=32;
				}
			}
			CPUshipRot[3,2] = new Vector3(0,0,0);
		}
		else
		{
			while(correct == false)
			{
				correct = true;
				// y is 1..6, so y + 2 is at most 8, and the box is 3 columns by 5 rows.
				x = Random.Range(1,13);//x軸位置のランダム
				y = Random.Range(1,7);//y軸位置のランダム
				for(int i=x-1; i < x+2; i++)
				{
					for(int j = y-1; j < y+4; j++)
					{
						if(desk[i,j] == 0)
						{
							free = true;
						}
						else
						{
							free = false;
						}
						correct = correct && free;
					}
				}
				if(correct)
				{
					desk[x,y]=32;
					desk[x,y+1]=32;
					desk[x,y+2]=32;
				}
			}
			CPUshipRot[3,2] = new Vector3(0,0,90);
		}
	}
	
	/// <summary>
	/// Same shape and ranges as randomize32, but uses code 31 and slot [3,1].
	/// </summary>
	void randomize31(int[,] desk)
	{
		int x,y;
		bool free = false;
		bool correct = false;
		int variant = Random.Range (1, 3);//ポジションをランダムにする
		if (variant == 1)
		{
			while(correct == false)
			{
				correct = true;
				x = Random.Range(1,11);//x軸位置のランダム
				y = Random.Range(1,9);//y軸位置のランダム
				for(int i=x-1; i < x+4; i++)
				{
					for(int j = y-1; j < y+2; j++)
					{
						if(desk[i,j] == 0)
						{
							free = true;
						}
						else
						{
							free = false;
						}
						correct = correct && free;
					}
				}
				if(correct)
				{
					desk[x,y]=31;
					desk[x+1,y]=31;
					desk[x+2,y]=31;
				}
			}
			CPUshipRot[3,1] = new Vector3(0,0,0);
		}
		else
		{
			while(correct == false)
			{
				correct = true;
				x = Random.Range(1,13);//x軸位置のランダム
				y = Random.Range(1,7);//y軸位置のランダム
				for(int i=x-1; i < x+2; i++)
				{
					for(int j = y-1; j < y+4; j++)
					{
						if(desk[i,j] == 0)
						{
							free = true;
						}
						else
						{
							free = false;
						}
						correct = correct && free;
					}
				}
				if(correct)
				{
					desk[x,y]=31;
					desk[x,y+1]=31;
					desk[x,y+2]=31;
				}
			}
			CPUshipRot[3,1] = new Vector3(0,0,90);
		}
	}
	
	/// <summary>
	/// Works like randomize4, but for a two-cell ship stored as code 23 with rotation slot [2,3].
	/// </summary>
	void randomize23(int[,] desk)
	{
		int x,y;
		bool free = false;
		bool correct = false;
		int variant = Random.Range (1, 3);//ポジションをランダムにする
		if (variant == 1)
		{
			while(correct == false)
			{
				correct = true;
				// x is 1..11, so x + 1 is at most 12, and the box is 4 columns by 3 rows.
				x = Random.Range(1,12);//x軸位置のランダム
				y = Random.Range(1,9);//y軸位置のランダム
				for(int i=x-1; i < x+3; i++)
				{
					for(int j = y-1; j < y+2; j++)
					{
						if(desk[i,j] == 0)
						{
							free = true;
						}
						else
						{
							free = false;
						}
						correct = correct && free;
					}
				}
				if(correct)
				{
					desk[x,y]=23;
					desk[x+1,y]=23;
				}
			}
			CPUshipRot[2,3] = new Vector3(0,0,0);
		}
		else
		{
			while(correct == false)
			{
				correct = true;
				x = Random.Range(1,13);//x軸位置のランダム
				// y is 1..7, so y + 1 is at most 8, and the box is 3 columns by 4 rows.
				y = Random.Range(1,8);//y軸位置のランダム
				for(int i=x-1; i < x+2; i++)
				{
					for(int j = y-1; j < y+3; j++)
					{
						if(desk[i,j] == 0)
						{
							free = true;
						}
						else
						{
							free = false;
						}
						correct = correct && free;
					}
				}
				if(correct)
				{
					desk[x,y]=23;
					desk[x,y+1]=23;
				}
			}
			
			CPUshipRot[2,3] = new Vector3(0,0,90);
		}
	}
	
	/// <summary>
	/// Same as randomize23, but uses code 22 and slot [2,2].
	/// </summary>
	void randomize22(int[,] desk)
	{
		int x,y;
		bool free = false;
		bool correct = false;
		int variant = Random.Range (1, 3);//ポジションをランダムにする
		if (variant == 1)
		{
			while(correct == false)
			{
				correct = true;
				x = Random.Range(1,12);//x軸位置のランダム
				y = Random.Range(1,9);//y軸位置のランダム
				for(int i=x-1; i < x+3; i++)
				{
					for(int j = y-1; j < y+2; j++)
					{
						if(desk[i,j] == 0)
						{
							free = true;
						}
						else
						{
							free = false;
						}
						correct = correct && free;
					}
				}
				if(correct)
				{
					desk[x,y]=22;
					desk[x+1,y]=22;

				}
			}
			CPUshipRot[2,2] = new Vector3(0,0,0);
		}
		else
		{
			while(correct == false)
			{
				correct = true;
				x = Random.Range(1,13);//x軸位置のランダム
				y = Random.Range(1,8);//y軸位置のランダム
				for(int i=x-1; i < x+2; i++)
				{
					for(int j = y-1; j < y+3; j++)
					{
						if(desk[i,j] == 0)
						{
							free = true;
						}
						else
						{
							free = false;
						}
						correct = correct && free;
					}
				}
				if(correct)
				{
					desk[x,y]=22;
					desk[x,y+1]=22;
				}
			}
			
			CPUshipRot[2,2] = new Vector3(0,0,90);
		}
	}
	
	/// <summary>
	/// Same as randomize23, but uses code 21 and slot [2,1].
	/// </summary>
	void randomize21(int[,] desk)
	{
		int x,y;
		bool free = false;
		bool correct = false;
		int variant = Random.Range (1, 3);//ポジションをランダムにする
		if (variant == 1)
		{
			while(correct == false)
			{
				correct = true;
				x = Random.Range(1,12);//x軸位置のランダム
				y = Random.Range(1,9);//y軸位置のランダム
				for(int i=x-1; i < x+3; i++)
				{
					for(int j = y-1; j < y+2; j++)
					{
						if(desk[i,j] == 0)
						{
							free = true;
						}
						else
						{
							free = false;
						}
						correct = correct && free;
					}
				}
				if(correct)
				{
					desk[x,y]=21;
					desk[x+1,y]=21;
				}
			}
			CPUshipRot[2,1] = new Vector3(0,0,0);
		}
		else
		{
			while(correct == false)
			{
				correct = true;
				x = Random.Range(1,13);//x軸位置のランダム
				y = Random.Range(1,8);//y軸位置のランダム
				for(int i=x-1; i < x+2; i++)
				{
					for(int j = y-1; j < y+3; j++)
					{
						if(desk[i,j] == 0)
						{
							free = true;
						}
						else
						{
							free = false;
						}
						correct = correct && free;
					}
				}
				if(correct)
				{
					desk[x,y]=21;
					desk[x,y+1]=21;
				}
			}
			CPUshipRot[2,1] = new Vector3(0,0,90);
		}
	}
	
	/// <summary>
	/// A one-cell ship needs no orientation, so any of the 96 interior cells may be drawn. The
	/// 3-by-3 box around it stays within 0..13 by 0..9, and the rotation is always 0.
	/// </summary>
	void randomize14(int[,] desk)
	{
		int x,y;
		bool free = false;
		bool correct = false;
		while(correct == false)
		{
			correct = true;
			x = Random.Range(1,13);//x軸位置のランダム
			y = Random.Range(1,9);//y軸位置のランダム
			for(int i=x-1; i < x+2; i++)
			{
				for(int j = y-1; j < y+2; j++)
				{
					if(desk[i,j] == 0)
					{
						free = true;
					}
					else
					{
						free = false;
					}
					correct = correct && free;
				}
			}
			if(correct)
			{
				desk[x,y]=14;
			}
		}
		CPUshipRot[1,4] = new Vector3(0,0,0);
	}
	
	/// <summary>
	/// Same as randomize14, but uses code 13 and slot [1,3].
	/// </summary>
	void randomize13(int[,] desk)
	{
		int x,y;
		bool free = false;
		bool correct = false;
		while(correct == false)
		{
			correct = true;
			x = Random.Range(1,13);//x軸位置のランダム
			y = Random.Range(1,9);//y軸位置のランダム
			for(int i=x-1; i < x+2; i++)
			{
				for(int j = y-1; j < y+2; j++)
				{
					if(desk[i,j] == 0)
					{
						free = true;
					}
					else
					{
						free = false;
					}
					correct = correct && free;
				}
			}
			if(correct)
			{
				desk[x,y]=13;
			}
		}
		CPUshipRot[1,3] = new Vector3(0,0,0);
	}
	
	/// <summary>
	/// Same as randomize14, but uses code 12 and slot [1,2].
	/// </summary>
	void randomize12(int[,] desk)
	{
		int x,y;
		bool free = false;
		bool correct = false;
		while(correct == false)
		{
			correct = true;
			x = Random.Range(1,13);//x軸位置のランダム
			y = Random.Range(1,9);//y軸位置のランダム
			for(int i=x-1; i < x+2; i++)
			{
				for(int j = y-1; j < y+2; j++)
				{
					if(desk[i,j] == 0)
					{
						free = true;
					}
					else
					{
						free = false;
					}
					correct = correct && free;
				}
			}
			if(correct)
			{
				desk[x,y]=12;
			}
		}
		CPUshipRot[1,2] = new Vector3(0,0,0);
	}
	
	/// <summary>
	/// Same as randomize14, but uses code 11 and slot [1,1]. This is the last ship placed, so it
	/// must fit around all nine others.
	/// </summary>
	void randomize11(int[,] desk)
	{
		int x,y;
		bool free = false;
		bool correct = false;
		while(correct == false)
		{
			correct = true;
			x = Random.Range(1,13);//x軸位置のランダム
			y = Random.Range(1,9);//y軸位置のランダム
			for(int i=x-1; i < x+2; i++)
			{
				for(int j = y-1; j < y+2; j++)
				{
					if(desk[i,j] == 0)
					{
						free = true;
					}
					else
					{
						free = false;
					}
					correct = correct && free;
				}
			}
			if(correct)
			{
				desk[x,y]=11;
			}
		}
		CPUshipRot[1,1] = new Vector3(0,0,0);
	}
}

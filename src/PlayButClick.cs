/*
 * Converts where the ten ship objects sit on screen into occupancy grids, then moves to the next
 * scene when the button is pressed. OnClick picks one of three paths from the loaded scene's name.
 * CPU setup and player-one setup both read RandomClick's ships into RandomClick's arrays, while
 * player-two setup reads RandomClick2's ships into CPUShipPos's arrays. Each path saves every
 * ship's position and rotation, calls clean to zero the target grids, and turns each ship's local
 * position into a column m and row n. It then marks a ring of -1 around the ship in that ship's
 * own grid and stamps the ship's code into its own grid and the shared grid b. Afterwards the CPU
 * and player-two paths stop the music and load a game scene, and player-one setup loads the
 * matching player-two setup scene.
 */
using UnityEngine;

/// <summary>
/// Every grid this component fills is a static member of RandomClick, RandomClick2 or CPUShipPos,
/// reached through the type name, so none of the results are stored on this component instance.
/// </summary>
public class PlayButClick : MonoBehaviour {
	
	void Start () {
	}
	
	void Update () {
	}

	/// <summary>
	/// Logs the press under this GameObject's name, then compares Application.loadedLevelName
	/// against nine exact scene names, three per branch. A scene outside those nine does nothing
	/// beyond the analytics call. The three name sets are disjoint, so at most one branch runs per
	/// press.
	/// </summary>
	void OnClick()
	{	
		AMAnalytics.EventManager.ButtonClick (this.name);

		// CPU setup path. The antique, medieval and modern scenes share the same grid logic here;
		// the era only chooses which game scene loads at the end.
		if(Application.loadedLevelName == "ship_positions_cpu_antique" || Application.loadedLevelName == "ship_positions_cpu_medieval" || Application.loadedLevelName == "ship_positions_cpu_modern")
		{
			// Each m is a ship's first column and each n its first row, paired by suffix with the
			// ship codes: m4 with 41, m3 with 32, m3_1 with 31, m2 with 23, m2_1 with 22, m2_2
			// with 21, m1 with 14, m1_1 with 13, m1_2 with 12 and m1_3 with 11. A code's leading
			// digit is the number of cells the ship fills.
			int m4,m3,m3_1,m2,m2_1,m2_2,m1,m1_1,m1_2,m1_3,n4,n3,n3_1,n2,n2_1,n2_2,n1,n1_1,n1_2,n1_3;
			// w and h are used only through integer divisions: w/12 serves as the column step and
			// h/8 as the row step. So w must be at least 12 and h at least 8, or the divisor is
			// zero. The divisions also truncate; with w=1000, w/12 is 83, not 83.33.
			int w=RandomClick.w;
			int h=RandomClick.h;
			// The raw local position and Euler rotation of each ship are saved into shipPos and
			// shipRot, indexed by [length, number], before the grids are cleared. clean does not
			// touch these two arrays, and the z angle saved here decides each multi-cell ship's
			// orientation below.
			RandomClick.shipPos[4,0]=RandomClick.ship41.transform.localPosition;
			RandomClick.shipRot[4,0]=RandomClick.ship41.transform.rotation.eulerAngles;
			
			RandomClick.shipPos[3,2]=RandomClick.ship32.transform.localPosition;
			RandomClick.shipRot[3,2]=RandomClick.ship32.transform.rotation.eulerAngles;
			
			RandomClick.shipPos[3,1]=RandomClick.ship31.transform.localPosition;
			RandomClick.shipRot[3,1]=RandomClick.ship31.transform.rotation.eulerAngles;
			
			RandomClick.shipPos[2,3]=RandomClick.ship23.transform.localPosition;
			RandomClick.shipRot[2,3]=RandomClick.ship23.transform.rotation.eulerAngles;
			
			RandomClick.shipPos[2,2]=RandomClick.ship22.transform.localPosition;
			RandomClick.shipRot[2,2]=RandomClick.ship22.transform.rotation.eulerAngles;
			
			RandomClick.shipPos[2,1]=RandomClick.ship21.transform.localPosition;
			RandomClick.shipRot[2,1]=RandomClick.ship21.transform.rotation.eulerAngles;
			
			RandomClick.shipPos[1,4]=RandomClick.ship14.transform.localPosition;
			RandomClick.shipRot[1,4]=RandomClick.ship14.transform.rotation.eulerAngles;
			
			RandomClick.shipPos[1,3]=RandomClick.ship13.transform.localPosition;
			RandomClick.shipRot[1,3]=RandomClick.ship13.transform.rotation.eulerAngles;
			
			RandomClick.shipPos[1,2]=RandomClick.ship12.transform.localPosition;
			RandomClick.shipRot[1,2]=RandomClick.ship12.transform.rotation.eulerAngles;
			
			RandomClick.shipPos[1,1]=RandomClick.ship11.transform.localPosition;
			RandomClick.shipRot[1,1]=RandomClick.ship11.transform.rotation.eulerAngles;
			
			// The grids must be zeroed before marking, because every step below only writes cells.
			// Without this reset, the marks from an earlier press would remain in b and in the
			// per-ship grids.
			clean(1);
			
			// Orientation is an exact float compare on the saved z angle. Only exactly 0 counts as
			// horizontal; any other value, such as 90 or 0.0001, takes the vertical branch.
			if(RandomClick.shipRot[4,0].z==0)
			{
				// Horizontal length-4 ship: the first column is round(5 + x/(w/12)). With w=1200
				// and x=0, that is 5 + 0/100 = 5, so the ship covers columns 5–8.
				// System.Math.Round rounds midpoints to even, so 6.5 gives 6 and 5.5 gives 6.
				m4=(int)System.Math.Round(5+RandomClick.ship41.transform.localPosition.x/(w/12));
				// Rows count downward as y grows: n4 = round(5 - (y + h/16)/(h/8)). With h=800 and
				// y=150, that is 5 - (150+50)/100 = 3. With y=-50 it is 5 - 0 = 5.
				n4=(int)System.Math.Round(5-((RandomClick.ship41.transform.localPosition.y+h/16)/(h/8)));
				// MonoBehaviour.print writes the computed cell pair to the Unity console.
				print("m4="+m4+" n4="+n4);
				// The halo covers columns m4-1..m4+4 and rows n4-1..n4+1, a 6 by 3 block around
				// the 4 by 1 ship, set to -1 in pos41 only. Cells outside columns 1–12 and rows
				// 1–8 are skipped, so a ship against an edge gets a clipped halo.
				for(int s=m4-1;s<m4+5;s++)
				{
					for(int t=n4-1;t<(n4+2);t++)
					{
						if(t>0&&t<9&&s<13&&s>0)
							RandomClick.pos41[s,t]=-1;				
					}
				}
				// The ship cells overwrite the -1 values just written inside the ship's own block,
				// which is why this loop comes second; reversed, pos41 would show the ship as -1.
				// The inner loop runs once with t equal to n4. These writes skip the 1–12 by 1–8
				// check, so they rely on the computed cells lying within the arrays.
				for(int s=m4;s<m4+4;s++)
				{
					for(int t=n4;t<(n4+1);t++)
					{
						RandomClick.pos41[s,n4]=4;	
						// b is shared by all ten ships, so where two ships cover the same cell,
						// the one stamped later replaces the earlier code. The earlier ship's own
						// grid still keeps its code there.
						RandomClick.b[s,n4]=4;			
					}
				}
			}				
			else
			{
				// Vertical length-4 ship: the column uses the w/24 shift, m4 = round(7 + (x -
				// w/24)/(w/12)). With w=1200 and x=-150, that is 7 + (-200)/100 = 5. The row uses
				// offset 3 with h/20: with h=800 and y=-40, n4 = round(3 - 0/100) = 3, so the ship
				// fills rows 3–6.
				m4=(int)System.Math.Round(7+(RandomClick.ship41.transform.localPosition.x-w/24)/(w/12));
				n4=(int)System.Math.Round(3-((RandomClick.ship41.transform.localPosition.y+h/20)/(h/8)));
				print("m4="+m4+" n4="+n4);
				// The vertical halo is 3 columns by 6 rows, m4-1..m4+1 by n4-1..n4+4, again
				// clipped to the board.
				for(int s=m4-1;s<(m4+2);s++)
				{
					for(int t=n4-1;t<n4+5;t++)
					{
						if(t>0&&t<9&&s<13&&s>0)
							RandomClick.pos41[s,t]=-1;				
					}
				}
				// The outer loop runs once with s equal to m4, so the four stamped cells are
				// column m4, rows n4 to n4+3.
				for(int s=m4;s<m4+1;s++)
				{
					for(int t=n4;t<n4+4;t++)
					{
						RandomClick.pos41[m4,t]=4;
						RandomClick.b[m4,t]=4;				
					}
				}
			}
			
			// Horizontal length-3 ship 32: the first column is round(6 + (x - w/24)/(w/12)), which
			// sits half a column above ship 41's 5 + x/(w/12) when w/24 is exactly half of w/12.
			// With w=1200 and x=150, that is 6 + 100/100 = 7, giving columns 7–9 and halo columns
			// 6–10.
			if(RandomClick.shipRot[3,2].z==0)
			{
				m3=(int)System.Math.Round(6+(RandomClick.ship32.transform.localPosition.x-w/24)/(w/12));
				n3=(int)System.Math.Round(5-((RandomClick.ship32.transform.localPosition.y+h/16)/(h/8)));
				for(int s=m3-1;s<m3+3+1;s++)
				{
					for(int t=n3-1;t<(n3+2);t++)
					{
						if(t>0&&t<9&&s<13&&s>0)
							RandomClick.pos32[s,t]=-1;				
					}
				}
				for(int s=m3;s<m3+3;s++)
				{
					for(int t=n3;t<(n3+1);t++)
					{
						RandomClick.pos32[s,n3]=32;				
						RandomClick.b[s,n3]=32;
					}
				}		
			}
			else
			{
				// Vertical length-3: same column formula as the vertical length-4 ship; the row is
				// round(4 - (y + h/16)/(h/8)). With h=800 and y=50, that is 4 - 100/100 = 3,
				// giving rows 3–5 and halo rows 2–6.
				m3=(int)System.Math.Round(7+(RandomClick.ship32.transform.localPosition.x-w/24)/(w/12));
				n3=(int)System.Math.Round(4-((RandomClick.ship32.transform.localPosition.y+h/16)/(h/8)));
				for(int s=m3-1;s<(m3+2);s++)
				{
					for(int t=n3-1;t<n3+4;t++)
					{
						if(t>0&&t<9&&s<13&&s>0)
							RandomClick.pos32[s,t]=-1;				
					}
				}
				for(int s=m3;s<(m3+1);s++)
				{
					for(int t=n3;t<n3+3;t++)
					{
						RandomClick.pos32[m3,t]=32;		
						RandomClick.b[m3,t]=32;
					}
				}		
			}
			
			// Ship 31 repeats ship 32's formulas and halo sizes exactly, writing to pos31 with
			// code 31.
			if(RandomClick.shipRot[3,1].z==0)
			{			
				m3_1=(int)System.Math.Round(6+(RandomClick.ship31.transform.localPosition.x-w/24)/(w/12));
				n3_1=(int)System.Math.Round(5-((RandomClick.ship31.transform.localPosition.y+h/16)/(h/8)));
				for(int s=m3_1-1;s<m3_1+3+1;s++)
				{
					for(int t=n3_1-1;t<(n3_1+2);t++)
					{
						if(t>0&&t<9&&s<13&&s>0)
							RandomClick.pos31[s,t]=-1;				
					}
				}
				for(int s=m3_1;s<m3_1+3;s++)
				{
					for(int t=n3_1;t<(n3_1+1);t++)
					{
						RandomClick.pos31[s,n3_1]=31;
						RandomClick.b[s,n3_1]=31;
					}
				}
			}
			else
			{
				m3_1=(int)System.Math.Round(7+(RandomClick.ship31.transform.localPosition.x-w/24)/(w/12));
				n3_1=(int)System.Math.Round(4-((RandomClick.ship31.transform.localPosition.y+h/16)/(h/8)));
				for(int s=m3_1-1;s<m3_1+2;s++)
				{
					for(int t=n3_1-1;t<n3_1+4;t++)
					{
						if(t>0&&t<9&&s<13&&s>0)
							RandomClick.pos31[s,t]=-1;				
					}
				}
				for(int s=m3_1;s<(m3_1+1);s++)
				{
					for(int t=n3_1;t<n3_1+3;t++)
					{
						RandomClick.pos31[m3_1,t]=31;				
						RandomClick.b[m3_1,t]=31;
					}
				}
			}
			
			// Horizontal length-2 ship 23 has no w/24 shift: m2 = round(6 + x/(w/12)). With w=1200
			// and x=-100, that is 6 - 1 = 5, giving columns 5–6, halo columns 4–7 and rows
			// n2-1..n2+1.
			if(RandomClick.shipRot[2,3].z==0)
			{			
				m2=(int)System.Math.Round(6+RandomClick.ship23.transform.localPosition.x/(w/12));
				n2=(int)System.Math.Round(5-((RandomClick.ship23.transform.localPosition.y+h/16)/(h/8)));
				for(int s=m2-1;s<m2+2+1;s++)
				{
					for(int t=n2-1;t<n2+2;t++)
					{
						if(t>0&&t<9&&s<13&&s>0)
							RandomClick.pos23[s,t]=-1;				
					}
				}
				for(int s=m2;s<m2+2;s++)
				{
					for(int t=n2;t<(n2+1);t++)
					{
						RandomClick.pos23[s,n2]=23;				
						RandomClick.b[s,n2]=23;
					}
				}
			}
			else
			{
				// Vertical length-2: the row is round(4 - (y + h/20)/(h/8)). With h=800 and y=60,
				// that is 4 - 100/100 = 3, giving rows 3–4, halo rows 2–5, over columns
				// m2-1..m2+1.
				m2=(int)System.Math.Round(7+(RandomClick.ship23.transform.localPosition.x-w/24)/(w/12));
				n2=(int)System.Math.Round(4-((RandomClick.ship23.transform.localPosition.y+h/20)/(h/8)));
				for(int s=m2-1;s<m2+2;s++)
				{
					for(int t=n2-1;t<n2+3;t++)
					{
						if(t>0&&t<9&&s<13&&s>0)
							RandomClick.pos23[s,t]=-1;				
					}
				}
				for(int s=m2;s<m2+1;s++)
				{
					for(int t=n2;t<n2+2;t++)
					{
						RandomClick.pos23[m2,t]=23;				
						RandomClick.b[m2,t]=23;
					}
				}
			}
			
			// Ship 22 uses ship 23's formulas in both orientations, writing to pos22 with code 22.
			if(RandomClick.shipRot[2,2].z==0)
			{			
				m2_1=(int)System.Math.Round(6+RandomClick.ship22.transform.localPosition.x/(w/12));
				n2_1=(int)System.Math.Round(5-((RandomClick.ship22.transform.localPosition.y+h/16)/(h/8)));
				for(int s=m2_1-1;s<m2_1+2+1;s++)
				{
					for(int t=n2_1-1;t<n2_1+2;t++)
					{
						if(t>0&&t<9&&s<13&&s>0)
							RandomClick.pos22[s,t]=-1;				
					}
				}
				for(int s=m2_1;s<m2_1+2;s++)
				{
					for(int t=n2_1;t<(n2_1+1);t++)
					{
						RandomClick.pos22[s,n2_1]=22;				
						RandomClick.b[s,n2_1]=22;
					}
				}		
			}
			else
			{
				m2_1=(int)System.Math.Round(7+(RandomClick.ship22.transform.localPosition.x-w/24)/(w/12));
				n2_1=(int)System.Math.Round(4-((RandomClick.ship22.transform.localPosition.y+h/20)/(h/8)));
				for(int s=m2_1-1;s<(m2_1+2);s++)
				{
					for(int t=n2_1-1;t<n2_1+3;t++)
					{
						if(t>0&&t<9&&s<13&&s>0)
							RandomClick.pos22[s,t]=-1;				
					}
				}
				for(int s=m2_1;s<(m2_1+1);s++)
				{
					for(int t=n2_1;t<n2_1+2;t++)
					{
						RandomClick.pos22[m2_1,t]=22;				
						RandomClick.b[m2_1,t]=22;
					}
				}
			}
			
			// Ship 21 uses the same formulas again, writing to pos21 with code 21.
			if(RandomClick.shipRot[2,1].z==0)
			{			
				m2_2=(int)System.Math.Round(6+RandomClick.ship21.transform.localPosition.x/(w/12));
				n2_2=(int)System.Math.Round(5-((RandomClick.ship21.transform.localPosition.y+h/16)/(h/8)));
				for(int s=m2_2-1;s<m2_2+2+1;s++)
				{
					for(int t=n2_2-1;t<n2_2+2;t++)
					{
						if(t>0&&t<9&&s<13&&s>0)
							RandomClick.pos21[s,t]=-1;				
					}
				}
				for(int s=m2_2;s<m2_2+2;s++)
				{
					for(int t=n2_2;t<(n2_2+1);t++)
					{
						RandomClick.pos21[s,n2_2]=21;		
						RandomClick.b[s,n2_2]=21;
					}
				}		
			}
			else
			{
				m2_2=(int)System.Math.Round(7+(RandomClick.ship21.transform.localPosition.x-w/24)/(w/12));
				n2_2=(int)System.Math.Round(4-((RandomClick.ship21.transform.localPosition.y+h/20)/(h/8)));
				for(int s=m2_2-1;s<(m2_2+2);s++)
				{
					for(int t=n2_2-1;t<n2_2+3;t++)
					{
						if(t>0&&t<9&&s<13&&s>0)
							RandomClick.pos21[s,t]=-1;				
					}
				}
				for(int s=m2_2;s<(m2_2+1);s++)
				{
					for(int t=n2_2;t<n2_2+2;t++)
					{
						RandomClick.pos21[m2_2,t]=21;		
						RandomClick.b[m2_2,t]=21;
					}
				}
			}
			// Single-cell ships have no rotation test. The column uses the shifted formula and the
			// row uses the horizontal one. With w=1200, h=800, x=50 and y=-50: m1 = 7 + 0/100 = 7
			// and n1 = 5 - 0/100 = 5, so the halo is columns 6–8 by rows 4–6.
			m1=(int)System.Math.Round(7+(RandomClick.ship14.transform.localPosition.x-w/24)/(w/12));
			n1=(int)System.Math.Round(5-((RandomClick.ship14.transform.localPosition.y+h/16)/(h/8)));
			for(int s=m1-1;s<m1+1+1;s++)
			{
				for(int t=n1-1;t<(n1+2);t++)
				{
					if(t>0&&t<9&&s<13&&s>0)
						RandomClick.pos14[s,t]=-1;				
				}
			}
			for(int s=m1;s<m1+1;s++)
			{
				for(int t=n1;t<(n1+1);t++)
				{
					RandomClick.pos14[s,n1]=14;		
					RandomClick.b[s,n1]=14;
				}
			}
			
			// Ships 13, 12 and 11 repeat ship 14's steps, each into its own grid with its own
			// code.
			m1_1=(int)System.Math.Round(7+(RandomClick.ship13.transform.localPosition.x-w/24)/(w/12));
			n1_1=(int)System.Math.Round(5-((RandomClick.ship13.transform.localPosition.y+h/16)/(h/8)));
			for(int s=m1_1-1;s<m1_1+1+1;s++)
			{
				for(int t=n1_1-1;t<(n1_1+2);t++)
				{
					if(t>0&&t<9&&s<13&&s>0)
						RandomClick.pos13[s,t]=-1;				
				}
			}
			for(int s=m1_1;s<m1_1+1;s++)
			{
				for(int t=n1_1;t<(n1_1+1);t++)
				{
					RandomClick.pos13[s,n1_1]=13;		
					RandomClick.b[s,n1_1]=13;
				}
			}
			
			m1_2=(int)System.Math.Round(7+(RandomClick.ship12.transform.localPosition.x-w/24)/(w/12));
			n1_2=(int)System.Math.Round(5-((RandomClick.ship12.transform.localPosition.y+h/16)/(h/8)));
			for(int s=m1_2-1;s<m1_2+1+1;s++)
			{
				for(int t=n1_2-1;t<(n1_2+2);t++)
				{
					if(t>0&&t<9&&s<13&&s>0)
						RandomClick.pos12[s,t]=-1;				
				}
			}
			for(int s=m1_2;s<m1_2+1;s++)
			{
				for(int t=n1_2;t<(n1_2+1);t++)
				{
					RandomClick.pos12[s,n1_2]=12;		
					RandomClick.b[s,n1_2]=12;
				}
			}
			
			m1_3=(int)System.Math.Round(7+(RandomClick.ship11.transform.localPosition.x-w/24)/(w/12));
			n1_3=(int)System.Math.Round(5-((RandomClick.ship11.transform.localPosition.y+h/16)/(h/8)));
			for(int s=m1_3-1;s<m1_3+1+1;s++)
			{
				for(int t=n1_3-1;t<(n1_3+2);t++)
				{
					if(t>0&&t<9&&s<13&&s>0)
						RandomClick.pos11[s,t]=-1;				
				}
			}
			for(int s=m1_3;s<m1_3+1;s++)
			{
				for(int t=n1_3;t<(n1_3+1);t++)
				{
					RandomClick.pos11[s,n1_3]=11;		
					RandomClick.b[s,n1_3]=11;
				}
			}
			// The final sweep covers the board cells, with the first index t as column 1–12 and
			// the second s as row 1–8. For each cell of b holding one of the ten codes, the grid
			// of the ship with that code receives the code at the same cell. Cells of b still at 0
			// match no branch of the chain and are left alone.
			for(int t=1;t<13;t++)
			{
				for(int s=1;s<9;s++)
				{
					if(RandomClick.b[t,s]==4)
					{
						RandomClick.pos41[t,s]=RandomClick.b[t,s];
					}
					else if(RandomClick.b[t,s]==32)
					{
						RandomClick.pos32[t,s]=RandomClick.b[t,s];
					}
					else if(RandomClick.b[t,s]==31)
					{
						RandomClick.pos31[t,s]=RandomClick.b[t,s];
					}
					else if(RandomClick.b[t,s]==23)
					{
						RandomClick.pos23[t,s]=RandomClick.b[t,s];
					}
					else if(RandomClick.b[t,s]==22)
					{
						RandomClick.pos22[t,s]=RandomClick.b[t,s];
					}
					else if(RandomClick.b[t,s]==21)
					{
						RandomClick.pos21[t,s]=RandomClick.b[t,s];
					}
					else if(RandomClick.b[t,s]==14)
					{
						RandomClick.pos14[t,s]=RandomClick.b[t,s];
					}
					else if(RandomClick.b[t,s]==13)
					{
						RandomClick.pos13[t,s]=RandomClick.b[t,s];
					}
					else if(RandomClick.b[t,s]==12)
					{
						RandomClick.pos12[t,s]=RandomClick.b[t,s];
					}
					else if(RandomClick.b[t,s]==11)
					{
						RandomClick.pos11[t,s]=RandomClick.b[t,s];
					}
				}
			}

			// Only the CPU and player-two paths call MusicPlayer.Instance.Stop; the player-one
			// path leaves MusicPlayer untouched.
			MusicPlayer.Instance.Stop ();

			// The era in the current scene name picks the CPU game scene. The final else catches
			// ship_positions_cpu_modern, the only name left in this branch.
			if (Application.loadedLevelName == "ship_positions_cpu_antique")
				backStartExit.instance.loadScene ("game_scene_antique_cpu");
			else if (Application.loadedLevelName == "ship_positions_cpu_medieval")
				backStartExit.instance.loadScene ("game_scene_medieval_cpu");
			else
				backStartExit.instance.loadScene ("game_scene_modern_cpu");
						

		}
		else if(Application.loadedLevelName == "ship_positions_player1_antique"||Application.loadedLevelName == "ship_positions_player1_medieval"||Application.loadedLevelName == "ship_positions_player1_modern")
		{
			// The player-one path runs the same steps as the CPU path, with the same formulas,
			// into RandomClick's arrays. Only the scene it loads afterwards differs.
			int m4,m3,m3_1,m2,m2_1,m2_2,m1,m1_1,m1_2,m1_3,n4,n3,n3_1,n2,n2_1,n2_2,n1,n1_1,n1_2,n1_3;
			int w=RandomClick.w;
			int h=RandomClick.h;
			RandomClick.shipPos[4,0]=RandomClick.ship41.transform.localPosition;
			RandomClick.shipRot[4,0]=RandomClick.ship41.transform.rotation.eulerAngles;
			
			RandomClick.shipPos[3,2]=RandomClick.ship32.transform.localPosition;
			RandomClick.shipRot[3,2]=RandomClick.ship32.transform.rotation.eulerAngles;
			
			RandomClick.shipPos[3,1]=RandomClick.ship31.transform.localPosition;
			RandomClick.shipRot[3,1]=RandomClick.ship31.transform.rotation.eulerAngles;
			
			RandomClick.shipPos[2,3]=RandomClick.ship23.transform.localPosition;
			RandomClick.shipRot[2,3]=RandomClick.ship23.transform.rotation.eulerAngles;
			
			RandomClick.shipPos[2,2]=RandomClick.ship22.transform.localPosition;
			RandomClick.shipRot[2,2]=RandomClick.ship22.transform.rotation.eulerAngles;
			
			RandomClick.shipPos[2,1]=RandomClick.ship21.transform.localPosition;
			RandomClick.shipRot[2,1]=RandomClick.ship21.transform.rotation.eulerAngles;
			
			RandomClick.shipPos[1,4]=RandomClick.ship14.transform.localPosition;
			RandomClick.shipRot[1,4]=RandomClick.ship14.transform.rotation.eulerAngles;
			
			RandomClick.shipPos[1,3]=RandomClick.ship13.transform.localPosition;
			RandomClick.shipRot[1,3]=RandomClick.ship13.transform.rotation.eulerAngles;
			
			RandomClick.shipPos[1,2]=RandomClick.ship12.transform.localPosition;
			RandomClick.shipRot[1,2]=RandomClick.ship12.transform.rotation.eulerAngles;
			
			RandomClick.shipPos[1,1]=RandomClick.ship11.transform.localPosition;
			RandomClick.shipRot[1,1]=RandomClick.ship11.transform.rotation.eulerAngles;
			
			// clean(1) runs after the snapshot and before marking, for the same reason as in the
			// CPU path.
			clean(1);
			
			// The orientation again comes from the saved shipRot z angle, so only exactly 0
			// selects the horizontal layout.
			if(RandomClick.shipRot[4,0].z==0)
			{
				m4=(int)System.Math.Round(5+RandomClick.ship41.transform.localPosition.x/(w/12));
				n4=(int)System.Math.Round(5-((RandomClick.ship41.transform.localPosition.y+h/16)/(h/8)));
				print("m4="+m4+" n4="+n4);
				for(int s=m4-1;s<m4+5;s++)
				{
					for(int t=n4-1;t<(n4+2);t++)
					{
						if(t>0&&t<9&&s<13&&s>0)
							RandomClick.pos41[s,t]=-1;				
					}
				}
				for(int s=m4;s<m4+4;s++)
				{
					for(int t=n4;t<(n4+1);t++)
					{
						RandomClick.pos41[s,n4]=4;	
						RandomClick.b[s,n4]=4;			
					}
				}
			}				
			else
			{
				m4=(int)System.Math.Round(7+(RandomClick.ship41.transform.localPosition.x-w/24)/(w/12));
				n4=(int)System.Math.Round(3-((RandomClick.ship41.transform.localPosition.y+h/20)/(h/8)));
				print("m4="+m4+" n4="+n4);
				for(int s=m4-1;s<(m4+2);s++)
				{
					for(int t=n4-1;t<n4+5;t++)
					{
						if(t>0&&t<9&&s<13&&s>0)
							RandomClick.pos41[s,t]=-1;				
					}
				}
				for(int s=m4;s<m4+1;s++)
				{
					for(int t=n4;t<n4+4;t++)
					{
						RandomClick.pos41[m4,t]=4;
						RandomClick.b[m4,t]=4;				
					}
				}
			}
			
			if(RandomClick.shipRot[3,2].z==0)
			{
				m3=(int)System.Math.Round(6+(RandomClick.ship32.transform.localPosition.x-w/24)/(w/12));
				n3=(int)System.Math.Round(5-((RandomClick.ship32.transform.localPosition.y+h/16)/(h/8)));
				for(int s=m3-1;s<m3+3+1;s++)
				{
					for(int t=n3-1;t<(n3+2);t++)
					{
						if(t>0&&t<9&&s<13&&s>0)
							RandomClick.pos32[s,t]=-1;				
					}
				}
				for(int s=m3;s<m3+3;s++)
				{
					for(int t=n3;t<(n3+1);t++)
					{
						RandomClick.pos32[s,n3]=32;				
						RandomClick.b[s,n3]=32;
					}
				}		
			}
			else
			{
				m3=(int)System.Math.Round(7+(RandomClick.ship32.transform.localPosition.x-w/24)/(w/12));
				n3=(int)System.Math.Round(4-((RandomClick.ship32.transform.localPosition.y+h/16)/(h/8)));
				for(int s=m3-1;s<(m3+2);s++)
				{
					for(int t=n3-1;t<n3+4;t++)
					{
						if(t>0&&t<9&&s<13&&s>0)
							RandomClick.pos32[s,t]=-1;				
					}
				}
				for(int s=m3;s<(m3+1);s++)
				{
					for(int t=n3;t<n3+3;t++)
					{
						RandomClick.pos32[m3,t]=32;		
						RandomClick.b[m3,t]=32;
					}
				}		
			}
			
			if(RandomClick.shipRot[3,1].z==0)
			{			
				m3_1=(int)System.Math.Round(6+(RandomClick.ship31.transform.localPosition.x-w/24)/(w/12));
				n3_1=(int)System.Math.Round(5-((RandomClick.ship31.transform.localPosition.y+h/16)/(h/8)));
				for(int s=m3_1-1;s<m3_1+3+1;s++)
				{
					for(int t=n3_1-1;t<(n3_1+2);t++)
					{
						if(t>0&&t<9&&s<13&&s>0)
							RandomClick.pos31[s,t]=-1;				
					}
				}
				for(int s=m3_1;s<m3_1+3;s++)
				{
					for(int t=n3_1;t<(n3_1+1);t++)
					{
						RandomClick.pos31[s,n3_1]=31;
						RandomClick.b[s,n3_1]=31;
					}
				}
			}
			else
			{
				m3_1=(int)System.Math.Round(7+(RandomClick.ship31.transform.localPosition.x-w/24)/(w/12));
				n3_1=(int)System.Math.Round(4-((RandomClick.ship31.transform.localPosition.y+h/16)/(h/8)));
				for(int s=m3_1-1;s<m3_1+2;s++)
				{
					for(int t=n3_1-1;t<n3_1+4;t++)
					{
						if(t>0&&t<9&&s<13&&s>0)
							RandomClick.pos31[s,t]=-1;				
					}
				}
				for(int s=m3_1;s<(m3_1+1);s++)
				{
					for(int t=n3_1;t<n3_1+3;t++)
					{
						RandomClick.pos31[m3_1,t]=31;				
						RandomClick.b[m3_1,t]=31;
					}
				}
			}
			
			if(RandomClick.shipRot[2,3].z==0)
			{			
				m2=(int)System.Math.Round(6+RandomClick.ship23.transform.localPosition.x/(w/12));
				n2=(int)System.Math.Round(5-((RandomClick.ship23.transform.localPosition.y+h/16)/(h/8)));
				for(int s=m2-1;s<m2+2+1;s++)
				{
					for(int t=n2-1;t<n2+2;t++)
					{
						if(t>0&&t<9&&s<13&&s>0)
							RandomClick.pos23[s,t]=-1;				
					}
				}
				for(int s=m2;s<m2+2;s++)
				{
					for(int t=n2;t<(n2+1);t++)
					{
						RandomClick.pos23[s,n2]=23;				
						RandomClick.b[s,n2]=23;
					}
				}
			}
			else
			{
				m2=(int)System.Math.Round(7+(RandomClick.ship23.transform.localPosition.x-w/24)/(w/12));
				n2=(int)System.Math.Round(4-((RandomClick.ship23.transform.localPosition.y+h/20)/(h/8)));
				for(int s=m2-1;s<m2+2;s++)
				{
					for(int t=n2-1;t<n2+3;t++)
					{
						if(t>0&&t<9&&s<13&&s>0)
							RandomClick.pos23[s,t]=-1;				
					}
				}
				for(int s=m2;s<m2+1;s++)
				{
					for(int t=n2;t<n2+2;t++)
					{
						RandomClick.pos23[m2,t]=23;				
						RandomClick.b[m2,t]=23;
					}
				}
			}
			
			if(RandomClick.shipRot[2,2].z==0)
			{			
				m2_1=(int)System.Math.Round(6+RandomClick.ship22.transform.localPosition.x/(w/12));
				n2_1=(int)System.Math.Round(5-((RandomClick.ship22.transform.localPosition.y+h/16)/(h/8)));
				for(int s=m2_1-1;s<m2_1+2+1;s++)
				{
					for(int t=n2_1-1;t<n2_1+2;t++)
					{
						if(t>0&&t<9&&s<13&&s>0)
							RandomClick.pos22[s,t]=-1;				
					}
				}
				for(int s=m2_1;s<m2_1+2;s++)
				{
					for(int t=n2_1;t<(n2_1+1);t++)
					{
						RandomClick.pos22[s,n2_1]=22;				
						RandomClick.b[s,n2_1]=22;
					}
				}		
			}
			else
			{
				m2_1=(int)System.Math.Round(7+(RandomClick.ship22.transform.localPosition.x-w/24)/(w/12));
				n2_1=(int)System.Math.Round(4-((RandomClick.ship22.transform.localPosition.y+h/20)/(h/8)));
				for(int s=m2_1-1;s<(m2_1+2);s++)
				{
					for(int t=n2_1-1;t<n2_1+3;t++)
					{
						if(t>0&&t<9&&s<13&&s>0)
							RandomClick.pos22[s,t]=-1;				
					}
				}
				for(int s=m2_1;s<(m2_1+1);s++)
				{
					for(int t=n2_1;t<n2_1+2;t++)
					{
						RandomClick.pos22[m2_1,t]=22;				
						RandomClick.b[m2_1,t]=22;
					}
				}
			}
			
			if(RandomClick.shipRot[2,1].z==0)
			{			
				m2_2=(int)System.Math.Round(6+RandomClick.ship21.transform.localPosition.x/(w/12));
				n2_2=(int)System.Math.Round(5-((RandomClick.ship21.transform.localPosition.y+h/16)/(h/8)));
				for(int s=m2_2-1;s<m2_2+2+1;s++)
				{
					for(int t=n2_2-1;t<n2_2+2;t++)
					{
						if(t>0&&t<9&&s<13&&s>0)
							RandomClick.pos21[s,t]=-1;				
					}
				}
				for(int s=m2_2;s<m2_2+2;s++)
				{
					for(int t=n2_2;t<(n2_2+1);t++)
					{
						RandomClick.pos21[s,n2_2]=21;		
						RandomClick.b[s,n2_2]=21;
					}
				}		
			}
			else
			{
				m2_2=(int)System.Math.Round(7+(RandomClick.ship21.transform.localPosition.x-w/24)/(w/12));
				n2_2=(int)System.Math.Round(4-((RandomClick.ship21.transform.localPosition.y+h/20)/(h/8)));
				for(int s=m2_2-1;s<(m2_2+2);s++)
				{
					for(int t=n2_2-1;t<n2_2+3;t++)
					{
						if(t>0&&t<9&&s<13&&s>0)
							RandomClick.pos21[s,t]=-1;				
					}
				}
				for(int s=m2_2;s<(m2_2+1);s++)
				{
					for(int t=n2_2;t<n2_2+2;t++)
					{
						RandomClick.pos21[m2_2,t]=21;		
						RandomClick.b[m2_2,t]=21;
					}
				}
			}
			// The single-cell ships use the shifted column formula with no rotation test, as in
			// the CPU path.
			m1=(int)System.Math.Round(7+(RandomClick.ship14.transform.localPosition.x-w/24)/(w/12));
			n1=(int)System.Math.Round(5-((RandomClick.ship14.transform.localPosition.y+h/16)/(h/8)));
			for(int s=m1-1;s<m1+1+1;s++)
			{
				for(int t=n1-1;t<(n1+2);t++)
				{
					if(t>0&&t<9&&s<13&&s>0)
						RandomClick.pos14[s,t]=-1;				
				}
			}
			for(int s=m1;s<m1+1;s++)
			{
				for(int t=n1;t<(n1+1);t++)
				{
					RandomClick.pos14[s,n1]=14;		
					RandomClick.b[s,n1]=14;
				}
			}
			
			m1_1=(int)System.Math.Round(7+(RandomClick.ship13.transform.localPosition.x-w/24)/(w/12));
			n1_1=(int)System.Math.Round(5-((RandomClick.ship13.transform.localPosition.y+h/16)/(h/8)));
			for(int s=m1_1-1;s<m1_1+1+1;s++)
			{
				for(int t=n1_1-1;t<(n1_1+2);t++)
				{
					if(t>0&&t<9&&s<13&&s>0)
						RandomClick.pos13[s,t]=-1;				
				}
			}
			for(int s=m1_1;s<m1_1+1;s++)
			{
				for(int t=n1_1;t<(n1_1+1);t++)
				{
					RandomClick.pos13[s,n1_1]=13;		
					RandomClick.b[s,n1_1]=13;
				}
			}
			
			m1_2=(int)System.Math.Round(7+(RandomClick.ship12.transform.localPosition.x-w/24)/(w/12));
			n1_2=(int)System.Math.Round(5-((RandomClick.ship12.transform.localPosition.y+h/16)/(h/8)));
			for(int s=m1_2-1;s<m1_2+1+1;s++)
			{
				for(int t=n1_2-1;t<(n1_2+2);t++)
				{
					if(t>0&&t<9&&s<13&&s>0)
						RandomClick.pos12[s,t]=-1;				
				}
			}
			for(int s=m1_2;s<m1_2+1;s++)
			{
				for(int t=n1_2;t<(n1_2+1);t++)
				{
					RandomClick.pos12[s,n1_2]=12;		
					RandomClick.b[s,n1_2]=12;
				}
			}
			
			m1_3=(int)System.Math.Round(7+(RandomClick.ship11.transform.localPosition.x-w/24)/(w/12));
			n1_3=(int)System.Math.Round(5-((RandomClick.ship11.transform.localPosition.y+h/16)/(h/8)));
			for(int s=m1_3-1;s<m1_3+1+1;s++)
			{
				for(int t=n1_3-1;t<(n1_3+2);t++)
				{
					if(t>0&&t<9&&s<13&&s>0)
						RandomClick.pos11[s,t]=-1;				
				}
			}
			for(int s=m1_3;s<m1_3+1;s++)
			{
				for(int t=n1_3;t<(n1_3+1);t++)
				{
					RandomClick.pos11[s,n1_3]=11;		
					RandomClick.b[s,n1_3]=11;
				}
			}
			// The final copy from b into the per-ship grids, as in the CPU path.
			for(int t=1;t<13;t++)
			{
				for(int s=1;s<9;s++)
				{
					if(RandomClick.b[t,s]==4)
					{
						RandomClick.pos41[t,s]=RandomClick.b[t,s];
					}
					else if(RandomClick.b[t,s]==32)
					{
						RandomClick.pos32[t,s]=RandomClick.b[t,s];
					}
					else if(RandomClick.b[t,s]==31)
					{
						RandomClick.pos31[t,s]=RandomClick.b[t,s];
					}
					else if(RandomClick.b[t,s]==23)
					{
						RandomClick.pos23[t,s]=RandomClick.b[t,s];
					}
					else if(RandomClick.b[t,s]==22)
					{
						RandomClick.pos22[t,s]=RandomClick.b[t,s];
					}
					else if(RandomClick.b[t,s]==21)
					{
						RandomClick.pos21[t,s]=RandomClick.b[t,s];
					}
					else if(RandomClick.b[t,s]==14)
					{
						RandomClick.pos14[t,s]=RandomClick.b[t,s];
					}
					else if(RandomClick.b[t,s]==13)
					{
						RandomClick.pos13[t,s]=RandomClick.b[t,s];
					}
					else if(RandomClick.b[t,s]==12)
					{
						RandomClick.pos12[t,s]=RandomClick.b[t,s];
					}
					else if(RandomClick.b[t,s]==11)
					{
						RandomClick.pos11[t,s]=RandomClick.b[t,s];
					}
				}
			}

			// After player one, the player-two setup scene for the same era loads; the else covers
			// ship_positions_player1_modern.
			if (Application.loadedLevelName == "ship_positions_player1_antique")
				backStartExit.instance.loadScene ("ship_positions_player2_antique");
			else if (Application.loadedLevelName == "ship_positions_player1_medieval")
				backStartExit.instance.loadScene ("ship_positions_player2_medieval");
			else
				backStartExit.instance.loadScene ("ship_positions_player2_modern");

		}
		else if(Application.loadedLevelName == "ship_positions_player2_antique" || Application.loadedLevelName == "ship_positions_player2_medieval" || Application.loadedLevelName == "ship_positions_player2_modern")
		{
			// Player-two setup: w, h and the ship objects come from RandomClick2, and every result
			// goes to CPUShipPos. RandomClick's arrays, filled by the player-one path, are not
			// written here.
			int m4,m3,m3_1,m2,m2_1,m2_2,m1,m1_1,m1_2,m1_3,n4,n3,n3_1,n2,n2_1,n2_2,n1,n1_1,n1_2,n1_3;
			int w=RandomClick2.w;
			int h=RandomClick2.h;
			
			// Positions and rotations are saved into CPUshipPos and CPUshipRot before clean(2).
			// Unlike the other paths, each multi-cell ship's rotation entry is then replaced below
			// with a fixed vector.
			CPUShipPos.CPUshipPos[4,0]=RandomClick2.ship41.transform.localPosition;
			CPUShipPos.CPUshipRot[4,0]=RandomClick2.ship41.transform.rotation.eulerAngles;
			CPUShipPos.CPUshipPos[3,2]=RandomClick2.ship32.transform.localPosition;
			CPUShipPos.CPUshipRot[3,2]=RandomClick2.ship32.transform.rotation.eulerAngles;
			
			CPUShipPos.CPUshipPos[3,1]=RandomClick2.ship31.transform.localPosition;
			CPUShipPos.CPUshipRot[3,1]=RandomClick2.ship31.transform.rotation.eulerAngles;
			
			CPUShipPos.CPUshipPos[2,3]=RandomClick2.ship23.transform.localPosition;
			CPUShipPos.CPUshipRot[2,3]=RandomClick2.ship23.transform.rotation.eulerAngles;
			
			CPUShipPos.CPUshipPos[2,2]=RandomClick2.ship22.transform.localPosition;
			CPUShipPos.CPUshipRot[2,2]=RandomClick2.ship22.transform.rotation.eulerAngles;
			
			CPUShipPos.CPUshipPos[2,1]=RandomClick2.ship21.transform.localPosition;
			CPUShipPos.CPUshipRot[2,1]=RandomClick2.ship21.transform.rotation.eulerAngles;
			
			CPUShipPos.CPUshipPos[1,4]=RandomClick2.ship14.transform.localPosition;
			CPUShipPos.CPUshipRot[1,4]=RandomClick2.ship14.transform.rotation.eulerAngles;
			
			CPUShipPos.CPUshipPos[1,3]=RandomClick2.ship13.transform.localPosition;
			CPUShipPos.CPUshipRot[1,3]=RandomClick2.ship13.transform.rotation.eulerAngles;
			
			CPUShipPos.CPUshipPos[1,2]=RandomClick2.ship12.transform.localPosition;
			CPUShipPos.CPUshipRot[1,2]=RandomClick2.ship12.transform.rotation.eulerAngles;
			
			CPUShipPos.CPUshipPos[1,1]=RandomClick2.ship11.transform.localPosition;
			CPUShipPos.CPUshipRot[1,1]=RandomClick2.ship11.transform.rotation.eulerAngles;
			
			// clean(2) zeroes CPUShipPos.b and the ten CPUpos grids; any argument other than 1
			// selects the same arrays.
			clean(2);
			
			// Orientation here comes from the ship's localEulerAngles.z, not the world-space
			// rotation saved just above. The saved entry is then overwritten with exactly (0,0,0),
			// so the stored rotation is either (0,0,0) or (0,0,90).
			if(RandomClick2.ship41.transform.localEulerAngles.z==0)
			{
				CPUShipPos.CPUshipRot[4,0]=new Vector3(0,0,0);
				m4=(int)System.Math.Round(5+RandomClick2.ship41.transform.localPosition.x/(w/12));
				n4=(int)System.Math.Round(5-((RandomClick2.ship41.transform.localPosition.y+h/16)/(h/8)));
				print("m4="+m4+" n4="+n4);
				for(int s=m4-1;s<m4+5;s++)
				{
					for(int t=n4-1;t<(n4+2);t++)
					{
						if(t>0&&t<9&&s<13&&s>0)
							CPUShipPos.CPUpos41[s,t]=-1;				
					}
				}
				for(int s=m4;s<m4+4;s++)
				{
					for(int t=n4;t<(n4+1);t++)
					{
						CPUShipPos.CPUpos41[s,n4]=4;	
						CPUShipPos.b[s,n4]=4;			
					}
				}
			}				
			else
			{
				// Any nonzero local z, whatever its value, is stored as (0,0,90), and the vertical
				// formulas apply.
				CPUShipPos.CPUshipRot[4,0]=new Vector3(0,0,90);
				m4=(int)System.Math.Round(7+(RandomClick2.ship41.transform.localPosition.x-w/24)/(w/12));
				n4=(int)System.Math.Round(3-((RandomClick2.ship41.transform.localPosition.y+h/20)/(h/8)));
				print("m4="+m4+" n4="+n4);
				for(int s=m4-1;s<(m4+2);s++)
				{
					for(int t=n4-1;t<n4+5;t++)
					{
						if(t>0&&t<9&&s<13&&s>0)
							CPUShipPos.CPUpos41[s,t]=-1;				
					}
				}
				for(int s=m4;s<m4+1;s++)
				{
					for(int t=n4;t<n4+4;t++)
					{
						CPUShipPos.CPUpos41[m4,t]=4;
						CPUShipPos.b[m4,t]=4;				
					}
				}
			}
			
			// Ship 32 follows the same length-3 formulas as the other paths, and its rotation
			// entry is normalised the same way.
			if(RandomClick2.ship32.transform.localEulerAngles.z==0)
			{
				CPUShipPos.CPUshipRot[3,2]=new Vector3(0,0,0);
				m3=(int)System.Math.Round(6+(RandomClick2.ship32.transform.localPosition.x-w/24)/(w/12));
				n3=(int)System.Math.Round(5-((RandomClick2.ship32.transform.localPosition.y+h/16)/(h/8)));
				for(int s=m3-1;s<m3+3+1;s++)
				{
					for(int t=n3-1;t<(n3+2);t++)
					{
						if(t>0&&t<9&&s<13&&s>0)
							CPUShipPos.CPUpos32[s,t]=-1;				
					}
				}
				for(int s=m3;s<m3+3;s++)
				{
					for(int t=n3;t<(n3+1);t++)
					{
						CPUShipPos.CPUpos32[s,n3]=32;				
						CPUShipPos.b[s,n3]=32;
					}
				}		
			}
			else
			{
				CPUShipPos.CPUshipRot[3,2]=new Vector3(0,0,90);
				m3=(int)System.Math.Round(7+(RandomClick2.ship32.transform.localPosition.x-w/24)/(w/12));
				n3=(int)System.Math.Round(4-((RandomClick2.ship32.transform.localPosition.y+h/16)/(h/8)));
				for(int s=m3-1;s<(m3+2);s++)
				{
					for(int t=n3-1;t<n3+4;t++)
					{
						if(t>0&&t<9&&s<13&&s>0)
							CPUShipPos.CPUpos32[s,t]=-1;				
					}
				}
				for(int s=m3;s<(m3+1);s++)
				{
					for(int t=n3;t<n3+3;t++)
					{
						CPUShipPos.CPUpos32[m3,t]=32;		
						CPUShipPos.b[m3,t]=32;
					}
				}		
			}
			
			// Ship 31 mirrors ship 32, with CPUpos31 and code 31.
			if(RandomClick2.ship31.transform.localEulerAngles.z==0)
			{	
				CPUShipPos.CPUshipRot[3,1]=new Vector3(0,0,0);
				m3_1=(int)System.Math.Round(6+(RandomClick2.ship31.transform.localPosition.x-w/24)/(w/12));
				n3_1=(int)System.Math.Round(5-((RandomClick2.ship31.transform.localPosition.y+h/16)/(h/8)));
				for(int s=m3_1-1;s<m3_1+3+1;s++)
				{
					for(int t=n3_1-1;t<(n3_1+2);t++)
					{
						if(t>0&&t<9&&s<13&&s>0)
							CPUShipPos.CPUpos31[s,t]=-1;				
					}
				}
				for(int s=m3_1;s<m3_1+3;s++)
				{
					for(int t=n3_1;t<(n3_1+1);t++)
					{
						CPUShipPos.CPUpos31[s,n3_1]=31;
						CPUShipPos.b[s,n3_1]=31;
					}
				}
			}
			else
			{
				CPUShipPos.CPUshipRot[3,1]=new Vector3(0,0,90);
				m3_1=(int)System.Math.Round(7+(RandomClick2.ship31.transform.localPosition.x-w/24)/(w/12));
				n3_1=(int)System.Math.Round(4-((RandomClick2.ship31.transform.localPosition.y+h/16)/(h/8)));
				for(int s=m3_1-1;s<m3_1+2;s++)
				{
					for(int t=n3_1-1;t<n3_1+4;t++)
					{
						if(t>0&&t<9&&s<13&&s>0)
							CPUShipPos.CPUpos31[s,t]=-1;				
					}
				}
				for(int s=m3_1;s<(m3_1+1);s++)
				{
					for(int t=n3_1;t<n3_1+3;t++)
					{
						CPUShipPos.CPUpos31[m3_1,t]=31;				
						CPUShipPos.b[m3_1,t]=31;
					}
				}
			}
			
			// Length-2 ships here use the unshifted horizontal column formula and h/20 in the
			// vertical row formula, as in the other paths.
			if(RandomClick2.ship23.transform.localEulerAngles.z==0)
			{	
				CPUShipPos.CPUshipRot[2,3]=new Vector3(0,0,0);
				m2=(int)System.Math.Round(6+RandomClick2.ship23.transform.localPosition.x/(w/12));
				n2=(int)System.Math.Round(5-((RandomClick2.ship23.transform.localPosition.y+h/16)/(h/8)));
				for(int s=m2-1;s<m2+2+1;s++)
				{
					for(int t=n2-1;t<n2+2;t++)
					{
						if(t>0&&t<9&&s<13&&s>0)
							CPUShipPos.CPUpos23[s,t]=-1;				
					}
				}
				for(int s=m2;s<m2+2;s++)
				{
					for(int t=n2;t<(n2+1);t++)
					{
						CPUShipPos.CPUpos23[s,n2]=23;				
						CPUShipPos.b[s,n2]=23;
					}
				}
			}
			else
			{
				CPUShipPos.CPUshipRot[2,3]=new Vector3(0,0,90);
				m2=(int)System.Math.Round(7+(RandomClick2.ship23.transform.localPosition.x-w/24)/(w/12));
				n2=(int)System.Math.Round(4-((RandomClick2.ship23.transform.localPosition.y+h/20)/(h/8)));
				for(int s=m2-1;s<m2+2;s++)
				{
					for(int t=n2-1;t<n2+3;t++)
					{
						if(t>0&&t<9&&s<13&&s>0)
							CPUShipPos.CPUpos23[s,t]=-1;				
					}
				}
				for(int s=m2;s<m2+1;s++)
				{
					for(int t=n2;t<n2+2;t++)
					{
						CPUShipPos.CPUpos23[m2,t]=23;				
						CPUShipPos.b[m2,t]=23;
					}
				}
			}
			
			// Ship 22 repeats ship 23's steps into CPUpos22.
			if(RandomClick2.ship22.transform.localEulerAngles.z==0)
			{		
				CPUShipPos.CPUshipRot[2,2]=new Vector3(0,0,0);
				m2_1=(int)System.Math.Round(6+RandomClick2.ship22.transform.localPosition.x/(w/12));
				n2_1=(int)System.Math.Round(5-((RandomClick2.ship22.transform.localPosition.y+h/16)/(h/8)));
				for(int s=m2_1-1;s<m2_1+2+1;s++)
				{
					for(int t=n2_1-1;t<n2_1+2;t++)
					{
						if(t>0&&t<9&&s<13&&s>0)
							CPUShipPos.CPUpos22[s,t]=-1;				
					}
				}
				for(int s=m2_1;s<m2_1+2;s++)
				{
					for(int t=n2_1;t<(n2_1+1);t++)
					{
						CPUShipPos.CPUpos22[s,n2_1]=22;				
						CPUShipPos.b[s,n2_1]=22;
					}
				}		
			}
			else
			{
				CPUShipPos.CPUshipRot[2,2]=new Vector3(0,0,90);
				m2_1=(int)System.Math.Round(7+(RandomClick2.ship22.transform.localPosition.x-w/24)/(w/12));
				n2_1=(int)System.Math.Round(4-((RandomClick2.ship22.transform.localPosition.y+h/20)/(h/8)));
				for(int s=m2_1-1;s<(m2_1+2);s++)
				{
					for(int t=n2_1-1;t<n2_1+3;t++)
					{
						if(t>0&&t<9&&s<13&&s>0)
							CPUShipPos.CPUpos22[s,t]=-1;				
					}
				}
				for(int s=m2_1;s<(m2_1+1);s++)
				{
					for(int t=n2_1;t<n2_1+2;t++)
					{
						CPUShipPos.CPUpos22[m2_1,t]=22;				
						CPUShipPos.b[m2_1,t]=22;
					}
				}
			}
			
			// Ship 21 repeats them into CPUpos21; it is the last ship with a normalised rotation
			// entry.
			if(RandomClick2.ship21.transform.localEulerAngles.z==0)
			{	
				CPUShipPos.CPUshipRot[2,1]=new Vector3(0,0,0);
				m2_2=(int)System.Math.Round(6+RandomClick2.ship21.transform.localPosition.x/(w/12));
				n2_2=(int)System.Math.Round(5-((RandomClick2.ship21.transform.localPosition.y+h/16)/(h/8)));
				for(int s=m2_2-1;s<m2_2+2+1;s++)
				{
					for(int t=n2_2-1;t<n2_2+2;t++)
					{
						if(t>0&&t<9&&s<13&&s>0)
							CPUShipPos.CPUpos21[s,t]=-1;				
					}
				}
				for(int s=m2_2;s<m2_2+2;s++)
				{
					for(int t=n2_2;t<(n2_2+1);t++)
					{
						CPUShipPos.CPUpos21[s,n2_2]=21;		
						CPUShipPos.b[s,n2_2]=21;
					}
				}		
			}
			else
			{
				CPUShipPos.CPUshipRot[2,1]=new Vector3(0,0,90);
				m2_2=(int)System.Math.Round(7+(RandomClick2.ship21.transform.localPosition.x-w/24)/(w/12));
				n2_2=(int)System.Math.Round(4-((RandomClick2.ship21.transform.localPosition.y+h/20)/(h/8)));
				for(int s=m2_2-1;s<(m2_2+2);s++)
				{
					for(int t=n2_2-1;t<n2_2+3;t++)
					{
						if(t>0&&t<9&&s<13&&s>0)
							CPUShipPos.CPUpos21[s,t]=-1;				
					}
				}
				for(int s=m2_2;s<(m2_2+1);s++)
				{
					for(int t=n2_2;t<n2_2+2;t++)
					{
						CPUShipPos.CPUpos21[m2_2,t]=21;		
						CPUShipPos.b[m2_2,t]=21;
					}
				}
			}
			// The single-cell ships keep their saved rotation unchanged, since only the multi-cell
			// ships get the fixed vector.
			m1=(int)System.Math.Round(7+(RandomClick2.ship14.transform.localPosition.x-w/24)/(w/12));
			n1=(int)System.Math.Round(5-((RandomClick2.ship14.transform.localPosition.y+h/16)/(h/8)));
			for(int s=m1-1;s<m1+1+1;s++)
			{
				for(int t=n1-1;t<(n1+2);t++)
				{
					if(t>0&&t<9&&s<13&&s>0)
						CPUShipPos.CPUpos14[s,t]=-1;				
				}
			}
			for(int s=m1;s<m1+1;s++)
			{
				for(int t=n1;t<(n1+1);t++)
				{
					CPUShipPos.CPUpos14[s,n1]=14;		
					CPUShipPos.b[s,n1]=14;
				}
			}
			
			// Ships 13, 12 and 11 repeat ship 14's single-cell steps into their own CPUpos grids.
			m1_1=(int)System.Math.Round(7+(RandomClick2.ship13.transform.localPosition.x-w/24)/(w/12));
			n1_1=(int)System.Math.Round(5-((RandomClick2.ship13.transform.localPosition.y+h/16)/(h/8)));
			for(int s=m1_1-1;s<m1_1+1+1;s++)
			{
				for(int t=n1_1-1;t<(n1_1+2);t++)
				{
					if(t>0&&t<9&&s<13&&s>0)
						CPUShipPos.CPUpos13[s,t]=-1;				
				}
			}
			for(int s=m1_1;s<m1_1+1;s++)
			{
				for(int t=n1_1;t<(n1_1+1);t++)
				{
					CPUShipPos.CPUpos13[s,n1_1]=13;		
					CPUShipPos.b[s,n1_1]=13;
				}
			}
			
			m1_2=(int)System.Math.Round(7+(RandomClick2.ship12.transform.localPosition.x-w/24)/(w/12));
			n1_2=(int)System.Math.Round(5-((RandomClick2.ship12.transform.localPosition.y+h/16)/(h/8)));
			for(int s=m1_2-1;s<m1_2+1+1;s++)
			{
				for(int t=n1_2-1;t<(n1_2+2);t++)
				{
					if(t>0&&t<9&&s<13&&s>0)
						CPUShipPos.CPUpos12[s,t]=-1;				
				}
			}
			for(int s=m1_2;s<m1_2+1;s++)
			{
				for(int t=n1_2;t<(n1_2+1);t++)
				{
					CPUShipPos.CPUpos12[s,n1_2]=12;		
					CPUShipPos.b[s,n1_2]=12;
				}
			}
			
			m1_3=(int)System.Math.Round(7+(RandomClick2.ship11.transform.localPosition.x-w/24)/(w/12));
			n1_3=(int)System.Math.Round(5-((RandomClick2.ship11.transform.localPosition.y+h/16)/(h/8)));
			for(int s=m1_3-1;s<m1_3+1+1;s++)
			{
				for(int t=n1_3-1;t<(n1_3+2);t++)
				{
					if(t>0&&t<9&&s<13&&s>0)
						CPUShipPos.CPUpos11[s,t]=-1;				
				}
			}
			for(int s=m1_3;s<m1_3+1;s++)
			{
				for(int t=n1_3;t<(n1_3+1);t++)
				{
					CPUShipPos.CPUpos11[s,n1_3]=11;		
					CPUShipPos.b[s,n1_3]=11;
				}
			}
			// The final copy from CPUShipPos.b into the matching CPUpos grid, over columns 1–12
			// and rows 1–8.
			for(int t=1;t<13;t++)
			{
				for(int s=1;s<9;s++)
				{
					if(CPUShipPos.b[t,s]==4)
					{
						CPUShipPos.CPUpos41[t,s]=CPUShipPos.b[t,s];
					}
					else if(CPUShipPos.b[t,s]==32)
					{
						CPUShipPos.CPUpos32[t,s]=CPUShipPos.b[t,s];
					}
					else if(CPUShipPos.b[t,s]==31)
					{
						CPUShipPos.CPUpos31[t,s]=CPUShipPos.b[t,s];
					}
					else if(CPUShipPos.b[t,s]==23)
					{
						CPUShipPos.CPUpos23[t,s]=CPUShipPos.b[t,s];
					}
					else if(CPUShipPos.b[t,s]==22)
					{
						CPUShipPos.CPUpos22[t,s]=CPUShipPos.b[t,s];
					}
					else if(CPUShipPos.b[t,s]==21)
					{
						CPUShipPos.CPUpos21[t,s]=CPUShipPos.b[t,s];
					}
					else if(CPUShipPos.b[t,s]==14)
					{
						CPUShipPos.CPUpos14[t,s]=CPUShipPos.b[t,s];
					}
					else if(CPUShipPos.b[t,s]==13)
					{
						CPUShipPos.CPUpos13[t,s]=CPUShipPos.b[t,s];
					}
					else if(CPUShipPos.b[t,s]==12)
					{
						CPUShipPos.CPUpos12[t,s]=CPUShipPos.b[t,s];
					}
					else if(CPUShipPos.b[t,s]==11)
					{
						CPUShipPos.CPUpos11[t,s]=CPUShipPos.b[t,s];
					}
				}
			}

			// The music stops before the two-player game scene loads.
			MusicPlayer.Instance.Stop ();

			// The era picks the two-player game scene; the else covers
			// ship_positions_player2_modern.
			if (Application.loadedLevelName == "ship_positions_player2_antique")
				backStartExit.instance.loadScene ("game_scene_antique_2players");
			else if (Application.loadedLevelName == "ship_positions_player2_medieval")
				backStartExit.instance.loadScene ("game_scene_medieval_2players");
			else
				backStartExit.instance.loadScene ("game_scene_modern_2players");

		}

	}

	/// <summary>
	/// Resets one player's grids: n equal to 1 selects RandomClick, and any other value selects
	/// CPUShipPos. b is zeroed over its full 14 by 10 span, border included. The ten ship grids are
	/// zeroed only on board cells 1–12 by 1–8, so their border cells keep whatever they held.
	/// OnClick calls this after saving positions and before any marking.
	/// </summary>
	public void clean(int n)
	{
		if(n==1)
		{
			for(int t=0;t<14;t++)
			{
				for(int s=0;s<10;s++)
				{
					// b's border row and column are reset too, so every index 0–13 by 0–9 of b
					// must exist.
					RandomClick.b[t,s]=0;
					
					// This range matches the one the halo loops clip to.
					if(t>0&&t<13&&s>0&&s<9)
					{
						RandomClick.pos41[t,s]=0;
						RandomClick.pos32[t,s]=0;
						RandomClick.pos31[t,s]=0;
						RandomClick.pos23[t,s]=0;
						RandomClick.pos22[t,s]=0;
						RandomClick.pos21[t,s]=0;
						RandomClick.pos14[t,s]=0;
						RandomClick.pos13[t,s]=0;
						RandomClick.pos12[t,s]=0;
						RandomClick.pos11[t,s]=0;
					}
				}
			}
		}
		else
		{
			// The same reset for CPUShipPos: b across 14 by 10 and the CPUpos grids on board cells
			// only.
			for(int t=0;t<14;t++)
			{
				for(int s=0;s<10;s++)
				{
					CPUShipPos.b[t,s]=0;
					
					if(t>0&&t<13&&s>0&&s<9)
					{
						CPUShipPos.CPUpos41[t,s]=0;
						CPUShipPos.CPUpos32[t,s]=0;
						CPUShipPos.CPUpos31[t,s]=0;
						CPUShipPos.CPUpos23[t,s]=0;
						CPUShipPos.CPUpos22[t,s]=0;
						CPUShipPos.CPUpos21[t,s]=0;
						CPUShipPos.CPUpos14[t,s]=0;
						CPUShipPos.CPUpos13[t,s]=0;
						CPUShipPos.CPUpos12[t,s]=0;
						CPUShipPos.CPUpos11[t,s]=0;
					}
				}
			}
		}
	}
}

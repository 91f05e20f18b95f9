/*
 * Lays out a random fleet on a 12 by 8 board when this object is clicked: one four-cell ship, two
 * three-cell ships, three two-cell ships and four one-cell ships. Start caches the scene sprites,
 * allocates the shared static arrays and reads the grid's pixel size, so it must run before any
 * click. OnClick clears the board with clean and then places the ships largest first through the
 * randomize methods. Each randomize method marks cells in b with its ship code and sets the
 * sprite's rotation. OnClick then scans b to move each sprite and its dragger onto its cells, and
 * keeps the positions, rotations and orientation flags in static fields here and in DragDropShip.
 */
using UnityEngine;
using System;

/// <summary>
/// All board and sprite state is static, so every instance of this component shares one board and
/// one set of sprite references.
/// </summary>
public class RandomClick2 : MonoBehaviour {
	/// <summary>
	/// Board of ship codes indexed [x, y], where the playable cells are x 1..12 and y 1..8. The
	/// ring at index 0, 13 and 9 is never written, so it stays 0 and lets the neighbour checks read
	/// one cell past a ship without leaving the array. A cell holds 0 when empty, or else the code
	/// of the ship on it (4, 32, 31, 23, 22, 21, 14, 13, 12, 11).
	/// </summary>
	public static int[,] b;
	/// <summary>
	/// Sprites for the ten ships, where the first digit matches the cell count each gets in b. Each
	/// ship also has a dragger sprite and a sub sprite, and all of them are looked up by scene name
	/// in Start.
	/// </summary>
	public static UISprite ship11, ship12, ship13, ship14, ship21, ship22, ship23, ship31,
			ship32, ship41, ship41Dragger, ship31Dragger, ship32Dragger,
			ship21Dragger, ship22Dragger, ship23Dragger,
			ship11Dragger, ship12Dragger, ship13Dragger, ship14Dragger, 
			sub11, sub12, sub13, sub14, sub21, sub22, sub23, sub31, sub32, sub41;
	/// <summary>
	/// Texture whose pixel size sets the cell size for every position formula in OnClick.
	/// </summary>
	public static UITexture grid;
	/// <summary>
	/// Grid size in pixels. Because these are ints, each position formula uses integer arithmetic,
	/// so w / 12 and h / 8 truncate when the size is not a multiple of 12 or 8.
	/// </summary>
	public static int w, h;
	/// <summary>
	/// One 13 by 9 array per ship, zeroed in Start and in clean; no other method of this class
	/// writes them.
	/// </summary>
	public static int[,] pos11, pos12, pos13, pos14, pos21, pos22, pos23, pos31, pos32, pos41;
	/// <summary>
	/// Indexed [first digit, second digit] of the ship name, e.g. shipPos[3, 2] for ship32, and [4,
	/// 0] for ship41. Only the ten slots that match placed ships are written.
	/// </summary>
	public static Vector3[,] shipPos, shipRot;


	/// <summary>
	/// GameObject.Find returns null when no object has that name, and the GetComponent call chained
	/// on it would then throw. So the scene must contain every object named below.
	/// </summary>
	void Start () {
		// 14 by 10 gives the zero ring around the 12 by 8 playable cells.
		b = new int[14, 10];
		grid = GameObject.Find ("Grid").GetComponent<UITexture>();
		ship41 = GameObject.Find ("ship41").GetComponent<UISprite>(); ship32 = GameObject.Find ("ship32").GetComponent<UISprite>();
		ship31 = GameObject.Find ("ship31").GetComponent<UISprite>(); ship23 = GameObject.Find ("ship23").GetComponent<UISprite>();
		ship22 = GameObject.Find ("ship22").GetComponent<UISprite>(); ship21 = GameObject.Find ("ship21").GetComponent<UISprite>();
		ship14 = GameObject.Find ("ship14").GetComponent<UISprite>(); ship13 = GameObject.Find ("ship13").GetComponent<UISprite>();
		ship12 = GameObject.Find ("ship12").GetComponent<UISprite>(); ship11 = GameObject.Find ("ship11").GetComponent<UISprite>();
		ship41Dragger = GameObject.Find ("ship41Dragger").GetComponent<UISprite>(); ship32Dragger = GameObject.Find ("ship32Dragger").GetComponent<UISprite>();
		ship31Dragger = GameObject.Find ("ship31Dragger").GetComponent<UISprite>(); ship23Dragger = GameObject.Find ("ship23Dragger").GetComponent<UISprite>();
		ship22Dragger = GameObject.Find ("ship22Dragger").GetComponent<UISprite>(); ship21Dragger = GameObject.Find ("ship21Dragger").GetComponent<UISprite>();
		ship14Dragger = GameObject.Find ("ship14Dragger").GetComponent<UISprite>(); ship13Dragger = GameObject.Find ("ship13Dragger").GetComponent<UISprite>();
		ship12Dragger = GameObject.Find ("ship12Dragger").GetComponent<UISprite>(); ship11Dragger = GameObject.Find ("ship11Dragger").GetComponent<UISprite>();
		sub41 = GameObject.Find ("sub41").GetComponent<UISprite>(); sub32 = GameObject.Find ("sub32").GetComponent<UISprite>();
		sub31 = GameObject.Find ("sub31").GetComponent<UISprite>(); sub23 = GameObject.Find ("sub23").GetComponent<UISprite>();
		sub22 = GameObject.Find ("sub22").GetComponent<UISprite>(); sub21 = GameObject.Find ("sub21").GetComponent<UISprite>();
		sub14 = GameObject.Find ("sub14").GetComponent<UISprite>(); sub13 = GameObject.Find ("sub13").GetComponent<UISprite>();
		sub12 = GameObject.Find ("sub12").GetComponent<UISprite>(); sub11 = GameObject.Find ("sub11").GetComponent<UISprite>();
		// 13 by 9 holds indices 1..12 and 1..8, which is the range clean resets.
		pos41 = new int[13, 9];
		pos32 = new int[13, 9]; pos31 = new int[13, 9]; pos23 = new int[13, 9]; pos22 = new int [13, 9]; pos21 = new int[13, 9];
		pos14 = new int[13, 9]; pos13 = new int[13, 9]; pos12 = new int[13, 9]; pos11 = new int[13, 9];
		// A newly created int array already holds zeros, so this pass leaves the contents as they
		// were.
		for (int x = 0; x < 13; x ++) {
			for (int y = 0; y < 9; y ++) {
				pos41[x, y] = 0;
				pos32[x, y] = 0; pos31[x, y] = 0; pos23[x, y] = 0; pos22[x, y] = 0; pos21[x, y] = 0;
				pos14[x, y] = 0; pos13[x, y] = 0; pos12[x, y] = 0; pos11[x, y] = 0;
			}
		}
		// 5 by 5 lets the first index run to 4 (the longest ship) and the second to 4.
		shipPos = new Vector3[5, 5];
		shipRot = new Vector3[5, 5];
		// Read only once, so OnClick does not see later changes to the grid size.
		w = grid.width; h = grid.height;
	}

	void Update () {
	
	}

	/// <summary>
	/// Placement order matters, because each randomize call sees the cells of the ships already
	/// placed. So clean runs first, and the ships go down from longest to shortest.
	/// </summary>
	void OnClick () {
		// Logs the click under this object's name before the board changes.
		AMAnalytics.EventManager.ButtonClick (name);
		// One flag per ship. The scan below visits every cell, and the flag makes only the first
		// cell found for each ship move its sprite.
		bool s4 = true;
		bool s32 = true;
		bool s31 = true;
		bool s23 = true;
		bool s22 = true;
		bool s14 = true;
		bool s21 = true;
		bool s13 = true;
		bool s12 = true;
		bool s11 = true;
		// Zeroes b so the new layout is not blocked by the ships from the previous click.
		clean ();
		randomize4 (b);
		randomize32 (b);
		randomize31 (b);
		randomize23 (b);
		randomize22 (b);
		randomize21 (b);
		randomize14 (b);
		randomize13 (b);
		randomize12 (b);
		randomize11 (b);

		//takes ship to right place
		for (int x = 1; x < 13; x ++) {
			// x is the outer loop, so the first cell found for a horizontal ship is its leftmost
			// cell, and for a vertical ship its smallest-y cell. That is the start cell the
			// randomize method picked, and every formula below is written from that cell.
			for (int y = 1; y < 9; y ++) {
				// rotation.z is the quaternion component, not an angle. Euler(0, 0, 0) gives
				// exactly 0 and Euler(0, 0, 90) gives about 0.707, so this test tells apart the
				// two orientations randomize4 sets.
				if (ship41.transform.rotation.z == 0f) {
					if (b[x,y] == 4 && s4 == true){
						s4 = false;
						// Gives the centre of the four cells as an offset from the middle of the
						// 12 by 8 layout. With w = 600, h = 400 and start (1, 1): x = -4 * 600 /
						// 12 = -200 and y = 3 * 400 / 8 + 400 / 16 = 175.
						ship41.transform.localPosition = new Vector3 (((x - 5) * w / 12), ((4 - y) * h / 8 + h / 16), 0);
						// The dragger takes the ship's new position and rotation so both start out
						// together.
						ship41Dragger.transform.localPosition = ship41.transform.localPosition;
						// Tells DragDropShip which orientation the four-cell ship now has.
						DragDropShip.vertical41 = false;
						ship41Dragger.transform.rotation = ship41.transform.rotation;
						shipPos[4, 0] = ship41.transform.localPosition;
						shipRot[4, 0] = ship41.transform.rotation.eulerAngles;
					}
				} else {
					if (b[x, y] == 4 && s4 == true) {
						s4 = false;
						// Vertical case: x is the middle of column x, and y is the line between
						// rows y + 1 and y + 2, the middle of the four rows. With w = 600, h = 400
						// and start (1, 1): -5 * 50 - 25 = -275 and 2 * 50 = 100.
						ship41.transform.localPosition = new Vector3 (((x - 6) * w / 12 - w / 24), ((3 - y) * h / 8), 0);
						ship41Dragger.transform.localPosition = ship41.transform.localPosition;
						DragDropShip.vertical41 = true;
						ship41Dragger.transform.rotation = ship41.transform.rotation;
						shipPos[4, 0] = ship41.transform.localPosition;
						shipRot[4, 0] = ship41.transform.rotation.eulerAngles;
					}
				}
				if (ship32.transform.rotation.z == 0f) {
					if (b[x,y] == 32 && s32 == true){
						s32 = false;
						// Three cells: x sits half a cell right of column x + 1's left edge, which
						// is the middle of columns x..x + 2. Since C# division truncates toward
						// zero, the y term equals (4 - y) * h / 8 + h / 16, the middle of row y.
						ship32.transform.localPosition = new Vector3 (((x - 6) * w / 12 + w / 24), (-((y - 4) * h / 8 - h / 16)), 0);
						ship32Dragger.transform.localPosition = ship32.transform.localPosition;
						DragDropShip.vertical32 = false;
						ship32Dragger.transform.rotation = ship32.transform.rotation;
						shipPos[3, 2] = ship32.transform.localPosition;
						shipRot[3, 2] = ship32.transform.rotation.eulerAngles;
					}
				} else {
					if (b[x, y] == 32 && s32 == true) {
						s32 = false;
						// Vertical three-cell: x is the middle of column x, and y is the middle of
						// row y + 1. With h = 400 and start y = 1: 150 - 25 = 125, which is the
						// centre of row 2.
						ship32.transform.localPosition = new Vector3 (((x - 6) * w / 12 - w / 24), (-((y - 4) * h / 8) - h / 16), 0);
						ship32Dragger.transform.localPosition = ship32.transform.localPosition;
						DragDropShip.vertical32 = true;
						ship32Dragger.transform.rotation = ship32.transform.rotation;
						shipPos[3, 2] = ship32.transform.localPosition;
						shipRot[3, 2] = ship32.transform.rotation.eulerAngles;
					}
				}
				if (ship31.transform.rotation.z == 0f) {
					if (b[x,y] == 31 && s31 == true){
						s31 = false;
						// Same value as the ship32 horizontal formula, written with the h / 16
						// term outside the negation.
						ship31.transform.localPosition = new Vector3 (((x - 6) * w / 12 + w / 24), (-((y - 4) * h / 8) + h / 16), 0);
						ship31Dragger.transform.localPosition = ship31.transform.localPosition;
						DragDropShip.vertical31 = false;
						ship31Dragger.transform.rotation = ship31.transform.rotation;
						shipPos[3, 1] = ship31.transform.localPosition;
						shipRot[3, 1] = ship31.transform.rotation.eulerAngles;
					}
				} else {
					if (b[x, y] == 31 && s31 == true) {
						s31 = false;
						// Same vertical formula as ship32, giving the middle of column x and of
						// row y + 1.
						ship31.transform.localPosition = new Vector3 (((x - 6) * w / 12 - w / 24), (-((y - 4) * h / 8) - h / 16), 0);
						ship31Dragger.transform.localPosition = ship31.transform.localPosition;
						DragDropShip.vertical31 = true;
						ship31Dragger.transform.rotation = ship31.transform.rotation;
						shipPos[3, 1] = ship31.transform.localPosition;
						shipRot[3, 1] = ship31.transform.rotation.eulerAngles;
					}
				}
				if (ship23.transform.rotation.z == 0f) {
					if (b[x,y] == 23 && s23 == true){
						s23 = false;
						// Two cells: x is the line between columns x and x + 1, so there is no
						// half-cell term. With w = 600 and start x = 1: -5 * 50 = -250.
						ship23.transform.localPosition = new Vector3 (((x - 6) * w / 12), ((4 - y) * h / 8 + h / 16), 0);
						ship23Dragger.transform.localPosition = ship23.transform.localPosition;
						DragDropShip.vertical23 = false;
						ship23Dragger.transform.rotation = ship23.transform.rotation;
						shipPos[2, 3] = ship23.transform.localPosition;
						shipRot[2, 3] = ship23.transform.rotation.eulerAngles;
					}
				} else {
					if (b[x, y] == 23 && s23 == true) {
						s23 = false;
						// Vertical two-cell: x is the middle of column x, and y is the line
						// between rows y and y + 1, so there is no h / 16 term.
						ship23.transform.localPosition = new Vector3 (((x - 7) * w / 12 + w / 24), ((4 - y) * h / 8), 0);
						ship23Dragger.transform.localPosition = ship23.transform.localPosition;
						DragDropShip.vertical23 = true;
						ship23Dragger.transform.rotation = ship23.transform.rotation;
						shipPos[2, 3] = ship23.transform.localPosition;
						shipRot[2, 3] = ship23.transform.rotation.eulerAngles;
					}
				}
				if (ship22.transform.rotation.z == 0f) {
					if (b[x,y] == 22 && s22 == true){
						s22 = false;
						// Same formulas as ship23; only the code 22, the slot [2, 2] and the flag
						// differ.
						ship22.transform.localPosition = new Vector3 (((x - 6) * w / 12), ((4 - y) * h / 8 + h / 16), 0);
						ship22Dragger.transform.localPosition = ship22.transform.localPosition;
						DragDropShip.vertical22 = false;
						ship22Dragger.transform.rotation = ship22.transform.rotation;
						shipPos[2, 2] = ship22.transform.localPosition;
						shipRot[2, 2] = ship22.transform.rotation.eulerAngles;
					}
				} else {
					if (b[x, y] == 22 && s22 == true) {
						s22 = false;
						ship22.transform.localPosition = new Vector3 (((x - 7) * w / 12 + w / 24), ((4 - y) * h / 8), 0);
						ship22Dragger.transform.localPosition = ship22.transform.localPosition;
						DragDropShip.vertical22 = true;
						ship22Dragger.transform.rotation = ship22.transform.rotation;
						shipPos[2, 2] = ship22.transform.localPosition;
						shipRot[2, 2] = ship22.transform.rotation.eulerAngles;
					}
				}
				if (ship21.transform.rotation.z == 0f) {
					if (b[x,y] == 21 && s21 == true){
						s21 = false;
						// Same formulas as ship23; only the code 21, the slot [2, 1] and the flag
						// differ.
						ship21.transform.localPosition = new Vector3 (((x - 6) * w / 12), ((4 - y) * h / 8 + h / 16), 0);
						ship21Dragger.transform.localPosition = ship21.transform.localPosition;
						DragDropShip.vertical21 = false;
						ship21Dragger.transform.rotation = ship21.transform.rotation;
						shipPos[2, 1] = ship21.transform.localPosition;
						shipRot[2, 1] = ship21.transform.rotation.eulerAngles;
					}
				} else {
					if (b[x, y] == 21 && s21 == true) {
						s21 = false;
						ship21.transform.localPosition = new Vector3 (((x - 7) * w / 12 + w / 24), ((4 - y) * h / 8), 0);
						ship21Dragger.transform.localPosition = ship21.transform.localPosition;
						DragDropShip.vertical21 = true;
						ship21Dragger.transform.rotation = ship21.transform.rotation;
						shipPos[2, 1] = ship21.transform.localPosition;
						shipRot[2, 1] = ship21.transform.rotation.eulerAngles;
					}
				}

				// One-cell ships have no orientation branch. No vertical flag is set, and the
				// dragger's rotation is not copied.
				if (b[x,y] == 14 && s14 == true){
					s14 = false;
					// Middle of cell (x, y). With w = 600, h = 400 and start (1, 1): -6 * 50 + 25
					// = -275 and 175.
					ship14.transform.localPosition = new Vector3 (((x - 7) * w / 12  + w / 24), ((4 - y) * h / 8 + h / 16), 0);
					ship14Dragger.transform.localPosition = ship14.transform.localPosition;
					shipPos[1, 4] = ship14.transform.localPosition;
					// Stores whatever rotation the sprite already has, since no randomize method
					// rotates the one-cell ships.
					shipRot[1, 4] = ship14.transform.rotation.eulerAngles;
				}
				if (b[x,y] == 13 && s13 == true){
					s13 = false;
					ship13.transform.localPosition = new Vector3 (((x - 7) * w / 12  + w / 24), ((4 - y) * h / 8 + h / 16), 0);
					ship13Dragger.transform.localPosition = ship13.transform.localPosition;
					shipPos[1, 3] = ship13.transform.localPosition;
					shipRot[1, 3] = ship13.transform.rotation.eulerAngles;
				}
				if (b[x,y] == 12 && s12 == true) {
					s12 = false;
					ship12.transform.localPosition = new Vector3 (((x - 7) * w / 12  + w / 24), ((4 - y) * h / 8 + h / 16), 0);
					ship12Dragger.transform.localPosition = ship12.transform.localPosition;
					shipPos[1, 2] = ship12.transform.localPosition;
					shipRot[1, 2] = ship12.transform.rotation.eulerAngles;
				}
				if (b[x,y] == 11 && s11 == true) {
					s11 = false;
					ship11.transform.localPosition = new Vector3 (((x - 7) * w / 12  + w / 24), ((4 - y) * h / 8 + h / 16), 0);
					ship11Dragger.transform.localPosition = ship11.transform.localPosition;
					shipPos[1, 1] = ship11.transform.localPosition;
					shipRot[1, 1] = ship11.transform.rotation.eulerAngles;
				}

			}
		}

		// All ten sub sprites get the same sprite name after every layout.
		sub11.spriteName = sub12.spriteName = sub13.spriteName = sub14.spriteName = sub21.spriteName = sub22.spriteName = sub23.spriteName = sub31.spriteName = sub32.spriteName = sub41.spriteName = "white";
		// Called last, after every ship position, rotation and flag has been written.
		DragDropShip.instance.returnDraggerToShip ();
	}

	/// <summary>
	/// Zeroes all of b, ring included, but resets the pos arrays only for x 1..12 and y 1..8,
	/// leaving their row and column 0 unchanged. It must run before the randomize methods, which
	/// treat any nonzero cell as taken.
	/// </summary>
	public void clean () {
		for (int x = 0; x < 14; x ++) {
			for (int y = 0; y < 10; y ++) {
				b[x, y] = 0;
				if (x > 0 && x < 13 && y > 0 && y < 9) {
					pos41[x, y] = 0;
					pos32[x, y] = 0;
					pos31[x, y] = 0; pos23[x, y] = 0; pos22[x, y] = 0; pos21[x, y] = 0;
					pos14[x, y] = 0;  pos13[x, y] = 0; pos12[x, y] = 0; pos11[x, y] = 0;
				}
			}
		}
	}

	/// <summary>
	/// Places the four-cell ship. It picks an orientation, then picks start cells until the ship's
	/// cells and a one-cell margin around them are all 0, so the ship touches no other ship, even
	/// at a corner. Range(1, 3) with ints returns 1 or 2: 1 lays the ship along x with rotation 0,
	/// and 2 lays it along y with rotation 90.
	/// </summary>
	void randomize4 (int[,] desk) {
		int x, y;
		bool free = true, correct = false;
		int variant = UnityEngine.Random.Range(1, 3);
		if (variant == 1) {
			// Each try resets correct to true and picks a new cell until the whole surrounding box
			// is empty. The loop has no try limit, so it ends only when a free spot turns up.
			while (correct != true) {
				correct = true;
				// x 1..9 keeps cells x..x + 3 within column 12 and the check box x - 1..x + 4
				// within index 13.
				x = UnityEngine.Random.Range(1, 10);
				y = UnityEngine.Random.Range(1, 9);
				// Scans a 6 by 3 box. Once any cell is taken, correct stays false for the rest of
				// the try, but the scan still runs to the end.
				for (int z = x - 1; z < x + 5; z ++)
				for (int t = y - 1; t < y + 2; t ++) {
					if (desk[z, t] == 0) {
						free = true;
					} else {
						free = false;
					}
					correct = correct && free;
				}
				if (correct == true) {
					// Writes only the ship's cells and leaves the margin at 0; each later ship's
					// own margin check is what keeps it away from these cells.
					desk [x, y] = 4;
					desk [x + 1, y] = 4;
					desk [x + 2, y] = 4;
					desk [x + 3, y] = 4;
				}
			}
			// OnClick reads this rotation back to choose the position formula, so it must match
			// the cells written.
			ship41.transform.rotation = Quaternion.Euler (new Vector3 (0, 0, 0));
		} else {
			while (correct != true) {
				correct = true;
				// y 1..5 keeps cells y..y + 3 within row 8 and the box's last row at index 9.
				x = UnityEngine.Random.Range(1, 13);
				y = UnityEngine.Random.Range(1, 6);
				// Scans a 3 by 6 box around the vertical ship.
				for (int z = x - 1; z < x + 2; z ++)
				for (int t = y - 1; t < y + 5; t ++) {
					if (desk[z, t] == 0) {
						free = true;
					} else {
						free = false;
					}
					correct = correct && free;
				}
				if (correct == true) {
					desk [x, y] = 4;
					desk [x, y + 1] = 4;
					desk [x, y + 2] = 4;
					desk [x, y + 3] = 4;
				}
			}
			ship41.transform.rotation = Quaternion.Euler (new Vector3 (0, 0, 90));
		}
	}
	/// <summary>
	/// Same scheme as randomize4, for a three-cell ship coded 32; only the ranges and the box size
	/// change.
	/// </summary>
	void randomize32 (int[,] desk) {
		int x, y;
		bool free = true, correct = false;
		int variant = UnityEngine.Random.Range(1, 3);
		if (variant == 1) {
			while (correct != true) {
				correct = true;
				// x 1..10 keeps x + 2 within column 12, and the 5 by 3 box ends at index 13.
				x = UnityEngine.Random.Range(1, 11);
				y = UnityEngine.Random.Range(1, 9);
				for (int z = x - 1; z < x + 4; z ++)
				for (int t = y - 1; t < y + 2; t ++) {
					if (desk[z, t] == 0) {
						free = true;
					} else {
						free = false;
					}
					correct = correct && free;
				}
				if (correct == true) {
					desk [x, y] = 32;
					desk [x + 1, y] = 32;
					desk [x + 2, y] = 32;
				}
			}
			ship32.transform.rotation = Quaternion.Euler (new Vector3 (0, 0, 0));
		} else {
			while (correct != true) {
				correct = true;
				x = UnityEngine.Random.Range(1, 13);
				// y 1..6 keeps y + 2 within row 8, and the 3 by 5 box ends at index 9.
				y = UnityEngine.Random.Range(1, 7);
				for (int z = x - 1; z < x + 2; z ++)
				for (int t = y - 1; t < y + 4; t ++) {
					if (desk[z, t] == 0) {
						free = true;
					} else {
						free = false;
					}
					correct = correct && free;
				}
				if (correct == true) {
					desk [x, y] = 32;
					desk [x, y + 1] = 32;
					desk [x, y + 2] = 32;
				}
			}
			ship32.transform.rotation = Quaternion.Euler (new Vector3 (0, 0, 90));
		}
	}

	/// <summary>
	/// Same as randomize32, but it writes code 31 and rotates ship31. It runs after randomize32, so
	/// it must avoid that ship and its margin.
	/// </summary>
	void randomize31 (int[,] desk) {
		int x, y;
		bool free = true, correct = false;
		int variant = UnityEngine.Random.Range(1, 3);
		if (variant == 1) {
			while (correct != true) {
				correct = true;
				// Same bounds as ship32: x 1..10 so the three cells end at or before column 12.
				x = UnityEngine.Random.Range(1, 11);
				y = UnityEngine.Random.Range(1, 9);
				for (int z = x - 1; z < x + 4; z ++)
				for (int t = y - 1; t < y + 2; t ++) {
					if (desk[z, t] == 0) {
						free = true;
					} else {
						free = false;
					}
					correct = correct && free;
				}
				if (correct == true) {
					desk [x, y] = 31;
					desk [x + 1, y] = 31;
					desk [x + 2, y] = 31;
				}
			}
			ship31.transform.rotation = Quaternion.Euler (new Vector3 (0, 0, 0));
		} else {
			while (correct != true) {
				correct = true;
				x = UnityEngine.Random.Range(1, 13);
				y = UnityEngine.Random.Range(1, 7);
				for (int z = x - 1; z < x + 2; z ++)
				for (int t = y - 1; t < y + 4; t ++) {
					if (desk[z, t] == 0) {
						free = true;
					} else {
						free = false;
					}
					correct = correct && free;
				}
				if (correct == true) {
					desk [x, y] = 31;
					desk [x, y + 1] = 31;
					desk [x, y + 2] = 31;
				}
			}
			ship31.transform.rotation = Quaternion.Euler (new Vector3 (0, 0, 90));
		}
	}

	/// <summary>
	/// Two-cell ship coded 23: the same scheme, with a 4 by 3 box horizontally and a 3 by 4 box
	/// vertically.
	/// </summary>
	void randomize23 (int[,] desk) {
		int x, y;
		bool free = true, correct = false;
		int variant = UnityEngine.Random.Range(1, 3);
		if (variant == 1) {
			while (correct != true) {
				correct = true;
				// x 1..11 keeps x + 1 within column 12 and the box within index 13.
				x = UnityEngine.Random.Range(1, 12);
				y = UnityEngine.Random.Range(1, 9);
				for (int z = x - 1; z < x + 3; z ++)
				for (int t = y - 1; t < y + 2; t ++) {
					if (desk[z, t] == 0) {
						free = true;
					} else {
						free = false;
					}
					correct = correct && free;
				}
				if (correct == true) {
					desk [x, y] = 23;
					desk [x + 1, y] = 23;
				}
			}
			ship23.transform.rotation = Quaternion.Euler (new Vector3 (0, 0, 0));
		} else {
			while (correct != true) {
				correct = true;
				x = UnityEngine.Random.Range(1, 13);
				// y 1..7 keeps the two cells y and y+1 at or below row 8.
				y = UnityEngine.Random.Range(1, 8);
				for (int z = x - 1; z < x + 2; z ++)
				for (int t = y - 1; t < y + 3; t ++) {
					if (desk[z, t] == 0) {
						free = true;
					} else {
						free = false;
					}
					correct = correct && free;
				}
				if (correct == true) {
					desk [x, y] = 23;
					desk [x, y + 1] = 23;
				}
			}
			ship23.transform.rotation = Quaternion.Euler (new Vector3 (0, 0, 90));
		}
	}
	/// <summary>
	/// Same as randomize23, for code 22 and ship22.
	/// </summary>
	void randomize22 (int[,] desk) {
		int x, y;
		bool free = true, correct = false;
		int variant = UnityEngine.Random.Range(1, 3);
		if (variant == 1) {
			while (correct != true) {
				correct = true;
				x = UnityEngine.Random.Range(1, 12);
				y = UnityEngine.Random.Range(1, 9);
				for (int z = x - 1; z < x + 3; z ++)
				for (int t = y - 1; t < y + 2; t ++) {
					if (desk[z, t] == 0) {
						free = true;
					} else {
						free = false;
					}
					correct = correct && free;
				}
				if (correct == true) {
					desk [x, y] = 22;
					desk [x + 1, y] = 22;
				}
			}
			ship22.transform.rotation = Quaternion.Euler (new Vector3 (0, 0, 0));
		} else {
			while (correct != true) {
				correct = true;
				x = UnityEngine.Random.Range(1, 13);
				y = UnityEngine.Random.Range(1, 8);
				for (int z = x - 1; z < x + 2; z ++)
				for (int t = y - 1; t < y + 3; t ++) {
					if (desk[z, t] == 0) {
						free = true;
					} else {
						free = false;
					}
					correct = correct && free;
				}
				if (correct == true) {
					desk [x, y] = 22;
					desk [x, y + 1] = 22;
				}
			}
			ship22.transform.rotation = Quaternion.Euler (new Vector3 (0, 0, 90));
		}
	}
	/// <summary>
	/// Same as randomize23, for code 21 and ship21.
	/// </summary>
	void randomize21 (int[,] desk) {
		int x, y;
		bool free = true, correct = false;
		int variant = UnityEngine.Random.Range(1, 3);
		if (variant == 1) {
			while (correct != true) {
				correct = true;
				x = UnityEngine.Random.Range(1, 12);
				y = UnityEngine.Random.Range(1, 9);
				for (int z = x - 1; z < x + 3; z ++)
				for (int t = y - 1; t < y + 2; t ++) {
					if (desk[z, t] == 0) {
						free = true;
					} else {
						free = false;
					}
					correct = correct && free;
				}
				if (correct == true) {
					desk [x, y] = 21;
					desk [x + 1, y] = 21;
				}
			}
			ship21.transform.rotation = Quaternion.Euler (new Vector3 (0, 0, 0));
		} else {
			while (correct != true) {
				correct = true;
				x = UnityEngine.Random.Range(1, 13);
				y = UnityEngine.Random.Range(1, 8);
				for (int z = x - 1; z < x + 2; z ++)
				for (int t = y - 1; t < y + 3; t ++) {
					if (desk[z, t] == 0) {
						free = true;
					} else {
						free = false;
					}
					correct = correct && free;
				}
				if (correct == true) {
					desk [x, y] = 21;
					desk [x, y + 1] = 21;
				}
			}
			ship21.transform.rotation = Quaternion.Euler (new Vector3 (0, 0, 90));
		}
	}

	/// <summary>
	/// One-cell ship: any cell from 1..12 by 1..8 whose 3 by 3 neighbourhood is all 0. There is no
	/// orientation and no rotation change.
	/// </summary>
	void randomize14 (int[,] desk) {
		int x, y;
		bool free = true, correct = false;
		while (correct != true) {
			correct = true;
			// x 1..12 and y 1..8 cover every playable cell, and the ring keeps the 3 by 3 check
			// inside the array.
			x = UnityEngine.Random.Range(1, 13);
			y = UnityEngine.Random.Range(1, 9);
			for (int z = x - 1; z < x + 2; z ++)
			for (int t = y - 1; t < y + 2; t ++) {
				if (desk[z, t] == 0) {
					free = true;
				} else {
					free = false;
				}
				correct = correct && free;
			}
			if (correct == true) {
				// Only the centre cell is marked; the neighbours stay 0.
				desk [x, y] = 14;
			}
		}
	}

	/// <summary>
	/// Same as randomize14, writing 13.
	/// </summary>
	void randomize13 (int[,] desk) {
		int x, y;
		bool free = true, correct = false;
		while (correct != true) {
			correct = true;
			x = UnityEngine.Random.Range(1, 13);
			y = UnityEngine.Random.Range(1, 9);
			for (int z = x - 1; z < x + 2; z ++)
			for (int t = y - 1; t < y + 2; t ++) {
				if (desk[z, t] == 0) {
					free = true;
				} else {
					free = false;
				}
				correct = correct && free;
			}
			if (correct == true) {
				desk [x, y] = 13;
			}
		}
	}
	/// <summary>
	/// Same as randomize14, writing 12.
	/// </summary>
	void randomize12 (int[,] desk) {
		int x, y;
		bool free = true, correct = false;
		while (correct != true) {
			correct = true;
			x = UnityEngine.Random.Range(1, 13);
			y = UnityEngine.Random.Range(1, 9);
			for (int z = x - 1; z < x + 2; z ++)
			for (int t = y - 1; t < y + 2; t ++) {
				if (desk[z, t] == 0) {
					free = true;
				} else {
					free = false;
				}
				correct = correct && free;
			}
			if (correct == true) {
				desk [x, y] = 12;
			}
		}
	}
	/// <summary>
	/// Same as randomize14, writing 11. It runs last, so it searches the fullest board, and like
	/// the others its loop has no try limit.
	/// </summary>
	void randomize11 (int[,] desk) {
		int x, y;
		bool free = true, correct = false;
		while (correct != true) {
			correct = true;
			x = UnityEngine.Random.Range(1, 13);
			y = UnityEngine.Random.Range(1, 9);
			for (int z = x - 1; z < x + 2; z ++)
			for (int t = y - 1; t < y + 2; t ++) {
				if (desk[z, t] == 0) {
					free = true;
				} else {
					free = false;
				}
				correct = correct && free;
			}
			if (correct == true) {
				desk [x, y] = 11;
			}
		}
	}
}

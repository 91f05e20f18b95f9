/*
 * Lays out a random fleet of ten ships on a 12-by-8 board when its object is clicked, then moves
 * the matching sprites onto that board. Start caches every sprite and the grid size into static
 * fields. OnClick clears the board through clean and calls the randomize methods from the
 * four-cell ship down to the single-cell ones, so each new ship is fitted around those already
 * placed. It then scans the filled board to position each ship sprite and its dragger. Board
 * values name ships by length then number, so 32 is the second three-cell ship, except the
 * four-cell ship, which writes 4. The chosen layout is also left in shipPos, shipRot and
 * DragDropShip's vertical flags.
 */
using UnityEngine;

public class RandomClick : MonoBehaviour
{
		/// <summary>
		/// Board of ship ids, indexed [i, j], with i from 1 to 12 and j from 1 to 8 in play. Index
		/// 0 and the last index on each axis form a zero ring, so the neighbour checks in the
		/// randomize methods can read one cell past any playable edge without leaving the array.
		/// </summary>
		public static int[,] b;
		/// <summary>
		/// Ship sprites, named by length then number; the randomize methods set their rotation and
		/// OnClick sets their position.
		/// </summary>
		public static UISprite ship11;
		public static UISprite ship12;
		public static UISprite ship13;
		public static UISprite ship14;
		public static UISprite ship21;
		public static UISprite ship22;
		public static UISprite ship23;
		public static UISprite ship31;
		public static UISprite ship32;
		public static UISprite ship41;
		/// <summary>
		/// Companion sprites that OnClick moves to match each ship; only the multi-cell ships'
		/// draggers also get the ship's rotation.
		/// </summary>
		public static UISprite ship41Dragger;
		public static UISprite ship31Dragger;
		public static UISprite ship32Dragger;
		public static UISprite ship21Dragger;
		public static UISprite ship22Dragger;
		public static UISprite ship23Dragger;
		public static UISprite ship11Dragger;
		public static UISprite ship12Dragger;
		public static UISprite ship13Dragger;
		public static UISprite ship14Dragger;
		/// <summary>
		/// Per-ship sprites whose spriteName OnClick resets to "white" after every new layout.
		/// </summary>
		public static UISprite sub11;
		public static UISprite sub12;
		public static UISprite sub13;
		public static UISprite sub14;
		public static UISprite sub21;
		public static UISprite sub22;
		public static UISprite sub23;
		public static UISprite sub31;
		public static UISprite sub32;
		public static UISprite sub41;
		/// <summary>
		/// Grid texture found by name in Start; only its width and height are used here.
		/// </summary>
		public static UITexture grid;
		/// <summary>
		/// Grid size in the widget's int units; the placement formulas treat w/12 as one column and
		/// h/8 as one row.
		/// </summary>
		public static int w, h;
		/// <summary>
		/// Per-ship arrays sized 13 by 9, so indices 1..12 and 1..8 line up with the board's
		/// playable cells; in this class they are only zeroed by clean.
		/// </summary>
		public static int[,] pos11;
		public static int[,] pos12;
		public static int[,] pos13;
		public static int[,] pos14;

		public static int[,] pos21;
		public static int[,] pos22;
		public static int[,] pos23;

		public static int[,] pos31;
		public static int[,] pos32;

		public static int[,] pos41;
		/// <summary>
		/// Layout from the last click, indexed [length, number], so the four-cell ship is [4, 0]
		/// and ship 23 is [2, 3]; a 5 by 5 array covers every pair used.
		/// </summary>
		public static Vector3[,] shipPos;
		/// <summary>
		/// Euler angles of each ship at the last click, with the same indices as shipPos; for
		/// multi-cell ships the z angle is 0 or 90, as set by their randomize method.
		/// </summary>
		public static Vector3[,] shipRot;

		/// <summary>
		/// Caches every ship, dragger and sub sprite by exact object name and allocates the shared
		/// arrays. GameObject.Find returns null for a missing name, and calling GetComponent on
		/// that throws, so every listed object must exist in the scene.
		/// </summary>
		void Start ()
		{	
				// 14 by 10 gives the 12 by 8 playing area plus the zero ring on every side.
				b = new int[14, 10];
				grid = GameObject.Find ("Grid").GetComponent<UITexture> ();
				ship41 = GameObject.Find ("ship41").GetComponent<UISprite> ();
				ship32 = GameObject.Find ("ship32").GetComponent<UISprite> ();
				ship31 = GameObject.Find ("ship31").GetComponent<UISprite> ();
				ship23 = GameObject.Find ("ship23").GetComponent<UISprite> ();
				ship22 = GameObject.Find ("ship22").GetComponent<UISprite> ();
				ship21 = GameObject.Find ("ship21").GetComponent<UISprite> ();
				ship14 = GameObject.Find ("ship14").GetComponent<UISprite> ();
				ship13 = GameObject.Find ("ship13").GetComponent<UISprite> ();
				ship12 = GameObject.Find ("ship12").GetComponent<UISprite> ();
				ship11 = GameObject.Find ("ship11").GetComponent<UISprite> ();
				ship41Dragger = GameObject.Find ("ship41Dragger").GetComponent<UISprite> ();
				ship32Dragger = GameObject.Find ("ship32Dragger").GetComponent<UISprite> ();
				ship31Dragger = GameObject.Find ("ship31Dragger").GetComponent<UISprite> ();
				ship23Dragger = GameObject.Find ("ship23Dragger").GetComponent<UISprite> ();
				ship22Dragger = GameObject.Find ("ship22Dragger").GetComponent<UISprite> ();
				ship21Dragger = GameObject.Find ("ship21Dragger").GetComponent<UISprite> ();
				ship14Dragger = GameObject.Find ("ship14Dragger").GetComponent<UISprite> ();
				ship13Dragger = GameObject.Find ("ship13Dragger").GetComponent<UISprite> ();
				ship12Dragger = GameObject.Find ("ship12Dragger").GetComponent<UISprite> ();
				ship11Dragger = GameObject.Find ("ship11Dragger").GetComponent<UISprite> ();
				sub41 = GameObject.Find ("sub41").GetComponent<UISprite> ();
				sub32 = GameObject.Find ("sub32").GetComponent<UISprite> ();
				sub31 = GameObject.Find ("sub31").GetComponent<UISprite> ();
				sub23 = GameObject.Find ("sub23").GetComponent<UISprite> ();
				sub22 = GameObject.Find ("sub22").GetComponent<UISprite> ();
				sub21 = GameObject.Find ("sub21").GetComponent<UISprite> ();
				sub14 = GameObject.Find ("sub14").GetComponent<UISprite> ();
				sub13 = GameObject.Find ("sub13").GetComponent<UISprite> ();
				sub12 = GameObject.Find ("sub12").GetComponent<UISprite> ();
				sub11 = GameObject.Find ("sub11").GetComponent<UISprite> ();
				pos41 = new int[13, 9];
				pos32 = new int[13, 9];
				pos31 = new int[13, 9];
				pos23 = new int[13, 9];
				pos22 = new int[13, 9];
				pos21 = new int[13, 9];
				pos14 = new int[13, 9];
				pos13 = new int[13, 9];
				pos12 = new int[13, 9];
				pos11 = new int[13, 9];
				shipPos = new Vector3[5, 5];
				shipRot = new Vector3[5, 5];
				// Read once, so a later resize of the grid is not seen here. All placement terms
				// use int division, so positions come out exact only when w is a multiple of 24
				// and h a multiple of 16.
				w = grid.width;
				h = grid.height;


		}
	
		/// <summary>
		/// Empty; all work happens in OnClick.
		/// </summary>
		void Update ()
		{

		}

		/// <summary>
		/// Runs on each click: logs it, builds a new layout in b, then moves every ship sprite onto
		/// its cells. The randomize calls must follow clean, because their free-space test treats
		/// any nonzero cell as taken. The scan must follow them, because it reads both b and the
		/// rotation each randomize method has just set.
		/// </summary>
		void OnClick ()
		{
				AMAnalytics.EventManager.ButtonClick (this.name);
				bool s4 = true;
				bool s32 = true;
				bool s31 = true;
				bool s23 = true;
				bool s22 = true;
				bool s21 = true;
				bool s14 = true;
				bool s13 = true;
				bool s12 = true;
				bool s11 = true;
				// Zeroes b so the previous layout does not block the new one.
				clean ();
				// Largest ship first, while the board is emptiest: each later call must fit around
				// all earlier ships and their one-cell margins, so a long ship placed late would
				// have fewer gaps to choose from.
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

				// The scan goes row i by column j. Each flag, named by ship id, lets only the first
				// matching cell move its ship, which is the ship's smallest-i, smallest-j end. The
				// offsets below assume that end is the anchor.
				for (int i = 1; i < 13; i++) {
						for (int j = 1; j < 9; j++) {				
								// rotation.z is the quaternion component, not degrees: it is 0 for
								// the unrotated sprite and about 0.707 for the 90-degree one. This
								// test therefore splits horizontal from vertical ships exactly as
								// randomize4 set them.
								if (ship41.transform.rotation.z == 0) {
										if (b [i, j] == 4 && s4 == true) {
												s4 = false;
												// A horizontal four-cell ship spans i..i+3, so its
												// centre column is i + 1.5. With w = 1200 and h =
												// 800, i = 1 and j = 1 give x = (-4*1200)/12 = -400
												// and y = (3*800)/8 + 800/16 = 350. These are the
												// centre of columns 1-4 and of row 1, measured from
												// the board's middle.
												ship41.transform.localPosition = new Vector3 (((i - 5) * w) / 12, ((4 - j) * h) / 8 + h / 16);
												// The dragger copies the ship's place and rotation
												// so both sprites stay aligned.
												ship41Dragger.transform.localPosition = ship41.transform.localPosition;
												// False here and true in the other branch, matching
												// the orientation randomize4 chose.
												DragDropShip.vertical41 = false;
												ship41Dragger.transform.rotation = ship41.transform.rotation;
												// Saves the layout under [length, number]; the
												// four-cell ship uses number 0.
												shipPos [4, 0] = ship41.transform.localPosition;
												shipRot [4, 0] = ship41.transform.rotation.eulerAngles;
										}
								} else {
										if (b [i, j] == 4 && s4 == true) {
												s4 = false;
												// A vertical four-cell ship spans j..j+3. x is
												// column i's centre, (i - 6.5)*w/12, written as
												// (i-6)*w/12 - w/24. y = (3 - j)*h/8 is the line
												// between rows j+1 and j+2, so h = 800 and j = 5
												// give y = -200.
												ship41.transform.localPosition = new Vector3 ((((i - 6) * w) / 12 - w / 24), ((3 - j) * h) / 8);
												ship41Dragger.transform.localPosition = ship41.transform.localPosition;
												DragDropShip.vertical41 = true;
												ship41Dragger.transform.rotation = ship41.transform.rotation;
												shipPos [4, 0] = ship41.transform.localPosition;
												shipRot [4, 0] = ship41.transform.rotation.eulerAngles;
										}
								}
						
								if (ship32.transform.rotation.z == 0) {
										if (b [i, j] == 32 && s32 == true) {
												s32 = false;
												// Three-cell horizontal: the centre column is i + 1,
												// so x = (i - 5.5)*w/12, and y is the row centre
												// with its sign flipped twice. With w = 1200, i = 10
												// gives x = (4*1200)/12 + 50 = 450, the centre of
												// columns 10-12.
												ship32.transform.localPosition = new Vector3 (((i - 6) * w) / 12 + w / 24, -(((j - 4) * h) / 8 - h / 16));
												ship32Dragger.transform.localPosition = ship32.transform.localPosition;
												DragDropShip.vertical32 = false;
												ship32Dragger.transform.rotation = ship32.transform.rotation;
												shipPos [3, 2] = ship32.transform.localPosition;
												shipRot [3, 2] = ship32.transform.rotation.eulerAngles;
										}
								} else {
										if (b [i, j] == 32 && s32 == true) {
												s32 = false;
												// Three-cell vertical: the centre row is j + 1, so y
												// = (3.5 - j)*h/8. With h = 800 and j = 6, y =
												// -(2*800/8 + 50) = -250, the centre of rows 6-8.
												ship32.transform.localPosition = new Vector3 (((i - 6) * w) / 12 - w / 24, -(((j - 4) * h) / 8 + h / 16));
												ship32Dragger.transform.localPosition = ship32.transform.localPosition;
												DragDropShip.vertical32 = true;
												ship32Dragger.transform.rotation = ship32.transform.rotation;
												shipPos [3, 2] = ship32.transform.localPosition;
												shipRot [3, 2] = ship32.transform.rotation.eulerAngles;
										}
								}
						
								// Ship 31 uses the same offsets as ship 32, since both are three
								// cells long.
								if (ship31.transform.rotation.z == 0) {
										if (b [i, j] == 31 && s31 == true) {
												s31 = false;
												ship31.transform.localPosition = new Vector3 (((i - 6) * w) / 12 + w / 24, -(((j - 4) * h) / 8 - h / 16));
												ship31Dragger.transform.localPosition = ship31.transform.localPosition;
												DragDropShip.vertical31 = false;
												ship31Dragger.transform.rotation = ship31.transform.rotation;
												shipPos [3, 1] = ship31.transform.localPosition;
												shipRot [3, 1] = ship31.transform.rotation.eulerAngles;
										}
								} else {
										if (b [i, j] == 31 && s31 == true) {
												s31 = false;
												ship31.transform.localPosition = new Vector3 (((i - 6) * w) / 12 - w / 24, -(((j - 4) * h) / 8 + h / 16));
												ship31Dragger.transform.localPosition = ship31.transform.localPosition;
												DragDropShip.vertical31 = true;
												ship31Dragger.transform.rotation = ship31.transform.rotation;
												shipPos [3, 1] = ship31.transform.localPosition;
												shipRot [3, 1] = ship31.transform.rotation.eulerAngles;
										}
								}
						
								if (ship23.transform.rotation.z == 0) {
										if (b [i, j] == 23 && s23 == true) {
												s23 = false;
												// Two-cell horizontal: the centre falls on the line
												// between columns i and i+1, so x = (i - 6)*w/12
												// with no half-column term.
												ship23.transform.localPosition = new Vector3 (((i - 6) * w) / 12, ((4 - j) * h) / 8 + h / 16);
												ship23Dragger.transform.localPosition = ship23.transform.localPosition;
												DragDropShip.vertical23 = false;
												ship23Dragger.transform.rotation = ship23.transform.rotation;
												shipPos [2, 3] = ship23.transform.localPosition;
												shipRot [2, 3] = ship23.transform.rotation.eulerAngles;
										}
								} else {
										if (b [i, j] == 23 && s23 == true) {
												s23 = false;
												// Two-cell vertical: x is column i's centre, written
												// as (i - 7)*w/12 + w/24. y = (4 - j)*h/8 is the
												// line between rows j and j+1, so h = 800 and j = 7
												// give y = -300.
												ship23.transform.localPosition = new Vector3 (((i - 7) * w) / 12 + w / 24, ((4 - j) * h) / 8);
												ship23Dragger.transform.localPosition = ship23.transform.localPosition;
												DragDropShip.vertical23 = true;
												ship23Dragger.transform.rotation = ship23.transform.rotation;
												shipPos [2, 3] = ship23.transform.localPosition;
												shipRot [2, 3] = ship23.transform.rotation.eulerAngles;
										}
								}

								// Ships 22 and 21 repeat ship 23's offsets, since all three are
								// two cells long.
								if (ship22.transform.rotation.z == 0) {

										if (b [i, j] == 22 && s22 == true) {
												s22 = false;
												ship22.transform.localPosition = new Vector3 (((i - 6) * w) / 12, ((4 - j) * h) / 8 + h / 16);
												ship22Dragger.transform.localPosition = ship22.transform.localPosition;
												DragDropShip.vertical22 = false;
												ship22Dragger.transform.rotation = ship22.transform.rotation;
												shipPos [2, 2] = ship22.transform.localPosition;
												shipRot [2, 2] = ship22.transform.rotation.eulerAngles;
										}
								} else {
										if (b [i, j] == 22 && s22 == true) {
												s22 = false;
												ship22.transform.localPosition = new Vector3 (((i - 7) * w) / 12 + w / 24, ((4 - j) * h) / 8);
												ship22Dragger.transform.localPosition = ship22.transform.localPosition;
												DragDropShip.vertical22 = true;
												ship22Dragger.transform.rotation = ship22.transform.rotation;
												shipPos [2, 2] = ship22.transform.localPosition;
												shipRot [2, 2] = ship22.transform.rotation.eulerAngles;
										}
								}
								if (ship21.transform.rotation.z == 0) {
						
										if (b [i, j] == 21 && s21 == true) {
												s21 = false;
												ship21.transform.localPosition = new Vector3 (((i - 6) * w) / 12, ((4 - j) * h) / 8 + h / 16);
												ship21Dragger.transform.localPosition = ship21.transform.localPosition;
												DragDropShip.vertical21 = false;
												ship21Dragger.transform.rotation = ship21.transform.rotation;
												shipPos [2, 1] = ship21.transform.localPosition;
												shipRot [2, 1] = ship21.transform.rotation.eulerAngles;
										}
								} else {
										if (b [i, j] == 21 && s21 == true) {
												s21 = false;
												ship21.transform.localPosition = new Vector3 (((i - 7) * w) / 12 + w / 24, ((4 - j) * h) / 8);
												ship21Dragger.transform.localPosition = ship21.transform.localPosition;
												DragDropShip.vertical21 = true;
												ship21Dragger.transform.rotation = ship21.transform.rotation;
												shipPos [2, 1] = ship21.transform.localPosition;
												shipRot [2, 1] = ship21.transform.rotation.eulerAngles;
										}
								}
						
								// Single-cell ships have no rotation branch and no vertical flag.
								// Their position is the centre of cell (i, j), and their dragger
								// keeps its own rotation.
								if (b [i, j] == 14 && s14 == true) {
										s14 = false;
										// With w = 1200 and h = 800, cell (12, 8) gives x =
										// (5*1200)/12 + 50 = 550 and y = (-4*800)/8 + 50 = -350.
										ship14.transform.localPosition = new Vector3 (((i - 7) * w) / 12 + w / 24, ((4 - j) * h) / 8 + h / 16);
										ship14Dragger.transform.localPosition = ship14.transform.localPosition;
										shipPos [1, 4] = ship14.transform.localPosition;
										shipRot [1, 4] = ship14.transform.rotation.eulerAngles;
								}
						
								if (b [i, j] == 13 && s13 == true) {
										s13 = false;
										ship13.transform.localPosition = new Vector3 (((i - 7) * w) / 12 + w / 24, ((4 - j) * h) / 8 + h / 16);
										ship13Dragger.transform.localPosition = ship13.transform.localPosition;
										shipPos [1, 3] = ship13.transform.localPosition;
										shipRot [1, 3] = ship13.transform.rotation.eulerAngles;

								}
						
								if (b [i, j] == 12 && s12 == true) {
										s12 = false;
										ship12.transform.localPosition = new Vector3 (((i - 7) * w) / 12 + w / 24, ((4 - j) * h) / 8 + h / 16);
										ship12Dragger.transform.localPosition = ship12.transform.localPosition;
										shipPos [1, 2] = ship12.transform.localPosition;
										shipRot [1, 2] = ship12.transform.rotation.eulerAngles;
								}
						
								if (b [i, j] == 11 && s11 == true) {
										s11 = false;
										ship11.transform.localPosition = new Vector3 (((i - 7) * w) / 12 + w / 24, ((4 - j) * h) / 8 + h / 16);
										ship11Dragger.transform.localPosition = ship11.transform.localPosition;
										shipPos [1, 1] = ship11.transform.localPosition;
										shipRot [1, 1] = ship11.transform.rotation.eulerAngles;
								}

								
						}
				}
				// Resets every sub sprite to "white" once all ships are placed.
				sub11.spriteName = sub12.spriteName = sub13.spriteName = sub14.spriteName = sub21.spriteName = sub22.spriteName = sub23.spriteName = sub31.spriteName = sub32.spriteName = sub41.spriteName = "white";
				// Called last, after every ship and dragger has its new position.
				DragDropShip.instance.returnDraggerToShip ();
		}

		/// <summary>
		/// Zeroes the whole board, ring included, and the playable part of each pos array. The pos
		/// arrays have no index 13 on the first axis or 9 on the second, so the inner test keeps
		/// their writes in range while b, one larger on each axis, is cleared in full.
		/// </summary>
		public void clean ()
		{
				for (int i = 0; i < 14; i++) {
						for (int j = 0; j < 10; j++) {
								b [i, j] = 0;
								if (i > 0 && i < 13) {
										if (j > 0 && j < 9) {
												pos41 [i, j] = 0;
												pos32 [i, j] = 0;
												pos31 [i, j] = 0;
												pos23 [i, j] = 0;
												pos22 [i, j] = 0;
												pos21 [i, j] = 0;
												pos14 [i, j] = 0;
												pos13 [i, j] = 0;
												pos12 [i, j] = 0;
												pos11 [i, j] = 0;
										}
								}
					
						}
				}
		}

		/// <summary>
		/// Places the four-cell ship, board value 4, and sets ship41's rotation to match. It draws
		/// random anchors (k, t) until the ship's cells and every cell within one step of them are
		/// all zero, so no two ships touch, even at corners. The loop ends only when a draw passes.
		/// </summary>
		private void randomize4 (int[,] desk)	
		{
				int k=0; int t=0;
				bool correct = false;
				bool free = false;
				// Random.Range with int arguments excludes the maximum, so variant is 1 or 2.
				// Variant 1 lays the ship along i with no rotation; variant 2 lays it along j and
				// turns the sprite 90 degrees.
				int variant = Random.Range (1, 3);
				if (variant == 1) {
				
						while (correct == false) {
								correct = true;
								// k in 1..9 keeps the last cell k+3 at most 12; the margin check
								// reaches k+4 = 13, which is the zero ring.
								k = Random.Range (1, 10);
								t = Random.Range (1, 9);
								// Scans the ship's cells plus a one-cell margin: i from k-1 to k+4
								// and j from t-1 to t+1, 18 cells in all.
								for (int a = k-1; a<k+5; a++) {
										for (int b = t-1; b<t+2; b++) {
												// The loop variable b hides the static board field;
												// only desk is read here.
												if (desk [a, b] != 0) {
														free = false;
												} else {
														free = true;
												}
												// correct stays true only if every scanned cell is
												// zero; the scan does not stop at the first taken
												// cell.
												correct = correct && free;
										}
								}
								
								// Written only after a passing check, so a failed draw leaves desk
								// unchanged.
								if (correct == true) {
										desk [k, t] = 4;
										desk [k + 1, t] = 4;
										desk [k + 2, t] = 4;
										desk [k + 3, t] = 4;
										
								}
						}
						// Set after the loop, so OnClick's later test of rotation.z sees the
						// branch taken here.
						ship41.transform.rotation = Quaternion.Euler (new Vector3 (0f, 0f, 0f));
				} else {

						while (correct == false) {
								correct = true;
								// Along j, k may be any column from 1 to 12, and t in 1..5 keeps
								// t+3 at most 8.
								k = Random.Range (1, 13);
								t = Random.Range (1, 6);
								// The margin runs over i from k-1 to k+1 and j from t-1 to t+4; at
								// k = 12 the scan reads column 13 of the ring.
								for (int a = k-1; a<k+2; a++) {
										for (int b = t-1; b<t+5; b++) {
												if (desk [a, b] != 0) {
														free = false;
												} else {
														free = true;
												}
												correct = correct && free;
										}
								}
								
								if (correct == true) {
										desk [k, t] = 4;
										desk [k, t + 1] = 4;
										desk [k, t + 2] = 4;
										desk [k, t + 3] = 4;
										
								}
						}
						ship41.transform.rotation = Quaternion.Euler (new Vector3 (0f, 0f, 90f));

				}				
		}

		/// <summary>
		/// Same draw-and-check scheme as randomize4 for the three-cell ship with value 32, with
		/// every range one cell shorter.
		/// </summary>
		private void randomize32 (int[,] desk)	
		{
				int k=0; int t=0;
				bool correct = false;
				bool free = false;
				int variant = Random.Range (1, 3);
				if (variant == 1) {
				
						while (correct == false) {
								correct = true;
								// k in 1..10 keeps k+2 at most 12; the margin scan reaches k+3.
								k = Random.Range (1, 11);
								t = Random.Range (1, 9);

								for (int a = k-1; a<k+4; a++) {
										for (int b = t-1; b<t+2; b++) {
												if (desk [a, b] != 0) {
														free = false;
												} else {
														free = true;
												}
												correct = correct && free;
										}
								}

								if (correct == true) {
										desk [k, t] = 32;
										desk [k + 1, t] = 32;
										desk [k + 2, t] = 32;
										
								}
						}
						ship32.transform.rotation = Quaternion.Euler (new Vector3 (0f, 0f, 0f));
				} else {

						while (correct == false) {
								correct = true;
								// Along j, t in 1..6 keeps t+2 at most 8.
								k = Random.Range (1, 13);
								t = Random.Range (1, 7);
								for (int a = k-1; a<k+2; a++) {
										for (int b = t-1; b<t+4; b++) {
												if (desk [a, b] != 0) {
														free = false;
												} else {
														free = true;
												}
												correct = correct && free;
										}
								}
								
								if (correct == true) {
										desk [k, t] = 32;
										desk [k, t + 1] = 32;
										desk [k, t + 2] = 32;
										
								}
						}
						ship32.transform.rotation = Quaternion.Euler (new Vector3 (0f, 0f, 90f));

				}				
		}

		/// <summary>
		/// Identical to randomize32 except for the value 31 and the sprite it rotates; both
		/// three-cell ships share one set of ranges.
		/// </summary>
		private void randomize31 (int[,] desk)
		{
				int k=0; int t=0;
				bool correct = false;
				bool free = false;
				int variant = Random.Range (1, 3);
				if (variant == 1) {
				
						while (correct == false) {
								correct = true;
								k = Random.Range (1, 11);
								t = Random.Range (1, 9);
								for (int a = k-1; a<k+4; a++) {
										for (int b = t-1; b<t+2; b++) {
												if (desk [a, b] != 0) {
														free = false;
												} else {
														free = true;
												}
												correct = correct && free;
										}
								}
								
								if (correct == true) {
										desk [k, t] = 31;
										desk [k + 1, t] = 31;
										desk [k + 2, t] = 31;
										
								}
						}
						ship31.transform.rotation = Quaternion.Euler (new Vector3 (0f, 0f, 0f));
				} else {

						while (correct == false) {
								correct = true;
								k = Random.Range (1, 13);
								t = Random.Range (1, 7);
								for (int a = k-1; a<k+2; a++) {
										for (int b = t-1; b<t+4; b++) {
												if (desk [a, b] != 0) {
														free = false;
												} else {
														free = true;
												}
												correct = correct && free;
										}
								}
								
								if (correct == true) {
										desk [k, t] = 31;
										desk [k, t + 1] = 31;
										desk [k, t + 2] = 31;
										
								}
						}
						ship31.transform.rotation = Quaternion.Euler (new Vector3 (0f, 0f, 90f));

				}
		}



		/// <summary>
		/// Two-cell version of the same scheme, writing 23 and rotating ship23.
		/// </summary>
		private void randomize23 (int[,] desk)
		{
				int k=0; int t=0;
				bool correct = false;
				bool free = false;
				int variant = Random.Range (1, 3);
				if (variant == 1) {
				
						while (correct == false) {
								correct = true;
								// k in 1..11 keeps k+1 at most 12; the margin scan covers 4 by 3
								// cells.
								k = Random.Range (1, 12);
								t = Random.Range (1, 9);
								for (int a = k-1; a<k+3; a++) {
										for (int b = t-1; b<t+2; b++) {
												if (desk [a, b] != 0) {
														free = false;
												} else {
														free = true;
												}
												correct = correct && free;
										}
								}
								
								if (correct == true) {
										desk [k, t] = 23;
										desk [k + 1, t] = 23;
								}
						}
						ship23.transform.rotation = Quaternion.Euler (new Vector3 (0f, 0f, 0f));
				} else {

						while (correct == false) {
								correct = true;
								// t in 1..7 keeps t+1 at most 8, inside the playable rows.
								k = Random.Range (1, 13);
								t = Random.Range (1, 8);
								for (int a = k-1; a<k+2; a++) {
										for (int b = t-1; b<t+3; b++) {
												if (desk [a, b] != 0) {
														free = false;
												} else {
														free = true;
												}
												correct = correct && free;
										}
								}
								
								if (correct == true) {
										desk [k, t] = 23;
										desk [k, t + 1] = 23;
								}
						}
						ship23.transform.rotation = Quaternion.Euler (new Vector3 (0f, 0f, 90f));

				}
		}

		/// <summary>
		/// Same as randomize23, with value 22 and ship22.
		/// </summary>
		private void randomize22 (int[,] desk)
		{
				int k=0; int t=0;
				bool correct = false;
				bool free = false;
				int variant = Random.Range (1, 3);
				if (variant == 1) {
				
						while (correct == false) {
								correct = true;
								k = Random.Range (1, 12);
								t = Random.Range (1, 9);
								for (int a = k-1; a<k+3; a++) {
										for (int b = t-1; b<t+2; b++) {
												if (desk [a, b] != 0) {
														free = false;
												} else {
														free = true;
												}
												correct = correct && free;
										}
								}
								
								if (correct == true) {
										desk [k, t] = 22;
										desk [k + 1, t] = 22;
								}
						}
						ship22.transform.rotation = Quaternion.Euler (new Vector3 (0f, 0f, 0f));
				} else {

						while (correct == false) {
								correct = true;
								k = Random.Range (1, 13);
								t = Random.Range (1, 8);
								for (int a = k-1; a<k+2; a++) {
										for (int b = t-1; b<t+3; b++) {
												if (desk [a, b] != 0) {
														free = false;
												} else {
														free = true;
												}
												correct = correct && free;
										}
								}
								
								if (correct == true) {
										desk [k, t] = 22;
										desk [k, t + 1] = 22;
								}
						}
						ship22.transform.rotation = Quaternion.Euler (new Vector3 (0f, 0f, 90f));

				}
		}

		/// <summary>
		/// Same as randomize23, with value 21 and ship21; it runs after the larger ships, so its
		/// draws must fit around them.
		/// </summary>
		private void randomize21 (int[,] desk)
		{
				int k=0; int t=0;
				bool correct = false;
				bool free = false;
				int variant = Random.Range (1, 3);
				if (variant == 1) {
				
						while (correct == false) {
								correct = true;
								k = Random.Range (1, 12);
								t = Random.Range (1, 9);
								for (int a = k-1; a<k+3; a++) {
										for (int b = t-1; b<t+2; b++) {
												if (desk [a, b] != 0) {
														free = false;
												} else {
														free = true;
												}
												correct = correct && free;
										}
								}
								
								if (correct == true) {
										desk [k, t] = 21;
										desk [k + 1, t] = 21;
								}
						}

						ship21.transform.rotation = Quaternion.Euler (new Vector3 (0f, 0f, 0f));
				} else {

						while (correct == false) {
								correct = true;
								k = Random.Range (1, 13);
								t = Random.Range (1, 8);
								for (int a = k-1; a<k+2; a++) {
										for (int b = t-1; b<t+3; b++) {
												if (desk [a, b] != 0) {
														free = false;
												} else {
														free = true;
												}
												correct = correct && free;
										}
								}
								
								if (correct == true) {
										desk [k, t] = 21;
										desk [k, t + 1] = 21;
								}
						}
						ship21.transform.rotation = Quaternion.Euler (new Vector3 (0f, 0f, 90f));

				}
		}

		/// <summary>
		/// Places one cell with value 14: any of the 96 playable cells may be drawn, and a draw
		/// passes when that cell and its eight neighbours are all zero. No variant or rotation is
		/// chosen, so ship14 keeps the rotation it already has.
		/// </summary>
		private void randomize14 (int[,] desk)
		{
				int k=0; int t=0;
				bool correct = false;
				bool free = false;

				
						while (correct == false) {
								correct = true;
								k = Random.Range (1, 13);
								t = Random.Range (1, 9);

								for (int a = k-1; a<k+2; a++) {
										for (int b = t-1; b<t+2; b++) {
												if (desk [a, b] != 0) {
														free = false;
												} else {
														free = true;
												}
												correct = correct && free;
										}
								}

				
								if (correct == true) {
										desk [k, t] = 14;
								}
						}
				
		}

		/// <summary>
		/// Same single-cell placement, with value 13.
		/// </summary>
		private void randomize13 (int[,] desk)
		{
				int k=0; int t=0;
				bool correct = false;
				bool free = false;
				while (correct == false) {
						correct = true;
						k = Random.Range (1, 13);
						t = Random.Range (1, 9);
						for (int a = k-1; a<k+2; a++) {
								for (int b = t-1; b<t+2; b++) {
										if (desk [a, b] != 0) {
												free = false;
										} else {
												free = true;
										}
										correct = correct && free;
								}
						}
						
						if (correct == true) {
								desk [k, t] = 13;
						}
				}
		}

		/// <summary>
		/// Same single-cell placement, with value 12.
		/// </summary>
		private void randomize12 (int[,] desk)
		{
				int k=0; int t=0;
				bool correct = false;
				bool free = false;
				while (correct == false) {
						correct = true;
						k = Random.Range (1, 13);
						t = Random.Range (1, 9);
						for (int a = k-1; a<k+2; a++) {
								for (int b = t-1; b<t+2; b++) {
										if (desk [a, b] != 0) {
												free = false;
										} else {
												free = true;
										}
										correct = correct && free;
								}
						}

				
						if (correct == true) {
								desk [k, t] = 12;
						}
				}

		}

		/// <summary>
		/// Same single-cell placement, with value 11. As the last call, it must find a zero 3-by-3
		/// block around one cell after all nine other ships and their margins are in place.
		/// </summary>
		private void randomize11 (int[,] desk)
		{
				int k=0; int t=0;
				bool correct = false;
				bool free = false;

		
						while (correct == false) {
								correct = true;
								// k in 1..12 and t in 1..8 cover every playable cell; the margin
								// scan then reads at most one step into the ring.
								k = Random.Range (1, 13);
								t = Random.Range (1, 9);
								for (int a = k-1; a<k+2; a++) {
										for (int b = t-1; b<t+2; b++) {
												if (desk [a, b] != 0) {
														free = false;
												} else {
														free = true;
												}
												correct = correct && free;
										}
								}

			
								if (correct == true) {
										desk [k, t] = 11;
								}
						}

		}
}

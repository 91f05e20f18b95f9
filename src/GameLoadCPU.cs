/*
 * Runs one battle scene, either player versus CPU or two players. Start reads the ship layouts
 * held by RandomClick and CPUShipPos, places both fleets and their catapults in the 3D view, and
 * resets the shared static state. A shot comes in through player1 or player2 and is scored against
 * the opponent's board array. camera3DAnimation then closes the 2D grid, fires a catapult, runs a
 * projectile flight, pans the 3D camera, and either reopens a grid or starts AI or AI2; a sinking
 * shot also runs checkKilledShip and shipDown. These coroutines pass data through static fields
 * such as airstrike, cameraMoveTime and the lives counters, so their timing matters.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GameLoadCPU : MonoBehaviour
{
	/// <summary>
	/// Assigned in Awake, so it points at this component before any Start in the scene runs; a
	/// later instance would overwrite it.
	/// </summary>
	public static GameLoadCPU instance;

	/// <summary>
	/// Player 1's ships have no suffix and the opponent's end in e. The digits match the ship codes
	/// in the board arrays: first the deck count, then the index. The one exception is the
	/// four-decker, whose board cells hold 4 rather than 41.
	/// </summary>
	private GameObject ship11, ship12, ship13, ship14, ship21, ship22, ship23, ship31, ship32, ship41;
	private GameObject ship11e, ship12e, ship13e, ship14e, ship21e, ship22e, ship23e, ship31e, ship32e, ship41e;
	/// <summary>
	/// In Start each catapult is re-parented under the ship with the same digits and set at its
	/// origin, so it moves and sinks with that ship.
	/// </summary>
	private GameObject catapult11, catapult12, catapult13, catapult14, catapult21, catapult22, catapult23, catapult31, catapult32, catapult41;
	private GameObject catapult11e, catapult12e, catapult13e, catapult14e, catapult21e, catapult22e, catapult23e, catapult31e, catapult32e, catapult41e;

	/// <summary>
	/// Static decks left per ship, for player 1 and for the opponent. Start sets each to 1, 2, 3 or
	/// 4 by the first digit, and every hit takes one off. A value below 1 marks the ship as sunk
	/// for all later priority checks and visibility toggles.
	/// </summary>
	private static int lives11, lives12, lives13, lives14, lives21, lives22, lives23, lives31, lives32, lives41;
	private static int lives11cpu, lives12cpu, lives13cpu, lives14cpu, lives21cpu, lives22cpu, lives23cpu, lives31cpu, lives32cpu, lives41cpu;

	/// <summary>
	/// The single stone sprite is the projectile for both sides; each flight moves it from a start
	/// point to its target and back to outPos. splash1 to splash4 are used only by the big-ship
	/// sinking effects.
	/// </summary>
	private UISprite stone, fireStone, explosion, splash, splash1, splash2, splash3, splash4, burn;

	/// <summary>
	/// burnRoot is swung through 90 degrees during every flight. defBlocker moves between y = -30
	/// and y = 630 around each shot. sonarDot is animated only in modern scenes.
	/// </summary>
	private GameObject burnRoot, defBlocker, sonarDot;
	private GameObject camera2D, camera3D;
	/// <summary>
	/// Parking spot for the stone between flights; Start and every flight coroutine move it back
	/// here.
	/// </summary>
	private Vector3 outPos = new Vector3(0, -50f, 5f); 

	/// <summary>
	/// Each flight coroutine writes its computed flight time here, and camera3DAnimation reads it
	/// to time the 3D camera pan. The flight sets it before camera3DAnimation first reads it, so
	/// the initial 2 is never used.
	/// </summary>
	private float cameraMoveTime = 2f;

	/// <summary>
	/// Ships still afloat on each side, 10 each at the start. Each count drops when a sinking shot
	/// lands, is shown on its label, and the game ends once it goes below 1.
	/// </summary>
	private static int shipCount, shipCountCPU; 
	/// <summary>
	/// Code of the most recently sunk ship on each side. It is read when the projectile lands, and
	/// camera3DAnimation compares it with 30 to choose the longer wait for the three big ships.
	/// </summary>
	private static int killedPlayerShip, killedEnemyShip;

	/// <summary>
	/// CPU hunt state shared by AI and AI2. shotCnt is the current hunt step, where 0 means a
	/// random shot. shotx and shoty hold the cell of the last random shot, and i and j hold the
	/// cell being fired at now.
	/// </summary>
	public static int shotCnt;
	public static int shotx;  
	public static int shoty;  
	public static int i; 
	public static int j;
	/// <summary>
	/// aiMode 1 runs AI and any other value runs AI2. direction stays 1 until the first miss or
	/// repeated cell during a hunt, then becomes 2.
	/// </summary>
	public static int aiMode;
	public static int direction;

	/// <summary>
	/// True only in the three CPU scenes. It decides whether the AI takes player 2's turns and
	/// whether player 2's input grid gets painted.
	/// </summary>
	private static bool cpu = true;
	/// <summary>
	/// Raised when a shot sinks a ship and lowered by the flight coroutine once the projectile
	/// lands. activate waits on it, and camera3DAnimation reads it to choose a longer wait.
	/// </summary>
	public static bool airstrike;
	/// <summary>
	/// Raised by player2Shoot when a player 1 ship is hit and cleared when that ship sinks; the AI
	/// reads it to tell whether a wounded ship is being hunted.
	/// </summary>
	public static bool hit;
	/// <summary>
	/// Result of the latest shot taken through player1 or player2; when it is true,
	/// camera2DAnimation leaves the turn with the same player.
	/// </summary>
	public static bool playerHit;
	/// <summary>
	/// True in the two modern scenes; it only adds radar and sound cues during flights.
	/// </summary>
	public static bool modern;

	/// <summary>
	/// Sprite names for a target, a hit and a miss, chosen by era in Start. They stay null if the
	/// scene name matches none of the six scenes.
	/// </summary>
	string dot, targ, cross;

	private UILabel playerShipsCountLabel, enemyShipsCountLabel;

	void Awake()
	{
		instance = this;
	}

	void Start()
	{
		// Static fields keep their values across scene loads, so all shared game state is reset
		// here before the new match starts.
		modern = false;
		playerHit = false;
		hit = false;
		airstrike = false;
		j = i = shoty = shotx = shotCnt = 0;
		killedPlayerShip = killedEnemyShip = 0;

		if(Application.loadedLevelName == "game_scene_modern_cpu" || Application.loadedLevelName == "game_scene_modern_2players")
		{
			modern = true;
		}
		else
		{
			modern = false;
		}

		// Looked up by name once; it is animated only in modern scenes.
		sonarDot = GameObject.Find("Dot");

		direction = 1;
        // Integer Random.Range excludes its upper bound, so this gives 1 or 2, selecting AI or
        // AI2. player2Shoot rerolls it every time a player 1 ship sinks.
        aiMode = UnityEngine.Random.Range(1, 3);

		// Only the three CPU scenes count as CPU games; every other scene name is treated as
		// two-player.
		if(Application.loadedLevelName == "game_scene_antique_cpu" || Application.loadedLevelName == "game_scene_medieval_cpu" || Application.loadedLevelName == "game_scene_modern_cpu")
		{
			cpu = true;
		}
		else
		{
			cpu = false;
		}

		playerHit = false;

		//Количество палуб у кораблей игрока
		lives14 = lives13 = lives12 = lives11 = 1;
		lives23 = lives22 = lives21 = 2;
		lives31 = lives32 = 3;
		lives41 = 4;

		//Количество палуб у кораблей CPU
		lives14cpu = lives13cpu = lives12cpu = lives11cpu = 1;
		lives23cpu = lives22cpu = lives21cpu = 2;
		lives31cpu = lives32cpu = 3;
		lives41cpu = 4;

		shipCount = shipCountCPU = 10; //количество кораблей, на игроке 1 и игроке 2

		// GameObject.Find skips inactive objects and returns null for a missing one, and
		// GetComponent on that null would throw. Both labels must therefore exist and be active
		// when Start runs.
		playerShipsCountLabel = GameObject.Find("PlayerShipsCountLabel").GetComponent<UILabel>();
		enemyShipsCountLabel = GameObject.Find("EnemyShipsCountLabel").GetComponent<UILabel>();

		//--------------------------------------------------------------------------------------------------------------------------

		ship11 = GameObject.Find("ship11");
		ship12 = GameObject.Find("ship12");
		ship13 = GameObject.Find("ship13");
		ship14 = GameObject.Find("ship14");
		ship21 = GameObject.Find("ship21");
		ship22 = GameObject.Find("ship22");
		ship23 = GameObject.Find("ship23");
		ship31 = GameObject.Find("ship31");
		ship32 = GameObject.Find("ship32");
		ship41 = GameObject.Find("ship41");

		// GameObject.Find only sees active objects, so the opponent's ships must be active at this
		// point. They are deactivated only at the end of Start, after being found and positioned.
		ship11e = GameObject.Find("ship11e");
		ship12e = GameObject.Find("ship12e");
		ship13e = GameObject.Find("ship13e");
		ship14e = GameObject.Find("ship14e");
		ship21e = GameObject.Find("ship21e");
		ship22e = GameObject.Find("ship22e");
		ship23e = GameObject.Find("ship23e");
		ship31e = GameObject.Find("ship31e");
		ship32e = GameObject.Find("ship32e");
		ship41e = GameObject.Find("ship41e");

		// Catapults are found by capitalised names carrying the same digits as their ships.
		catapult11 = GameObject.Find("Catapult11");
		catapult12 = GameObject.Find("Catapult12");
		catapult13 = GameObject.Find("Catapult13");
		catapult14 = GameObject.Find("Catapult14");
		catapult21 = GameObject.Find("Catapult21");
		catapult22 = GameObject.Find("Catapult22");
		catapult23 = GameObject.Find("Catapult23");
		catapult31 = GameObject.Find("Catapult31");
		catapult32 = GameObject.Find("Catapult32");
		catapult41 = GameObject.Find("Catapult41");

		catapult11e = GameObject.Find("Catapult11e");
		catapult12e = GameObject.Find("Catapult12e");
		catapult13e = GameObject.Find("Catapult13e");
		catapult14e = GameObject.Find("Catapult14e");
		catapult21e = GameObject.Find("Catapult21e");
		catapult22e = GameObject.Find("Catapult22e");
		catapult23e = GameObject.Find("Catapult23e");
		catapult31e = GameObject.Find("Catapult31e");
		catapult32e = GameObject.Find("Catapult32e");
		catapult41e = GameObject.Find("Catapult41e");

		// burn is the sprite cycled by burnAni; burnRoot is the transform that each flight swings.
		burnRoot = GameObject.Find("BurnRoot");
		burn = GameObject.Find("Burn").GetComponent<UISprite>();

		defBlocker = GameObject.Find("DefBlocker");

		camera2D = GameObject.Find("Camera2D");
		camera3D = GameObject.Find("Camera3D");

		// The stone starts parked at outPos, so it stays out of view until the first flight.
		stone = GameObject.Find("Stone").GetComponent<UISprite>();
		stone.transform.position = outPos;

		explosion = GameObject.Find("Explosion").GetComponent<UISprite>();
		
		splash = GameObject.Find("Splash").GetComponent<UISprite>();
		splash1 = GameObject.Find("Splash1").GetComponent<UISprite>();
		splash2 = GameObject.Find("Splash2").GetComponent<UISprite>();
		splash3 = GameObject.Find("Splash3").GetComponent<UISprite>();
		splash4 = GameObject.Find("Splash4").GetComponent<UISprite>();

		// Converts board positions into local positions in the 3D view. For example, a stored
		// position of (2, 1, 0) becomes (3.294, 1.647, 0).
		float boardTo3DScale = 1.647f;

		//Положение кораблей игрока в 3dView сцене
		ship11.transform.localPosition = boardTo3DScale * RandomClick.shipPos[1, 1];
		ship12.transform.localPosition = boardTo3DScale * RandomClick.shipPos[1, 2];
		ship13.transform.localPosition = boardTo3DScale * RandomClick.shipPos[1, 3];
		ship14.transform.localPosition = boardTo3DScale * RandomClick.shipPos[1, 4];
		ship21.transform.localPosition = boardTo3DScale * RandomClick.shipPos[2, 1];
		ship22.transform.localPosition = boardTo3DScale * RandomClick.shipPos[2, 2];
		ship23.transform.localPosition = boardTo3DScale * RandomClick.shipPos[2, 3];
		ship31.transform.localPosition = boardTo3DScale * RandomClick.shipPos[3, 1];
		ship32.transform.localPosition = boardTo3DScale * RandomClick.shipPos[3, 2];
		// The four-decker's position and rotation come from column 0 of row 4. The other ships use
		// columns 1 to 4 of the row matching their deck count.
		ship41.transform.localPosition = boardTo3DScale * RandomClick.shipPos[4, 0];

		//Положение кораблей игрока 2 в 3dView сцене
		ship11e.transform.localPosition = boardTo3DScale * CPUShipPos.CPUshipPos[1, 1];
		ship12e.transform.localPosition = boardTo3DScale * CPUShipPos.CPUshipPos[1, 2];
		ship13e.transform.localPosition = boardTo3DScale * CPUShipPos.CPUshipPos[1, 3];
		ship14e.transform.localPosition = boardTo3DScale * CPUShipPos.CPUshipPos[1, 4];
		ship21e.transform.localPosition = boardTo3DScale * CPUShipPos.CPUshipPos[2, 1];
		ship22e.transform.localPosition = boardTo3DScale * CPUShipPos.CPUshipPos[2, 2];
		ship23e.transform.localPosition = boardTo3DScale * CPUShipPos.CPUshipPos[2, 3];
		ship31e.transform.localPosition = boardTo3DScale * CPUShipPos.CPUshipPos[3, 1];
		ship32e.transform.localPosition = boardTo3DScale * CPUShipPos.CPUshipPos[3, 2];
		// The opponent's fleet is placed the same way from CPUShipPos, with the same scale and the
		// same slot for the four-decker.
		ship41e.transform.localPosition = boardTo3DScale * CPUShipPos.CPUshipPos[4, 0];


		//Углы поворота кораблей игрока в 3dView сцене
		ship11.transform.eulerAngles = RandomClick.shipRot[1, 1];
		ship12.transform.eulerAngles = RandomClick.shipRot[1, 2];
		ship13.transform.eulerAngles = RandomClick.shipRot[1, 3];
		ship14.transform.eulerAngles = RandomClick.shipRot[1, 4];
		ship21.transform.eulerAngles = RandomClick.shipRot[2, 1];
		ship22.transform.eulerAngles = RandomClick.shipRot[2, 2];
		ship23.transform.eulerAngles = RandomClick.shipRot[2, 3];
		ship31.transform.eulerAngles = RandomClick.shipRot[3, 1];
		ship32.transform.eulerAngles = RandomClick.shipRot[3, 2];
		// These rotations matter later: shipDown checks whether eulerAngles.z is exactly 0 to
		// choose which axis its sinking effects run along.
		ship41.transform.eulerAngles = RandomClick.shipRot[4, 0];

		//Углы поворота кораблей игрока 2 в 3dView сцене
		ship11e.transform.eulerAngles = CPUShipPos.CPUshipRot[1, 1];
		ship12e.transform.eulerAngles = CPUShipPos.CPUshipRot[1, 2];
		ship13e.transform.eulerAngles = CPUShipPos.CPUshipRot[1, 3];
		ship14e.transform.eulerAngles = CPUShipPos.CPUshipRot[1, 4];
		ship21e.transform.eulerAngles = CPUShipPos.CPUshipRot[2, 1];
		ship22e.transform.eulerAngles = CPUShipPos.CPUshipRot[2, 2];
		ship23e.transform.eulerAngles = CPUShipPos.CPUshipRot[2, 3];
		ship31e.transform.eulerAngles = CPUShipPos.CPUshipRot[3, 1];
		ship32e.transform.eulerAngles = CPUShipPos.CPUshipRot[3, 2];
		ship41e.transform.eulerAngles = CPUShipPos.CPUshipRot[4, 0];

		//Делаем катапульты дочерними объектами кораблей в 3dView сцене
		catapult11.transform.parent = ship11.transform;
		catapult12.transform.parent = ship12.transform;
		catapult13.transform.parent = ship13.transform;
		catapult14.transform.parent = ship14.transform;
		catapult21.transform.parent = ship21.transform;
		catapult22.transform.parent = ship22.transform;
		catapult23.transform.parent = ship23.transform;
		catapult31.transform.parent = ship31.transform;
		catapult32.transform.parent = ship32.transform;
		catapult41.transform.parent = ship41.transform;

		// The opponent's catapults are parented the same way, so firePlayer2 animates a catapult
		// that sits on one of the opponent's surviving ships.
		catapult11e.transform.parent = ship11e.transform;
		catapult12e.transform.parent = ship12e.transform;
		catapult13e.transform.parent = ship13e.transform;
		catapult14e.transform.parent = ship14e.transform;
		catapult21e.transform.parent = ship21e.transform;
		catapult22e.transform.parent = ship22e.transform;
		catapult23e.transform.parent = ship23e.transform;
		catapult31e.transform.parent = ship31e.transform;
		catapult32e.transform.parent = ship32e.transform;
		catapult41e.transform.parent = ship41e.transform;

		//Помещаем катапульты в положение (0,0,0) относительно своего родителя, т.е. корабля
		catapult11.transform.localPosition = new Vector3(0f, 0f, 0f);
		catapult12.transform.localPosition = new Vector3(0f, 0f, 0f);
		catapult13.transform.localPosition = new Vector3(0f, 0f, 0f);
		catapult14.transform.localPosition = new Vector3(0f, 0f, 0f);
		catapult21.transform.localPosition = new Vector3(0f, 0f, 0f);
		catapult22.transform.localPosition = new Vector3(0f, 0f, 0f);
		catapult23.transform.localPosition = new Vector3(0f, 0f, 0f);
		catapult31.transform.localPosition = new Vector3(0f, 0f, 0f);
		catapult32.transform.localPosition = new Vector3(0f, 0f, 0f);
		catapult41.transform.localPosition = new Vector3(0f, 0f, 0f);

		// A zero local position places each catapult exactly on its ship's origin.
		catapult11e.transform.localPosition = new Vector3(0f, 0f, 0f);
		catapult12e.transform.localPosition = new Vector3(0f, 0f, 0f);
		catapult13e.transform.localPosition = new Vector3(0f, 0f, 0f);
		catapult14e.transform.localPosition = new Vector3(0f, 0f, 0f);
		catapult21e.transform.localPosition = new Vector3(0f, 0f, 0f);
		catapult22e.transform.localPosition = new Vector3(0f, 0f, 0f);
		catapult23e.transform.localPosition = new Vector3(0f, 0f, 0f);
		catapult31e.transform.localPosition = new Vector3(0f, 0f, 0f);
		catapult32e.transform.localPosition = new Vector3(0f, 0f, 0f);
		catapult41e.transform.localPosition = new Vector3(0f, 0f, 0f);

		//Выключаем видимость кораблей игрока 2 в 3dView сцене
		ship11e.SetActive(false);
		ship12e.SetActive(false);
		ship13e.SetActive(false);
		ship14e.SetActive(false);
		ship21e.SetActive(false);
		ship22e.SetActive(false);
		ship23e.SetActive(false);
		ship31e.SetActive(false);
		ship32e.SetActive(false);
		ship41e.SetActive(false);

		//Анимируем начальный уход 2D вида вправо
		if (cpu)
		{
			// Against the CPU, the 2D view slides out to x = -1100 over 1 second, then after a
			// 3-second delay slides back to x = -88 over 1.5 seconds. These are the same closed
			// and open positions camera2DAnimation uses.
			LeanTween.moveLocalX(camera2D.gameObject, -1100f, 1f).setEase(LeanTweenType.easeInOutSine); 
			LeanTween.moveLocalX(camera2D.gameObject, -88f, 1.5f).setEase(LeanTweenType.easeInOutSine).setDelay(3f);
		}


		// Started once and never stopped, so the burn sprite keeps cycling for as long as this
		// object is active.
		StartCoroutine(burnAni());

		// Each era has its own target, hit and miss sprites, shared by the CPU scene and the
		// two-player scene of that era.
		if(Application.loadedLevelName == "game_scene_antique_cpu" || Application.loadedLevelName == "game_scene_antique_2players")
		{
			targ = "ancient_target";
			cross = "ancient_cross";
			dot = "ancient_dot";
		}
		else if(Application.loadedLevelName == "game_scene_medieval_cpu" || Application.loadedLevelName == "game_scene_medieval_2players")
		{
			targ = "medieval_target";
			cross = "medieval_cross";
			dot = "medieval_dot";
		}
		else if(Application.loadedLevelName == "game_scene_modern_cpu" || Application.loadedLevelName == "game_scene_modern_2players")
		{
			targ = "modern_target";
			cross = "modern_cross";
			dot = "modern_dot";
		}

		// Reports the level start, with the mode taken from the scene name; scenes outside these
		// six report nothing.
		if(Application.loadedLevelName == "game_scene_antique_cpu" || Application.loadedLevelName == "game_scene_medieval_cpu" || Application.loadedLevelName == "game_scene_modern_cpu")
		{
			AMAnalytics.EventManager.StartLevel(Application.loadedLevelName, "Player VS CPU");
		}
		else if(Application.loadedLevelName == "game_scene_antique_2players" || Application.loadedLevelName == "game_scene_medieval_2players" || Application.loadedLevelName == "game_scene_modern_2players")
		{
			AMAnalytics.EventManager.StartLevel(Application.loadedLevelName, "Player VS Player");
		}

	}

	void Update()
	{
	}


	//Анимация результата попадания в остров
	IEnumerator burnAni()
	{
		// Four frames 0.03 seconds apart make a 0.12-second loop, which runs until the object is
		// deactivated or destroyed.
		float del = 0.03f;
		while (true)
		{
			burn.spriteName = "rock_brn1";
			yield return new WaitForSeconds(del);
			burn.spriteName = "rock_brn2";
			yield return new WaitForSeconds(del);
			burn.spriteName = "rock_brn3";
			yield return new WaitForSeconds(del);
			burn.spriteName = "rock_brn4";
			yield return new WaitForSeconds(del);
		}
	}

	//Первый игрок
	public void player1(int x, int y)
	{
		// Player 1's input cells are named y * 100 + x, so x = 5, y = 3 gives "305". The cell is
		// looked up before the shot is scored.
		string str = (y * 100 + x).ToString();
		UISprite hit = GameObject.Find(str).GetComponent<UISprite>();

		// Shows player 1's surviving ships and hides the opponent's, so the 3D view shows the side
		// that is firing.
		player1Active(true);
		player2Active(false);

		// player1Shoot both scores the cell and marks it, so clicking the same cell again returns
		// -2.
		int key = player1Shoot(x, y); //1-попадание, 0-мимо, (-2)-уже били сюда

		if (key == 1) //Попал
		{
			defBlocker.transform.localPosition = new Vector3(30f, -30f, 0f); //Прячем DefBlcoker за экран временно

			// The clicked cell shows the target sprite while the flight plays; the flight
			// coroutine later replaces it with the hit or miss sprite.
			hit.spriteName = targ;
			hit.animation.Play("TargetRot");

			SoundPlay.instance.playHorn();
			// rightleft plays the hit and then reopens the 2D view. Because playerHit is true,
			// camera2DAnimation leaves the move with player 1.
			StartCoroutine(camera3DAnimation("rightleft", x, y));

			playerHit = true; //Игрок 1 попал
		}
		else if (key == 0) //Мимо 
		{
			playerHit = false; //Мимо

			defBlocker.transform.localPosition = new Vector3(30f, -30f, 0f); //Прячем DefBlokcer за экран временно

			hit.spriteName = targ;
			hit.animation.Play("TargetRot");

			SoundPlay.instance.playHorn();
			// right plays the miss and then hands the turn over: to AI or AI2 against the CPU, or
			// to player 2 through the open2 view.
			StartCoroutine(camera3DAnimation("right", x, y));
		}
		else if (key == -2) { SoundPlay.instance.playHorn(); } //Уже сюда били
	}

	//Проверка игрока 1
	int player1Shoot(int x, int y)
	{
		// Compares the opponent's board cell with each ship code, with the four-decker stored as
		// 4. A hit sets the cell to -2 and takes one deck off that ship. Any other value except -2
		// counts as a miss and is also set to -2, so each cell scores only once. Example: a cell
		// holding 22 with lives22cpu at 2 returns 1 and leaves lives22cpu at 1; the next hit on
		// its other deck sinks it.
		if (CPUShipPos.b[x, y] == 4) //4-х палубник
		{
			CPUShipPos.b[x, y] = -2; lives41cpu--;
			// On the last deck, the sinking is passed to the flight coroutine through airstrike
			// and killedEnemyShip, and activate waits for the landing before showing the ship. The
			// cells listed in its CPUpos table are marked later by checkKilledShip, not here.
			if (lives41cpu < 1) { airstrike = true; killedEnemyShip = 41; StartCoroutine(activate(ship41e)); }
			return 1;

		}
		else if (CPUShipPos.b[x, y] == 32) //3-х палубник 2-й
		{
			CPUShipPos.b[x, y] = -2; lives32cpu--;
			if (lives32cpu < 1) { airstrike = true; killedEnemyShip = 32; StartCoroutine(activate(ship32e)); }
			return 1;
		}
		else if (CPUShipPos.b[x, y] == 31) //3-х палубник 1-й
		{
			CPUShipPos.b[x, y] = -2; lives31cpu--;
			if (lives31cpu < 1) { airstrike = true; killedEnemyShip = 31; StartCoroutine(activate(ship31e)); }
			return 1;
		}
		else if (CPUShipPos.b[x, y] == 23) //2-х палубник 3-й
		{
			CPUShipPos.b[x, y] = -2; lives23cpu--;
			if (lives23cpu < 1) { airstrike = true; killedEnemyShip = 23; StartCoroutine(activate(ship23e)); }
			return 1;
		}
		else if (CPUShipPos.b[x, y] == 22) //2-х палубник 2-й
		{
			CPUShipPos.b[x, y] = -2; lives22cpu--;
			if (lives22cpu < 1) { airstrike = true; killedEnemyShip = 22; StartCoroutine(activate(ship22e)); }
			return 1;
		}
		else if (CPUShipPos.b[x, y] == 21) //2-х палубник 1-й
		{
			CPUShipPos.b[x, y] = -2; lives21cpu--;
			if (lives21cpu < 1) { airstrike = true; killedEnemyShip = 21; StartCoroutine(activate(ship21e)); }
			return 1;
		}
		else if (CPUShipPos.b[x, y] == 14) //1-палубник 4-й
		{
			CPUShipPos.b[x, y] = -2; lives14cpu--;
			if (lives14cpu < 1) { airstrike = true; killedEnemyShip = 14; StartCoroutine(activate(ship14e)); }
			return 1;
		}
		else if (CPUShipPos.b[x, y] == 13) //1-палубник 3-й
		{
			CPUShipPos.b[x, y] = -2; lives13cpu--;
			if (lives13cpu < 1) { airstrike = true; killedEnemyShip = 13; StartCoroutine(activate(ship13e)); }
			return 1;
		}
		else if (CPUShipPos.b[x, y] == 12) //1-палубник 2-й
		{
			CPUShipPos.b[x, y] = -2; lives12cpu--;
			if (lives12cpu < 1) { airstrike = true; killedEnemyShip = 12; StartCoroutine(activate(ship12e)); }
			return 1;
		}
		else if (CPUShipPos.b[x, y] == 11) //1-палубник 1-й
		{
			CPUShipPos.b[x, y] = -2; lives11cpu--;
			if (lives11cpu < 1) { airstrike = true; killedEnemyShip = 11; StartCoroutine(activate(ship11e)); }
			return 1;
		}
		else if (CPUShipPos.b[x, y] == -2) { return -2; }
		else
		{
			// Open water also becomes -2, so firing there again returns -2.
			CPUShipPos.b[x, y] = -2; return 0;
		}
	}

	//Второй игрок
	public void player2(int x, int y)
	{
		// Player 2's input cells are offset by 10000, so x = 5, y = 3 gives "10305".
		string str = (10000 + y * 100 + x).ToString();
		UISprite hit = GameObject.Find(str).GetComponent<UISprite>();

		// Mirror of player1: the opponent's surviving ships are shown and player 1's are hidden.
		player2Active(true);
		player1Active(false);

		// Scored by player2Shoot, the same method the AI uses. A human player 2 therefore also
		// changes hit, and on a sinking also aiMode and shotCnt.
		int key = player2Shoot(x, y); //1-попадание, 0-мимо, (-2)-уже били сюда

		if (key == 1) //Попал
		{
			playerHit = true; //Игрок 2 попал

			defBlocker.transform.localPosition = new Vector3(30f, -30f, 0f); //Прячем DefBlcoker за экран временно

			hit.spriteName = targ;
			hit.animation.Play("TargetRot");

			SoundPlay.instance.playHorn();
			// leftright plays the hit and then opens player 2's view again; the turn stays with
			// player 2 because playerHit is true.
			StartCoroutine(camera3DAnimation("leftright", x, y));
		}
		else if (key == 0) //Мимо 
		{
			playerHit = false; //Игрок 2 не попал

			defBlocker.transform.localPosition = new Vector3(30f, -30f, 0f); //Прячем DefBlokcer за экран временно

			hit.spriteName = targ;
			hit.animation.Play("TargetRot");

			SoundPlay.instance.playHorn();
			// left plays the miss and then opens the 2D view for player 1 through the open mode.
			StartCoroutine(camera3DAnimation("left", x, y));
		}
		else if (key == -2) { SoundPlay.instance.playHorn(); } //Уже сюда били
	}

	//CPU Tactics #1
	IEnumerator AI()//Тактика преследования с более возвышенным алгоритмом
	{
		// Holds the result of the latest shot; the loop below repeats only for -2, a cell that was
		// already shot.
		int enemyKey;

		// Each pass fires at one cell, and a result of 1 or 0 ends the coroutine. The flight
		// sequence it starts calls AI or AI2 again when the CPU keeps the turn or next gets it.
		do //Вычисляем точку следующего выстрела
		{
			// Steps 1 to 3 fire 1, 2 and 3 columns to the right of the anchor (shotx, shoty), and
			// steps 4 to 6 the same distances to the left. Steps 7 to 9 move 1 to 3 rows in
			// increasing j, and steps 10 to 12 in decreasing j. The board spans columns 1 to 12
			// and rows 1 to 8; when a guard fails, i or j keeps the value it had from the previous
			// shot.
			if (shotCnt == 1) //Оптимальные значения для сокращения просчётов
			{
				if (shotx < 12) { i = shotx + 1; }
				j = shoty;

				enemyKey = player2Shoot(i, j);
			}
			else if (shotCnt == 2) //Ось ОХ
			{
				if (shotx < 11) { i = shotx + 2; }
				j = shoty;

				enemyKey = player2Shoot(i, j);
			}
			else if (shotCnt == 3) { if (shotx < 10) { i = shotx + 3; } j = shoty; enemyKey = player2Shoot(i, j); }//Ось ОХ
			else if (shotCnt == 4) { if (shotx > 1) { i = shotx - 1; } j = shoty; enemyKey = player2Shoot(i, j); }//Ось ОХ
			else if (shotCnt == 5) { if (shotx > 2) { i = shotx - 2; } j = shoty; enemyKey = player2Shoot(i, j); }//Ось ОХ
			else if (shotCnt == 6) { if (shotx > 3) { i = shotx - 3; } j = shoty; enemyKey = player2Shoot(i, j); }//Ось ОХ
			else if (shotCnt == 7) { i = shotx; if (shoty < 8) { j = shoty + 1; } enemyKey = player2Shoot(i, j); }//Ось ОY
			else if (shotCnt == 8) { i = shotx; if (shoty < 7) { j = shoty + 2; } enemyKey = player2Shoot(i, j); }//Ось ОY
			else if (shotCnt == 9) { i = shotx; if (shoty < 6) { j = shoty + 3; } enemyKey = player2Shoot(i, j); }//Ось ОY
			else if (shotCnt == 10) { i = shotx; if (shoty > 1) { j = shoty - 1; } enemyKey = player2Shoot(i, j); }//Ось ОY
			else if (shotCnt == 11) { i = shotx; if (shoty > 2) { j = shoty - 2; } enemyKey = player2Shoot(i, j); }//Ось ОY
			else if (shotCnt == 12) { i = shotx; if (shoty > 3) { j = shoty - 3; } enemyKey = player2Shoot(i, j); }//Ось ОY

			else //Если не попадал или только начинается стратегия
			{
				// Integer Random.Range excludes the upper bound, so the column falls in 1..12 and
				// the row in 1..8.
				i = UnityEngine.Random.Range(1, 13);
				j = UnityEngine.Random.Range(1, 9);

				enemyKey = player2Shoot(i, j);

				// Only a random shot moves the anchor, so every hunt step is measured from the
				// random shot that first found the ship.
				shotx = i; shoty = j;
			}

			if (enemyKey == 1) //Компьютер попал
			{
				// Advances to the next step along the current ray. If this hit sank the ship,
				// player2Shoot has already cleared hit, so the counter and the axis are reset and
				// the next shot is random again, its hunt starting on the first axis.
				shotCnt++;
				if (hit == false) { shotCnt = 0; direction = 1; } //Если случайно попали сквозь выжившие корабли, то обнуляем счётчик
				// While player 1 still has ships, the hit sequence ends by starting AI or AI2
				// again, so the CPU fires once more after each hit.
				StartCoroutine(camera3DAnimation("leftright", i, j));
			}
			else if (enemyKey == 0) //Компьютер промахнулся
			{
				// A miss while a ship is wounded turns the hunt. The first miss jumps to step 4
				// and sets direction 2. After that, a miss at step 10 or higher goes to 7 and any
				// other miss goes to 10. Trace: random hit, step 1 misses so step 4; step 4 misses
				// so step 10; step 10 misses so step 7. A hit at any step simply moves on to the
				// next step.
				if (hit)
				{
					if (direction == 1)
					{
						shotCnt = 4;
						direction = 2;
					}
					else //Если уже били по горизонтали, то перебираем вертикаль
					{
						if (shotCnt >= 10) { shotCnt = 7; }
						else { shotCnt = 10; }
					}
				}
				else 
				{ 
					shotCnt = 0; direction = 1;
				} //Нет попаданий вообще - обнуляем счётчик
				// left plays the miss and then reopens the 2D view, giving player 1 the turn.
				StartCoroutine(camera3DAnimation("left", i, j));
			}
			else if (enemyKey == -2) //Уже сюда били, пропуск
			{
				// An already-shot cell turns the hunt like a miss but fires no flight, and the
				// loop tries again at once. Here only step 10 exactly goes to 7, so step 11 or 12,
				// for example, goes back to 10.
				if (hit)
				{
					if (direction == 1)
					{
						shotCnt = 4;
						direction = 2;
					}
					else //Если уже били по горизонтали, то перебираем вертикаль
					{
						if (shotCnt == 10) { shotCnt = 7; }
						else { shotCnt = 10; }
					}
				}
				else { shotCnt = 0; direction = 1; } //Нет попаданий вообще - обнуляем счётчик
			}

			// Retries are spaced by one fixed timestep, so a run of already-shot cells is spread
			// over several frames.
			yield return new WaitForSeconds(Time.fixedDeltaTime);

		} while (enemyKey == -2); //Уже били сюда, пропуск
	}

	//CPU Tactics #2
	IEnumerator AI2()//Тактика преследования с более возвышенным алгоритмом
	{
		// Same hunt as AI with the axes swapped: steps 1 to 6 move along j and steps 7 to 12 move
		// along i.
		int enemyKey;

		do //Вычисляем точку следующего выстрела
		{
			if (shotCnt == 1) { i = shotx; if (shoty < 8) { j = shoty + 1; } enemyKey = player2Shoot(i, j); }//Ось ОY
			else if (shotCnt == 2) { i = shotx; if (shoty < 7) { j = shoty + 2; } enemyKey = player2Shoot(i, j); }//Ось ОY
			else if (shotCnt == 3) { i = shotx; if (shoty < 6) { j = shoty + 3; } enemyKey = player2Shoot(i, j); }//Ось ОY
			else if (shotCnt == 4) { i = shotx; if (shoty > 1) { j = shoty - 1; } enemyKey = player2Shoot(i, j); }//Ось ОY
			else if (shotCnt == 5) { i = shotx; if (shoty > 2) { j = shoty - 2; } enemyKey = player2Shoot(i, j); }//Ось ОY
			else if (shotCnt == 6) { i = shotx; if (shoty > 3) { j = shoty - 3; } enemyKey = player2Shoot(i, j); }//Ось ОY
			else if (shotCnt == 7)//Оптимальные значения для сокращения просчётов
			{
				if (shotx < 12) { i = shotx + 1; }
				j = shoty;

				enemyKey = player2Shoot(i, j);
			}
			else if (shotCnt == 8)//Ось ОХ
			{
				if (shotx < 11) { i = shotx + 2; }
				j = shoty;

				enemyKey = player2Shoot(i, j);
			}
			else if (shotCnt == 9) { if (shotx < 10) { i = shotx + 3; } j = shoty; enemyKey = player2Shoot(i, j); }//Ось ОХ
			else if (shotCnt == 10) { if (shotx > 1) { i = shotx - 1; } j = shoty; enemyKey = player2Shoot(i, j); }//Ось ОХ
			else if (shotCnt == 11) { if (shotx > 2) { i = shotx - 2; } j = shoty; enemyKey = player2Shoot(i, j); }//Ось ОХ
			else if (shotCnt == 12) { if (shotx > 3) { i = shotx - 3; } j = shoty; enemyKey = player2Shoot(i, j); }//Ось ОХ

			else //Если не попадал или только начинается стратегия
			{
				i = UnityEngine.Random.Range(1, 13);
				j = UnityEngine.Random.Range(1, 9);

				enemyKey = player2Shoot(i, j);

				shotx = i; shoty = j;
			}

			// Same follow-up as in AI: go on to the next step, or return to random shots when this
			// hit sank the ship and player2Shoot cleared hit.
			if (enemyKey == 1) //Компьютер попал
			{
				shotCnt++;
				if (hit == false) { shotCnt = 0; direction = 1; } //Если случайно попали сквозь выжившие корабли, то обнуляем счётчик
				StartCoroutine(camera3DAnimation("leftright", i, j));
			}
			else if (enemyKey == 0) //Компьютер промахнулся
			{
				// The turn values are the same as in AI, so here the first miss jumps to step 4
				// (decreasing j). Later misses then alternate between step 10 (decreasing i) and
				// step 7 (increasing i).
				if (hit)
				{
					if (direction == 1)
					{
						shotCnt = 4;
						direction = 2;
					}
					else //Если уже били по горизонтали, то перебираем вертикаль
					{
						if (shotCnt >= 10) { shotCnt = 7; }
						else { shotCnt = 10; }
					}
				}
				else { shotCnt = 0; direction = 1; } //Нет попаданий вообще - обнуляем счётчик
				StartCoroutine(camera3DAnimation("left", i, j));
			}
			else if (enemyKey == -2) //Уже сюда били, пропуск
			{
				if (hit)
				{
					if (direction == 1)
					{
						shotCnt = 4;
						direction = 2;
					}
					else //Если уже били по горизонтали, то перебираем вертикаль
					{
						if (shotCnt == 10) { shotCnt = 7; }
						else { shotCnt = 10; }
					}
				}
				else { shotCnt = 0; direction = 1; } //Нет попаданий вообще - обнуляем счётчик
			}

			yield return new WaitForSeconds(Time.fixedDeltaTime);

		} while (enemyKey == -2); //Уже били сюда, пропуск
	}

	/// <summary>
	/// Scores a shot on player 1's board, for the AI and for a human player 2 alike. A hit sets the
	/// cell to -2, takes off a deck and raises hit. If that was the last deck, it rerolls aiMode,
	/// resets shotCnt, clears hit and flags the sinking. It also sets to -2 every board cell whose
	/// entry in that ship's pos table is -1, so later shots there return -2.
	/// </summary>
	int player2Shoot(int x, int y)
	{
		if (RandomClick.b[x, y] == 4) //4-х палубник
		{
			RandomClick.b[x, y] = -2; lives41--; hit = true;

			if (lives41 < 1) //Проиграл 
			{
				// Choosing the tactic again after every sinking means the next hunt may use either
				// AI or AI2. direction is not reset here; AI and AI2 reset it when they find hit
				// cleared after a hit.
				aiMode = UnityEngine.Random.Range(1, 3);
				airstrike = true; shotCnt = 0; hit = false; StartCoroutine(activate(ship41)); killedPlayerShip = 41;
				for (int xx = 1; xx < 13; xx++)
				{
					for (int yy = 1; yy < 9; yy++)
					{
						// Scans board cells 1..12 by 1..8. After the sinking effect,
						// checkKilledShip repeats this marking on the player side and also paints
						// those cells.
						if (RandomClick.pos41[xx, yy] == -1) { RandomClick.b[xx, yy] = -2; }
					}
				}
			}

			return 1;
		}
		else if (RandomClick.b[x, y] == 32) //3-х палубник
		{
			RandomClick.b[x, y] = -2; lives32--; hit = true;

			if (lives32 < 1) //Проиграл 
			{
				aiMode = UnityEngine.Random.Range(1, 3);
				airstrike = true; shotCnt = 0; hit = false; StartCoroutine(activate(ship32)); killedPlayerShip = 32;
				for (int xx = 1; xx < 13; xx++)
				{
					for (int yy = 1; yy < 9; yy++)
					{
						if (RandomClick.pos32[xx, yy] == -1) { RandomClick.b[xx, yy] = -2; }
					}
				}
			}

			return 1;
		}
		else if (RandomClick.b[x, y] == 31) //3-х палубник
		{
			RandomClick.b[x, y] = -2; lives31--; hit = true;

			if (lives31 < 1) //Проиграл 
			{
				aiMode = UnityEngine.Random.Range(1, 3);
				airstrike = true; shotCnt = 0; hit = false; StartCoroutine(activate(ship31)); killedPlayerShip = 31;
				for (int xx = 1; xx < 13; xx++)
				{
					for (int yy = 1; yy < 9; yy++)
					{
						if (RandomClick.pos31[xx, yy] == -1) { RandomClick.b[xx, yy] = -2; }
					}
				}
			}

			return 1;
		}
		else if (RandomClick.b[x, y] == 23) //2-х палубник
		{
			RandomClick.b[x, y] = -2; lives23--; hit = true;

			if (lives23 < 1) //Проиграл 
			{
				aiMode = UnityEngine.Random.Range(1, 3);
				airstrike = true; shotCnt = 0; hit = false; StartCoroutine(activate(ship23)); killedPlayerShip = 23;
				for (int xx = 1; xx < 13; xx++)
				{
					for (int yy = 1; yy < 9; yy++)
					{
						if (RandomClick.pos23[xx, yy] == -1) { RandomClick.b[xx, yy] = -2; }
					}
				}
			}

			return 1;
		}
		else if (RandomClick.b[x, y] == 22) //2-х палубник
		{
			RandomClick.b[x, y] = -2; lives22--; hit = true;

			if (lives22 < 1) //Проиграл 
			{
				aiMode = UnityEngine.Random.Range(1, 3);
				shotCnt = 0; hit = false; airstrike = true; StartCoroutine(activate(ship22)); killedPlayerShip = 22;
				for (int xx = 1; xx < 13; xx++)
				{
					for (int yy = 1; yy < 9; yy++)
					{
						if (RandomClick.pos22[xx, yy] == -1) { RandomClick.b[xx, yy] = -2; }
					}
				}
			}

			return 1;
		}
		else if (RandomClick.b[x, y] == 21) //2-х палубник
		{
			RandomClick.b[x, y] = -2; lives21--; hit = true;

			if (lives21 < 1) //Проиграл 
			{
				aiMode = UnityEngine.Random.Range(1, 3);
				shotCnt = 0; hit = false; airstrike = true; StartCoroutine(activate(ship21)); killedPlayerShip = 21;
				for (int xx = 1; xx < 13; xx++)
				{
					for (int yy = 1; yy < 9; yy++)
					{
						if (RandomClick.pos21[xx, yy] == -1) { RandomClick.b[xx, yy] = -2; }
					}
				}
			}

			return 1;
		}
		else if (RandomClick.b[x, y] == 14) //1-палубник
		{
			RandomClick.b[x, y] = -2; lives14--; hit = true;

			if (lives14 < 1) //Проиграл 
			{
				aiMode = UnityEngine.Random.Range(1, 3);
				airstrike = true; shotCnt = 0; hit = false; StartCoroutine(activate(ship14)); killedPlayerShip = 14;
				for (int xx = 1; xx < 13; xx++)
				{
					for (int yy = 1; yy < 9; yy++)
					{
						if (RandomClick.pos14[xx, yy] == -1) { RandomClick.b[xx, yy] = -2; }
					}
				}
			}

			return 1;
		}
		else if (RandomClick.b[x, y] == 13) //1-палубник
		{
			RandomClick.b[x, y] = -2; lives13--; hit = true;

			if (lives13 < 1) //Проиграл 
			{
				aiMode = UnityEngine.Random.Range(1, 3);
				airstrike = true; shotCnt = 0; hit = false; StartCoroutine(activate(ship13)); killedPlayerShip = 13;
				for (int xx = 1; xx < 13; xx++)
				{
					for (int yy = 1; yy < 9; yy++)
					{
						if (RandomClick.pos13[xx, yy] == -1) { RandomClick.b[xx, yy] = -2; }
					}
				}
			}

			return 1;
		}
		else if (RandomClick.b[x, y] == 12) //1-палубник
		{
			RandomClick.b[x, y] = -2; lives12--; hit = true;

			if (lives12 < 1) //Проиграл 
			{
				aiMode = UnityEngine.Random.Range(1, 3);
				airstrike = true; shotCnt = 0; hit = false; StartCoroutine(activate(ship12)); killedPlayerShip = 12;
				for (int xx = 1; xx < 13; xx++)
				{
					for (int yy = 1; yy < 9; yy++)
					{
						if (RandomClick.pos12[xx, yy] == -1) { RandomClick.b[xx, yy] = -2; }
					}
				}
			}

			return 1;
		}
		else if (RandomClick.b[x, y] == 11) //1-палубник
		{
			RandomClick.b[x, y] = -2; lives11--; hit = true;

			if (lives11 < 1) //Проиграл 
			{
				aiMode = UnityEngine.Random.Range(1, 3);
				airstrike = true; shotCnt = 0; hit = false; StartCoroutine(activate(ship11)); killedPlayerShip = 11;
				for (int xx = 1; xx < 13; xx++)
				{
					for (int yy = 1; yy < 9; yy++)
					{
						if (RandomClick.pos11[xx, yy] == -1) { RandomClick.b[xx, yy] = -2; }
					}
				}
			}

			return 1;
		}
		else if (RandomClick.b[x, y] == -2) { return -2; }
		else
		{
			// Any other value is a miss and becomes -2.
			RandomClick.b[x, y] = -2; return 0;
		}
	}

	//Игрок 1 Выстрел с попаданием
	IEnumerator fromPlayer1RocketFlightHit(int x, int y)
	{
		//Определяем позицию снаряда по камню
		if (lives41 > 0) { stone.transform.position = ship41.transform.position; }
		else if (lives32 > 0) { stone.transform.position = ship32.transform.position; }
		else if (lives31 > 0) { stone.transform.position = ship31.transform.position; }
		else if (lives23 > 0) { stone.transform.position = ship23.transform.position; }
		else if (lives22 > 0) { stone.transform.position = ship22.transform.position; }
		else if (lives21 > 0) { stone.transform.position = ship21.transform.position; }
		else if (lives14 > 0) { stone.transform.position = ship14.transform.position; }
		else if (lives13 > 0) { stone.transform.position = ship13.transform.position; }
		else if (lives12 > 0) { stone.transform.position = ship12.transform.position; }
		else stone.transform.position = ship11.transform.position;

		// The stone starts on player 1's first surviving ship in the order 41, 32, 31, 23, 22, 21,
		// 14, 13, 12, falling back to 11. firePlayer1 uses the same order, so the stone leaves
		// from the catapult that fired. It is then moved 0.22 lower in z, and in antique scenes
		// also 0.17 lower in x.
		if(Application.loadedLevelName == "game_scene_modern_cpu" || Application.loadedLevelName == "game_scene_modern_2players" || Application.loadedLevelName == "game_scene_medieval_cpu" || Application.loadedLevelName == "game_scene_medieval_2players")
		{
			stone.transform.position = new Vector3(stone.transform.position.x, stone.transform.position.y, stone.transform.position.z - 0.22f);
		}
		else
		{
			stone.transform.position = new Vector3(stone.transform.position.x - 0.17f, stone.transform.position.y, stone.transform.position.z - 0.22f);
		}

		//Определяем позицию взрыва по объекту мишени
		GameObject target = GameObject.Find((11000 + y * 100 + x).ToString());

		// The 3D target cell is named 11000 + y * 100 + x, for example "11305" for x = 5, y = 3.
		// The explosion sprite is placed there, 0.09 lower in z.
		explosion.transform.position = new Vector3(target.transform.position.x, target.transform.position.y, target.transform.position.z - 0.09f);

		//Время полёта пули 1.5
		float dist = (stone.transform.position - target.transform.position).sqrMagnitude / 7.4f;
		float tim = 1.5f + 0.1f * dist;

		// StartCoroutine runs this body synchronously up to its first yield, so cameraMoveTime is
		// already set when camera3DAnimation reads it after its 0.02-second wait.
		cameraMoveTime = tim;

		SoundPlay.instance.playFlyby();
		// x and y are tweened straight to the target. z rises to the peak over the first half of
		// the flight and falls back to 0 over the second half, which makes the arc.
		LeanTween.moveX(stone.gameObject, target.transform.position.x, tim);
		LeanTween.moveY(stone.gameObject, target.transform.position.y, tim);
		LeanTween.moveZ(stone.gameObject, -1f - 0.1f * dist, tim / 2).setEase(LeanTweenType.easeOutSine);
		LeanTween.moveZ(stone.gameObject, 0f, tim / 2).setEase(LeanTweenType.easeInQuad).setDelay(tim / 2);

		// burnRoot swings from 45 to -45 degrees over the flight; player 2's flights use 135 to
		// 225 instead.
		burnRoot.transform.localRotation = Quaternion.Euler(new Vector3(0f, 0f, 45f));
		LeanTween.rotateLocal(burnRoot.gameObject, new Vector3(0f, 0f, -45f), tim);

		yield return new WaitForSeconds(tim / 4); //Ждём 1/4 пути снаряда

		// In modern scenes, a quarter of the way into the flight, a CPU game plays the guidance
		// sound. A two-player game plays the emergency sound and the radar dot animation instead.
		if (modern)
		{
			if (cpu)
			{
				SoundPlay.instance.playGuidance();
			}
			else
			{
				SoundPlay.instance.playEmergency();

				sonarDot.animation.Play("RadarDotAni2");
			}
		}

		yield return new WaitForSeconds(3 * tim / 4); //Ждём, пока долетит снаряд

		// Cancels any tweens left on the stone so none of them can move it after it is parked at
		// outPos.
		LeanTween.cancel(stone.gameObject);

		yield return new WaitForSeconds(0.005f); //Секунда для завершения анимации долёта

		stone.transform.position = outPos; //Выкинули второй снаряд за экран

		// Both the 3D target cell and player 1's input cell get the hit sprite, replacing the
		// target sprite set when the cell was clicked.
		GameObject.Find((11000 + y * 100 + x).ToString()).GetComponent<UISprite>().spriteName = cross;
		GameObject.Find((y * 100 + x).ToString()).GetComponent<UISprite>().spriteName = cross;

		SoundPlay.instance.playExplosion();

		// If the shot sank a ship, airstrike is still true at this point. Lowering it here
		// releases the activate coroutine started by player1Shoot, which then shows the sunk ship.
		if (airstrike)
		{
			StartCoroutine(checkKilledShip("enemy", killedEnemyShip)); 
			airstrike = false;

			// The opponent's count and label drop only when the sinking shot lands, not when it is
			// scored.
			shipCountCPU--;
			enemyShipsCountLabel.text = shipCountCPU.ToString();
		}

		// This loop's i is a local variable that hides the static AI column i, so it does not
		// disturb the CPU hunt.
		for (int i = 0; i < 10; i++)
		{
			explosion.spriteName = "explode" + i;
			yield return new WaitForSeconds(0.05f);
		}

		// After the ten numbered frames, which take 0.5 seconds in all, explode91 is left as the
		// final frame.
		explosion.spriteName = "explode91";

		yield return new WaitForSeconds(1.5f);


		//Проверяем выжившие корабли
		if (shipCountCPU < 1)
		{
			// After a 1.5-second pause, a count below 1 ends the game. The result key names the
			// era and the winner, games_count is incremented, CPU games also increment
			// win_count_cpu, and the winlose scene is loaded. Scene names outside the six cases
			// record nothing.
			switch(Application.loadedLevelName)
			{
			case "game_scene_antique_cpu":
				PlayerPrefs.SetString("result", "ancient_win_cpu");
				PlayerPrefs.SetInt("games_count", PlayerPrefs.GetInt("games_count") + 1);
				PlayerPrefs.SetInt("win_count_cpu", PlayerPrefs.GetInt("win_count_cpu") + 1);
				backStartExit.instance.loadScene("winlose"); 

				AMAnalytics.EventManager.LevelWin(Application.loadedLevelName, "Player vs CPU");

				break;
			case "game_scene_medieval_cpu":
				PlayerPrefs.SetString("result", "medieval_win_cpu");
				PlayerPrefs.SetInt("games_count", PlayerPrefs.GetInt("games_count") + 1);
				PlayerPrefs.SetInt("win_count_cpu", PlayerPrefs.GetInt("win_count_cpu") + 1);
				backStartExit.instance.loadScene("winlose"); 

				AMAnalytics.EventManager.LevelWin(Application.loadedLevelName, "Player vs CPU");

				break;
			case "game_scene_modern_cpu":
				PlayerPrefs.SetString("result", "modern_win_cpu");
				PlayerPrefs.SetInt("games_count", PlayerPrefs.GetInt("games_count") + 1);
				PlayerPrefs.SetInt("win_count_cpu", PlayerPrefs.GetInt("win_count_cpu") + 1);
				backStartExit.instance.loadScene("winlose"); 

				AMAnalytics.EventManager.LevelWin(Application.loadedLevelName, "Player vs CPU");

				break;
			// Two-player wins do not touch the CPU win counter.
			case "game_scene_antique_2players":
				PlayerPrefs.SetString("result", "ancient_win_player1");
				PlayerPrefs.SetInt("games_count", PlayerPrefs.GetInt("games_count") + 1);
				backStartExit.instance.loadScene("winlose"); 

				AMAnalytics.EventManager.LevelWin(Application.loadedLevelName, "Player vs Player");

				break;
			case "game_scene_medieval_2players":
				PlayerPrefs.SetString("result", "medieval_win_player1");
				PlayerPrefs.SetInt("games_count", PlayerPrefs.GetInt("games_count") + 1);
				backStartExit.instance.loadScene("winlose"); 

				AMAnalytics.EventManager.LevelWin(Application.loadedLevelName, "Player vs Player");

				break;
			case "game_scene_modern_2players":
				PlayerPrefs.SetString("result", "modern_win_player1");
				PlayerPrefs.SetInt("games_count", PlayerPrefs.GetInt("games_count") + 1);
				backStartExit.instance.loadScene("winlose");

				AMAnalytics.EventManager.LevelWin(Application.loadedLevelName, "Player vs Player");

				break;
			}
		}

		yield return null;
	}

	//Игрок 1 Выстрел без попадания
	IEnumerator fromPlayer1RocketFlightOut(int x, int y)
	{
		//Определяем позицию снаряда по камню
		if (lives41 > 0) { stone.transform.position = ship41.transform.position; }
		else if (lives32 > 0) { stone.transform.position = ship32.transform.position; }
		else if (lives31 > 0) { stone.transform.position = ship31.transform.position; }
		else if (lives23 > 0) { stone.transform.position = ship23.transform.position; }
		else if (lives22 > 0) { stone.transform.position = ship22.transform.position; }
		else if (lives21 > 0) { stone.transform.position = ship21.transform.position; }
		else if (lives14 > 0) { stone.transform.position = ship14.transform.position; }
		else if (lives13 > 0) { stone.transform.position = ship13.transform.position; }
		else if (lives12 > 0) { stone.transform.position = ship12.transform.position; }
		else stone.transform.position = ship11.transform.position;

		// Same start point and offsets as the hit flight, so the stone again leaves from the ship
		// whose catapult firePlayer1 animated.
		if(Application.loadedLevelName == "game_scene_modern_cpu" || Application.loadedLevelName == "game_scene_modern_2players" || Application.loadedLevelName == "game_scene_medieval_cpu" || Application.loadedLevelName == "game_scene_medieval_2players")
		{
			stone.transform.position = new Vector3(stone.transform.position.x, stone.transform.position.y, stone.transform.position.z - 0.22f);
		}
		else
		{
			stone.transform.position = new Vector3(stone.transform.position.x - 0.17f, stone.transform.position.y, stone.transform.position.z - 0.22f);
		}

		//Определяем позицию взрыва по объекту мишени
		GameObject target = GameObject.Find((11000 + y * 100 + x).ToString());

		// The splash is raised 0.19 in y above the target cell, instead of being moved in z like
		// the explosion.
		splash.transform.position = new Vector3(target.transform.position.x, target.transform.position.y + 0.19f, target.transform.position.z);

		//Время полёта пули 1.5
		float dist = (stone.transform.position - target.transform.position).sqrMagnitude / 7.4f;
		float tim = 1.5f + 0.1f * dist;

		cameraMoveTime = tim;

		SoundPlay.instance.playFlyby();
		LeanTween.moveX(stone.gameObject, target.transform.position.x, tim);
		LeanTween.moveY(stone.gameObject, target.transform.position.y, tim);
		LeanTween.moveZ(stone.gameObject, -1f - 0.1f * dist, tim / 2).setEase(LeanTweenType.easeOutSine);
		LeanTween.moveZ(stone.gameObject, 0f, tim / 2).setEase(LeanTweenType.easeInQuad).setDelay(tim / 2);

		burnRoot.transform.localRotation = Quaternion.Euler(new Vector3(0f, 0f, 45f));
		LeanTween.rotateLocal(burnRoot.gameObject, new Vector3(0f, 0f, -45f), tim);

		yield return new WaitForSeconds(tim); //Ждём полное время пути снаряда

		LeanTween.cancel(stone.gameObject);

		yield return new WaitForSeconds(0.005f); //Секунда для завершения анимации долёта

		stone.transform.position = outPos; //Выкинули второй снаряд за экран

		// A miss paints the miss sprite on both the 3D cell and player 1's input cell.
		GameObject.Find((11000 + y * 100 + x).ToString()).GetComponent<UISprite>().spriteName = dot;
		GameObject.Find((y * 100 + x).ToString()).GetComponent<UISprite>().spriteName = dot;

		SoundPlay.instance.playSplash();


		// Seven splash frames, splash1 to splash7, at 0.15 seconds each, about 1.05 seconds in
		// all.
		for (int i = 1; i < 8; i++)
		{
			splash.spriteName = "splash" + i;
			yield return new WaitForSeconds(0.15f);
		}

		yield return null;
	}

	//Игрок 2 Выстрел с попаданием
	IEnumerator fromPlayer2RocketFlightHit(int x, int y)
	{
		//Определяем позицию снаряда по камню 
		if (!cpu) //player2
		{
			// In two-player games the stone leaves from the opponent's first surviving ship, in
			// the same priority order that firePlayer2 uses.
			if (lives41cpu > 0) { stone.transform.position = ship41e.transform.position; }
			else if (lives32cpu > 0) { stone.transform.position = ship32e.transform.position; }
			else if (lives31cpu > 0) { stone.transform.position = ship31e.transform.position; }
			else if (lives23cpu > 0) { stone.transform.position = ship23e.transform.position; }
			else if (lives22cpu > 0) { stone.transform.position = ship22e.transform.position; }
			else if (lives21cpu > 0) { stone.transform.position = ship21e.transform.position; }
			else if (lives14cpu > 0) { stone.transform.position = ship14e.transform.position; }
			else if (lives13cpu > 0) { stone.transform.position = ship13e.transform.position; }
			else if (lives12cpu > 0) { stone.transform.position = ship12e.transform.position; }
			else stone.transform.position = ship11e.transform.position;
		}
		else //cpu
		{
			// Against the CPU the stone starts instead on a random cell of the 11000 grid, with xx
			// in 1..12 and yy in 1..8, not on the ship whose catapult fired.
			int xx = UnityEngine.Random.Range(1, 13);
			int yy = UnityEngine.Random.Range(1, 9);

			stone.transform.position = GameObject.Find((11000 + yy * 100 + xx).ToString()).transform.position;
		}

		if(Application.loadedLevelName == "game_scene_modern_cpu" || Application.loadedLevelName == "game_scene_modern_2players" || Application.loadedLevelName == "game_scene_medieval_cpu" || Application.loadedLevelName == "game_scene_medieval_2players")
		{
			stone.transform.position = new Vector3(stone.transform.position.x, stone.transform.position.y, stone.transform.position.z - 0.22f);
		}
		else
		{
			// Antique scenes shift the start 0.17 higher in x, the mirror of player 1's shift.
			stone.transform.position = new Vector3(stone.transform.position.x + 0.17f, stone.transform.position.y, stone.transform.position.z - 0.22f);
		}

		//Определяем позицию взрыва по объекту мишени
		GameObject target = GameObject.Find((1000 + y * 100 + x).ToString());

		// Player 1's 3D cells are named 1000 + y * 100 + x, for example "1305" for x = 5, y = 3.
		explosion.transform.position = new Vector3(target.transform.position.x, target.transform.position.y, target.transform.position.z - 0.09f);

		//Время полёта пули 1.5
		float dist = (stone.transform.position - target.transform.position).sqrMagnitude / 7.4f;
		float tim = 1.5f + 0.1f * dist;

		cameraMoveTime = tim;

		SoundPlay.instance.playFlyby();
		LeanTween.moveX(stone.gameObject, target.transform.position.x, tim);
		LeanTween.moveY(stone.gameObject, target.transform.position.y, tim);
		LeanTween.moveZ(stone.gameObject, -1f - 0.1f * dist, tim / 2).setEase(LeanTweenType.easeOutSine);
		LeanTween.moveZ(stone.gameObject, 0f, tim / 2).setEase(LeanTweenType.easeInQuad).setDelay(tim / 2);

		// Player 2's flights swing burnRoot from 135 to 225 degrees.
		burnRoot.transform.localRotation = Quaternion.Euler(new Vector3(0f, 0f, 135f));
		LeanTween.rotateLocal(burnRoot.gameObject, new Vector3(0f, 0f, 225f), tim);

		yield return new WaitForSeconds(tim / 4); //Ждём 1/4 пути снаряда

		// Modern scenes always play the radar dot animation and the emergency sound here, whoever
		// the opponent is.
		if (modern)
		{
			sonarDot.animation.Play("RadarDotAni1");

			SoundPlay.instance.playEmergency();
		}

		yield return new WaitForSeconds(3 * tim / 4); //Ждём, пока долетит снаряд

		LeanTween.cancel(stone.gameObject);

		yield return new WaitForSeconds(0.005f); //Секунда для завершения анимации долёта

		stone.transform.position = outPos; //Выкинули второй снаряд за экран


		// The hit sprite goes on player 1's 3D cell, and on player 2's input grid only in
		// two-player games.
		GameObject.Find((1000 + y * 100 + x).ToString()).GetComponent<UISprite>().spriteName = cross;

		if (!cpu)
		{
			GameObject.Find((10000 + y * 100 + x).ToString()).GetComponent<UISprite>().spriteName = cross;
		}


		SoundPlay.instance.playExplosion();
		
		// Same landing logic as player 1's hit, but it lowers player 1's ship count and label.
		if (airstrike)
		{
			StartCoroutine(checkKilledShip("player", killedPlayerShip)); 
			airstrike = false;

			shipCount--;
			playerShipsCountLabel.text = shipCount.ToString();
		}

		for (int i = 0; i < 10; i++)
		{
			explosion.spriteName = "explode" + i;
			yield return new WaitForSeconds(0.05f);
		}

		explosion.spriteName = "explode91";

		yield return new WaitForSeconds(1.5f);

		//Проверяем выжившие корабли
		if (shipCount < 1)
		{
			// Losing to the CPU increments lose_count_cpu and is reported as a loss. In two-player
			// scenes this counts as player 2's win and is reported as a win.
			switch(Application.loadedLevelName)
			{
			case "game_scene_antique_cpu":
				PlayerPrefs.SetString("result", "ancient_lose_cpu");
				PlayerPrefs.SetInt("games_count", PlayerPrefs.GetInt("games_count") + 1);
				PlayerPrefs.SetInt("lose_count_cpu", PlayerPrefs.GetInt("lose_count_cpu") + 1);
				backStartExit.instance.loadScene("winlose");

				AMAnalytics.EventManager.LevelLose(Application.loadedLevelName, "Player vs CPU");

				break;
			case "game_scene_medieval_cpu":
				PlayerPrefs.SetString("result", "medieval_lose_cpu");
				PlayerPrefs.SetInt("games_count", PlayerPrefs.GetInt("games_count") + 1);
				PlayerPrefs.SetInt("lose_count_cpu", PlayerPrefs.GetInt("lose_count_cpu") + 1);
				backStartExit.instance.loadScene("winlose");

				AMAnalytics.EventManager.LevelLose(Application.loadedLevelName, "Player vs CPU");

				break;
			case "game_scene_modern_cpu":
				PlayerPrefs.SetString("result", "modern_lose_cpu");
				PlayerPrefs.SetInt("games_count", PlayerPrefs.GetInt("games_count") + 1);
				PlayerPrefs.SetInt("lose_count_cpu", PlayerPrefs.GetInt("lose_count_cpu") + 1);
				backStartExit.instance.loadScene("winlose");

				AMAnalytics.EventManager.LevelLose(Application.loadedLevelName, "Player vs CPU");

				break;
			case "game_scene_antique_2players":
				PlayerPrefs.SetString("result", "ancient_win_player2");
				PlayerPrefs.SetInt("games_count", PlayerPrefs.GetInt("games_count") + 1);
				backStartExit.instance.loadScene("winlose");

				AMAnalytics.EventManager.LevelWin(Application.loadedLevelName, "Player vs Player");

				break;
			case "game_scene_medieval_2players":
				PlayerPrefs.SetString("result", "medieval_win_player2");
				PlayerPrefs.SetInt("games_count", PlayerPrefs.GetInt("games_count") + 1);
				backStartExit.instance.loadScene("winlose");

				AMAnalytics.EventManager.LevelWin(Application.loadedLevelName, "Player vs Player");

				break;
			case "game_scene_modern_2players":
				PlayerPrefs.SetString("result", "modern_win_player2");
				PlayerPrefs.SetInt("games_count", PlayerPrefs.GetInt("games_count") + 1);
				backStartExit.instance.loadScene("winlose"); 

				AMAnalytics.EventManager.LevelWin(Application.loadedLevelName, "Player vs Player");

				break;
			}
		}
	}

	//Игрок 2 Выстрел без попадания
	IEnumerator fromPlayer2RocketFlightOut(int x, int y)
	{
		//Определяем позицию снаряда по камню камню 
		if (!cpu) //Player2
		{
			if (lives41cpu > 0) { stone.transform.position = ship41e.transform.position; }
			else if (lives32cpu > 0) { stone.transform.position = ship32e.transform.position; }
			else if (lives31cpu > 0) { stone.transform.position = ship31e.transform.position; }
			else if (lives23cpu > 0) { stone.transform.position = ship23e.transform.position; }
			else if (lives22cpu > 0) { stone.transform.position = ship22e.transform.position; }
			else if (lives21cpu > 0) { stone.transform.position = ship21e.transform.position; }
			else if (lives14cpu > 0) { stone.transform.position = ship14e.transform.position; }
			else if (lives13cpu > 0) { stone.transform.position = ship13e.transform.position; }
			else if (lives12cpu > 0) { stone.transform.position = ship12e.transform.position; }
			else stone.transform.position = ship11e.transform.position;
		}
		else //cpu
		{
			// The CPU's random start uses the same 1..12 by 1..8 ranges as its random shots.
			int xx = UnityEngine.Random.Range(1, 13);
			int yy = UnityEngine.Random.Range(1, 9);

			stone.transform.position = GameObject.Find((11000 + yy * 100 + xx).ToString()).transform.position;
		}

		if(Application.loadedLevelName == "game_scene_modern_cpu" || Application.loadedLevelName == "game_scene_modern_2players" || Application.loadedLevelName == "game_scene_medieval_cpu" || Application.loadedLevelName == "game_scene_medieval_2players")
		{
			stone.transform.position = new Vector3(stone.transform.position.x, stone.transform.position.y, stone.transform.position.z - 0.22f);
		}
		else
		{
			stone.transform.position = new Vector3(stone.transform.position.x + 0.17f, stone.transform.position.y, stone.transform.position.z - 0.22f);
		}

		//Определяем позицию взрыва по объекту мишени
		GameObject target = GameObject.Find((1000 + y * 100 + x).ToString());

		// The splash sits 0.19 above player 1's target cell.
		splash.transform.position = new Vector3(target.transform.position.x, target.transform.position.y + 0.19f, target.transform.position.z);

		//Время полёта пули 1.5
		float dist = (stone.transform.position - target.transform.position).sqrMagnitude / 7.4f;
		float tim = 1.5f + 0.1f * dist;

		cameraMoveTime = tim;

		SoundPlay.instance.playFlyby();
		LeanTween.moveX(stone.gameObject, target.transform.position.x, tim);
		LeanTween.moveY(stone.gameObject, target.transform.position.y, tim);
		LeanTween.moveZ(stone.gameObject, -1f - 0.1f * dist, tim / 2).setEase(LeanTweenType.easeOutSine);
		LeanTween.moveZ(stone.gameObject, 0f, tim / 2).setEase(LeanTweenType.easeInQuad).setDelay(tim / 2);

		burnRoot.transform.localRotation = Quaternion.Euler(new Vector3(0f, 0f, 135f));
		LeanTween.rotateLocal(burnRoot.gameObject, new Vector3(0f, 0f, 225f), tim);

		yield return new WaitForSeconds(tim); //Ждём полное время пути снаряда

		LeanTween.cancel(stone.gameObject);

		yield return new WaitForSeconds(0.005f); //Секунда для завершения анимации долёта

		stone.transform.position = outPos; //Выкинули второй снаряд за экран

		// The miss sprite goes on player 1's 3D cell; player 2's input grid is painted only in
		// two-player games.
		GameObject.Find((1000 + y * 100 + x).ToString()).GetComponent<UISprite>().spriteName = dot;

		if (!cpu)
		{
			GameObject.Find((10000 + y * 100 + x).ToString()).GetComponent<UISprite>().spriteName = dot;
		}


		SoundPlay.instance.playSplash();

		for (int i = 1; i < 8; i++)
		{
			splash.spriteName = "splash" + i;
			yield return new WaitForSeconds(0.15f);
		}

		yield return null;
	}

	//3d анимация
	IEnumerator camera3DAnimation(string mode, int x, int y)
	{
		// Runs the full presentation of one shot according to mode: left and leftright are player
		// 2's miss and hit, right and rightleft are player 1's. Each mode closes the 2D view
		// unless the CPU is firing, fires a catapult, starts the matching flight, pans the 3D
		// camera and finally passes the turn.
		switch (mode)
		{
		case "left":

			// In CPU games the 2D view is already closed during the CPU's turn: player 1's miss
			// closed it, and only a CPU miss reopens it.
			if (!cpu)
			{
				yield return new WaitForSeconds(0.5f);
				StartCoroutine(camera2DAnimation("close", 1f));
				yield return new WaitForSeconds(1f);
			}

			// firePlayer2 animates the catapult of the opponent's first surviving ship.
			firePlayer2();

			SoundPlay.instance.playCharging();
			yield return new WaitForSeconds(0.5f);
			// The flight starts 2 seconds into the sequence in two-player games and 0.5 seconds in
			// CPU games, after the charging sound.
			StartCoroutine(fromPlayer2RocketFlightOut(x, y));

			yield return new WaitForSeconds(0.02f);
			// The pan lasts as long as the flight, using the cameraMoveTime the flight coroutine
			// has just set.
			LeanTween.moveLocalX(camera3D.gameObject, 150f, cameraMoveTime).setEase(LeanTweenType.easeInOutSine);

			// Half a second after the pan ends, open brings back the 2D view. In two-player games
			// it also gives the turn to player 1, because playerHit is false after this miss.
			yield return new WaitForSeconds(cameraMoveTime + 0.5f);
			StartCoroutine(camera2DAnimation("open", 1f));

			break;
				
		case "rightleft":

			// Player 1's hit: the 2D view closes at 0.5 seconds, the catapult fires at 1.5 and the
			// flight launches at 2.0, with the camera panning to x = 2410.
			yield return new WaitForSeconds(0.5f);
				StartCoroutine(camera2DAnimation("close", 1f));
				yield return new WaitForSeconds(1f);

			firePlayer1();

			SoundPlay.instance.playCharging();
			yield return new WaitForSeconds(0.5f);
				StartCoroutine(fromPlayer1RocketFlightHit(x, y));

			yield return new WaitForSeconds(0.02f);
			LeanTween.moveLocalX(camera3D.gameObject, 2410f, cameraMoveTime).setEase(LeanTweenType.easeInOutSine);

			// airstrike is still set here, because the flight lowers it only on landing, so a
			// sinking shot holds the camera longer. Ship codes below 30 (the one- and two-deckers)
			// add 4.5 seconds and the three-deckers and four-decker add 6.5, against 0.5 for a
			// plain hit.
			if (airstrike) { //Несколько юнитов в разные стороны убил? Подольше немного обождать, чтобы их посмотреть
				if (killedEnemyShip < 30) { yield return new WaitForSeconds(cameraMoveTime + 4.5f); } 
				else { yield return new WaitForSeconds(cameraMoveTime + 6.5f); }
			} else { yield return new WaitForSeconds(cameraMoveTime + 0.5f); }

			// The camera returns to x = 150 over 2 seconds, and the 2D view opens 2.5 seconds
			// later with player 1 still on the move.
			LeanTween.moveLocalX(camera3D.gameObject, 150f, 2f).setEase(LeanTweenType.easeInOutSine);

			yield return new WaitForSeconds(2.5f);

			StartCoroutine(camera2DAnimation("open", 1f));

			break;
				
		// Player 1's miss opens the same way as the hit.
		case "right":

			yield return new WaitForSeconds(0.5f);
			StartCoroutine(camera2DAnimation("close", 1f));
			yield return new WaitForSeconds(1f);

			firePlayer1();

			SoundPlay.instance.playCharging();
			yield return new WaitForSeconds(0.5f);
			StartCoroutine(fromPlayer1RocketFlightOut(x, y));

			yield return new WaitForSeconds(0.02f);
			LeanTween.moveLocalX(camera3D.gameObject, 2410f, cameraMoveTime).setEase(LeanTweenType.easeInOutSine);

			// The turn passes on two seconds after the pan ends.
			yield return new WaitForSeconds(cameraMoveTime + 2f);

			// Against the CPU, the AI chosen by aiMode fires next, but only while player 1 still
			// has ships. In two-player games, open2 hands the turn to player 2.
			if (cpu)
			{
				if (shipCount > 0)
				{
					if (aiMode == 1) { StartCoroutine(AI()); }
					else { StartCoroutine(AI2()); }
				}
			}
			else
			{
				StartCoroutine(camera2DAnimation("open2", 1f));
			}

			break;
				
		// Player 2's hit, which also covers every CPU hit.
		case "leftright":

			if (!cpu)
			{
					yield return new WaitForSeconds(0.5f);
					StartCoroutine(camera2DAnimation("close", 1f));
					yield return new WaitForSeconds(1f);
			}

			firePlayer2();

			SoundPlay.instance.playCharging();
			yield return new WaitForSeconds(0.5f);
			StartCoroutine(fromPlayer2RocketFlightHit(x, y));

			yield return new WaitForSeconds(0.02f);

			// The camera pans for the flight, lingers by the same airstrike rule as rightleft but
			// keyed on killedPlayerShip, then moves to x = 2410 over 1.5 seconds.
			LeanTween.moveLocalX(camera3D.gameObject, 150f, cameraMoveTime).setEase(LeanTweenType.easeInOutSine);

			if (airstrike) //Несколько юнитов в разные стороны убил? Подольше немного обождать, чтобы их посмотреть
			{
				if (killedPlayerShip < 30) { yield return new WaitForSeconds(cameraMoveTime + 4.5f); }
				else { yield return new WaitForSeconds(cameraMoveTime + 6.5f); }
			}
			else { yield return new WaitForSeconds(cameraMoveTime + 0.5f); }

			LeanTween.moveLocalX(camera3D.gameObject, 2410f, 1.5f).setEase(LeanTweenType.easeInOutSine);

			yield return new WaitForSeconds(2f);

			// The shooter keeps the turn after a hit. The CPU fires again while player 1 has ships
			// left, and a human player 2 gets open2, which keeps the turn because playerHit is
			// true. After player 1's last ship sinks, shipCount is already 0 here, since the
			// flight lowered it on landing well before this point.
			if (cpu)
			{
				if (shipCount > 0)
				{
					if (aiMode == 1) { StartCoroutine(AI()); }
					else { StartCoroutine(AI2()); }
				}
			}
			else
			{
				StartCoroutine(camera2DAnimation("open2", 1f));
			}


			break;
		}
	}

	//2d анимация
	IEnumerator camera2DAnimation(string mode, float time)
	{
		// The body has no yield before its end, so each mode takes effect as soon as it starts;
		// only the LeanTween slides take time.
		switch (mode)
		{
			case "open":
				// In two-player games after player 2 missed, open shows player 1's move label and
				// button, and moves both grids and player 2's button up to y = 900.
				if (!cpu && !playerHit)
				{
					GameObject.Find("YourMoveLabel").GetComponent<UILabel>().text = Words.player1_move;

					GameObject.Find("PanelGridPlayer1").transform.localPosition = new Vector3(36.8f, 900f, 0f);
					GameObject.Find("PanelGridPlayer2").transform.localPosition = new Vector3(36.8f, 900f, 0f);

					GameObject.Find("Player1But").transform.localPosition = new Vector3(36.8f, -28f, 0);
					GameObject.Find("Player2But").transform.localPosition = new Vector3(36.8f, 900f, 0);
				}

				// Both open modes move defBlocker back to y = 630, undoing the move to y = -30
				// made when the shot was taken.
				defBlocker.transform.localPosition = new Vector3(30f, 630f, 0f); //Возвращаем DefBlocker на свое место

				LeanTween.moveLocalX(camera2D.gameObject, -88f, time).setEase(LeanTweenType.easeInOutSine);

				break;
			// close only slides the 2D view out to x = -1100.
			case "close":
				LeanTween.moveLocalX(camera2D.gameObject, -1100f, time).setEase(LeanTweenType.easeInOutSine);

				break;
			case "open2":

			// After a miss, open2 gives player 2 the move label and button; after player 2's hit
			// the layout is left as it is.
			if (!playerHit)
			{
				GameObject.Find("YourMoveLabel").GetComponent<UILabel>().text = Words.player2_move;

				GameObject.Find("PanelGridPlayer1").transform.localPosition = new Vector3(36.8f, 900f, 0f);
				GameObject.Find("PanelGridPlayer2").transform.localPosition = new Vector3(36.8f, 900f, 0f);

				GameObject.Find("Player1But").transform.localPosition = new Vector3(36.8f, 900f, 0);
				GameObject.Find("Player2But").transform.localPosition = new Vector3(36.8f, -28f, 0);
			}

			defBlocker.transform.localPosition = new Vector3(30f, 630f, 0f); //Возвращаем DefBlocker на свое место

			LeanTween.moveLocalX(camera2D.gameObject, -88f, time).setEase(LeanTweenType.easeInOutSine);

			break;
		}

		yield return null;
	}

	//Пуск назад выживших катапульт игрока 1
	void firePlayer1()
	{
		// Plays the catapult of the first surviving ship in the order 41, 32, 31, 23, 22, 21, 14,
		// 13, 12, falling back to 11 when all the others are sunk. The flights choose the stone's
		// start by the same order.
		if (lives41 > 0) { catapult41.animation.Play(); }
		else if (lives32 > 0) { catapult32.animation.Play(); }
		else if (lives31 > 0) { catapult31.animation.Play(); }
		else if (lives23 > 0) { catapult23.animation.Play(); }
		else if (lives22 > 0) { catapult22.animation.Play(); }
		else if (lives21 > 0) { catapult21.animation.Play(); }
		else if (lives14 > 0) { catapult14.animation.Play(); }
		else if (lives13 > 0) { catapult13.animation.Play(); }
		else if (lives12 > 0) { catapult12.animation.Play(); }
		else { catapult11.animation.Play(); }
	}

	//Пуск назад выживших катапульт игрока 2
	void firePlayer2()
	{
		// Same choice for the opponent's fleet; in CPU games the stone does not start from this
		// catapult.
		if (lives41cpu > 0) { catapult41e.animation.Play(); }
		else if (lives32cpu > 0) { catapult32e.animation.Play(); }
		else if (lives31cpu > 0) { catapult31e.animation.Play(); }
		else if (lives23cpu > 0) { catapult23e.animation.Play(); }
		else if (lives22cpu > 0) { catapult22e.animation.Play(); }
		else if (lives21cpu > 0) { catapult21e.animation.Play(); }
		else if (lives14cpu > 0) { catapult14e.animation.Play(); }
		else if (lives13cpu > 0) { catapult13e.animation.Play(); }
		else if (lives12cpu > 0) { catapult12e.animation.Play(); }
		else { catapult11e.animation.Play(); }
	}

	//Убитые корабли -> проигранны
	IEnumerator checkKilledShip(string side, int number)
	{
		// Plays the sinking of the ship whose code the landing flight passed in. It waits through
		// most of the effect, then marks as shot every cell whose entry in that ship's pos table
		// is -1 and paints those cells with the miss sprite.
		switch (side)
		{
		case "player":
			switch (number)
			{
			// The big ships (41, 32, 31) use the long effect and a 4.9-second wait; the others use
			// the short effect and a 4.0-second wait.
			case 41:
				StartCoroutine(shipDown(ship41, "big"));
				yield return new WaitForSeconds(4.9f);

				for (int x = 1; x < 13; x++)
				{
					for (int y = 1; y < 9; y++)
					{
						// player2Shoot already set these cells to -2 on the sinking shot; this
						// step also paints them on player 1's 3D grid.
						if (RandomClick.pos41[x, y] == -1) 
						{ 
							RandomClick.b[x, y] = -2; 
							GameObject.Find((1000 + y * 100 + x).ToString()).GetComponent<UISprite>().spriteName = dot;

							// Player 2's input grid is painted only in two-player games.
							if (!cpu)
							{
								GameObject.Find((10000+ y * 100 + x).ToString()).GetComponent<UISprite>().spriteName = dot;
							}
						}
					}
				}

				break;
			case 32:
				StartCoroutine(shipDown(ship32, "big"));
				yield return new WaitForSeconds(4.9f);

				for (int x = 1; x < 13; x++)
				{
					for (int y = 1; y < 9; y++)
					{
						if (RandomClick.pos32[x, y] == -1) 
						{ 
							RandomClick.b[x, y] = -2; 
							GameObject.Find((1000 + y * 100 + x).ToString()).GetComponent<UISprite>().spriteName = dot;

							if (!cpu)
							{
								GameObject.Find((10000+ y * 100 + x).ToString()).GetComponent<UISprite>().spriteName = dot;
							}

						}
					}
				}

				break;
			case 31:
				StartCoroutine(shipDown(ship31, "big"));
				yield return new WaitForSeconds(4.9f);

				for (int x = 1; x < 13; x++)
				{
					for (int y = 1; y < 9; y++)
					{
						if (RandomClick.pos31[x, y] == -1) 
						{ 
							RandomClick.b[x, y] = -2; 
							GameObject.Find((1000 + y * 100 + x).ToString()).GetComponent<UISprite>().spriteName = dot;

							if (!cpu)
							{
								GameObject.Find((10000+ y * 100 + x).ToString()).GetComponent<UISprite>().spriteName = dot;
							}
						}
					}
				}

				break;
			case 23:
				StartCoroutine(shipDown(ship23, "small"));
				yield return new WaitForSeconds(4.0f);

				for (int x = 1; x < 13; x++)
				{
					for (int y = 1; y < 9; y++)
					{
						if (RandomClick.pos23[x, y] == -1) 
						{ 
							RandomClick.b[x, y] = -2; 
							GameObject.Find((1000 + y * 100 + x).ToString()).GetComponent<UISprite>().spriteName = dot;

							if (!cpu)
							{
								GameObject.Find((10000+ y * 100 + x).ToString()).GetComponent<UISprite>().spriteName = dot;
							}
						}
					}
				}

				break;
			case 22:
				StartCoroutine(shipDown(ship22, "small"));
				yield return new WaitForSeconds(4.0f);

				for (int x = 1; x < 13; x++)
				{
					for (int y = 1; y < 9; y++)
					{
						if (RandomClick.pos22[x, y] == -1) 
						{ 
							RandomClick.b[x, y] = -2; 
							GameObject.Find((1000 + y * 100 + x).ToString()).GetComponent<UISprite>().spriteName = dot;

							if (!cpu)
							{
								GameObject.Find((10000+ y * 100 + x).ToString()).GetComponent<UISprite>().spriteName = dot;
							}
						}
					}
				}

				break;
			case 21:
				StartCoroutine(shipDown(ship21, "small"));
				yield return new WaitForSeconds(4.0f);

				for (int x = 1; x < 13; x++)
				{
					for (int y = 1; y < 9; y++)
					{
						if (RandomClick.pos21[x, y] == -1) 
						{ 
							RandomClick.b[x, y] = -2; 
							GameObject.Find((1000 + y * 100 + x).ToString()).GetComponent<UISprite>().spriteName = dot;

							if (!cpu)
							{
								GameObject.Find((10000+ y * 100 + x).ToString()).GetComponent<UISprite>().spriteName = dot;
							}
						}
					}
				}

				break;
			case 14:
				StartCoroutine(shipDown(ship14, "small"));
				yield return new WaitForSeconds(4.0f);

				for (int x = 1; x < 13; x++)
				{
					for (int y = 1; y < 9; y++)
					{
						if (RandomClick.pos14[x, y] == -1) 
						{ 
							RandomClick.b[x, y] = -2; 
							GameObject.Find((1000 + y * 100 + x).ToString()).GetComponent<UISprite>().spriteName = dot;

							if (!cpu)
							{
								GameObject.Find((10000+ y * 100 + x).ToString()).GetComponent<UISprite>().spriteName = dot;
							}
						}
					}
				}

				break;
			case 13:
				StartCoroutine(shipDown(ship13, "small"));
				yield return new WaitForSeconds(4.0f);

				for (int x = 1; x < 13; x++)
				{
					for (int y = 1; y < 9; y++)
					{
						if (RandomClick.pos13[x, y] == -1) 
						{ 
							RandomClick.b[x, y] = -2; 
							GameObject.Find((1000 + y * 100 + x).ToString()).GetComponent<UISprite>().spriteName = dot;

							if (!cpu)
							{
								GameObject.Find((10000+ y * 100 + x).ToString()).GetComponent<UISprite>().spriteName = dot;
							}
						}
					}
				}

				break;
			case 12:
				StartCoroutine(shipDown(ship12, "small"));
				yield return new WaitForSeconds(4.0f);

				for (int x = 1; x < 13; x++)
				{
					for (int y = 1; y < 9; y++)
					{
						if (RandomClick.pos12[x, y] == -1) 
						{ 
							RandomClick.b[x, y] = -2; 
							GameObject.Find((1000 + y * 100 + x).ToString()).GetComponent<UISprite>().spriteName = dot;

							if (!cpu)
							{
								GameObject.Find((10000+ y * 100 + x).ToString()).GetComponent<UISprite>().spriteName = dot;
							}
						}
					}
				}

				break;
			case 11:
				StartCoroutine(shipDown(ship11, "small"));
				yield return new WaitForSeconds(4.0f);

				for (int x = 1; x < 13; x++)
				{
					for (int y = 1; y < 9; y++)
					{
						if (RandomClick.pos11[x, y] == -1) 
						{ 
							RandomClick.b[x, y] = -2; 
							GameObject.Find((1000 + y * 100 + x).ToString()).GetComponent<UISprite>().spriteName = dot;

							if (!cpu)
							{
								GameObject.Find((10000+ y * 100 + x).ToString()).GetComponent<UISprite>().spriteName = dot;
							}
						}
					}
				}

				break;
			}

			break;

		case "enemy":
			switch (number)
			{
			// For the opponent, this is where the cells listed in its CPUpos table become -2,
			// because player1Shoot marks only the cells actually fired at. Both player 1's 3D grid
			// and player 1's input grid get the miss sprite.
			case 41:
				StartCoroutine(shipDown(ship41e, "big"));
				yield return new WaitForSeconds(4.9f);

				for (int x = 1; x < 13; x++)
				{
					for (int y = 1; y < 9; y++)
					{
						if (CPUShipPos.CPUpos41[x, y] == -1) 
						{ 
							CPUShipPos.b[x, y] = -2; 
							GameObject.Find((11000 + y * 100 + x).ToString()).GetComponent<UISprite>().spriteName = dot;
							GameObject.Find((y * 100 + x).ToString()).GetComponent<UISprite>().spriteName = dot;
						}
					}
				}

				break;
			case 32:
				StartCoroutine(shipDown(ship32e, "big"));
				yield return new WaitForSeconds(4.9f);

				for (int x = 1; x < 13; x++)
				{
					for (int y = 1; y < 9; y++)
					{
						if (CPUShipPos.CPUpos32[x, y] == -1) 
						{ 
							CPUShipPos.b[x, y] = -2; 
							GameObject.Find((11000 + y * 100 + x).ToString()).GetComponent<UISprite>().spriteName = dot;
							GameObject.Find((y * 100 + x).ToString()).GetComponent<UISprite>().spriteName = dot;
						}
					}
				}

				break;
			case 31:
				StartCoroutine(shipDown(ship31e, "big"));
				yield return new WaitForSeconds(4.9f);

				for (int x = 1; x < 13; x++)
				{
					for (int y = 1; y < 9; y++)
					{
						if (CPUShipPos.CPUpos31[x, y] == -1) 
						{ 
							CPUShipPos.b[x, y] = -2; 
							GameObject.Find((11000 + y * 100 + x).ToString()).GetComponent<UISprite>().spriteName = dot;
							GameObject.Find((y * 100 + x).ToString()).GetComponent<UISprite>().spriteName = dot;
						}
					}
				}

				break;
			case 23:
				StartCoroutine(shipDown(ship23e, "small"));
				yield return new WaitForSeconds(4.0f);

				for (int x = 1; x < 13; x++)
				{
					for (int y = 1; y < 9; y++)
					{
						if (CPUShipPos.CPUpos23[x, y] == -1) 
						{ 
							CPUShipPos.b[x, y] = -2; 
							
							GameObject.Find((11000 + y * 100 + x).ToString()).GetComponent<UISprite>().spriteName = dot;
							GameObject.Find((y * 100 + x).ToString()).GetComponent<UISprite>().spriteName = dot;
						}
					}
				}

				break;
			case 22:
				StartCoroutine(shipDown(ship22e, "small"));
				yield return new WaitForSeconds(4.0f);

				for (int x = 1; x < 13; x++)
				{
					for (int y = 1; y < 9; y++)
					{
						if (CPUShipPos.CPUpos22[x, y] == -1) 
						{ 
							CPUShipPos.b[x, y] = -2; 
							GameObject.Find((11000 + y * 100 + x).ToString()).GetComponent<UISprite>().spriteName = dot;
							GameObject.Find((y * 100 + x).ToString()).GetComponent<UISprite>().spriteName = dot;
						}
					}
				}

				break;
			case 21:
				StartCoroutine(shipDown(ship21e, "small"));
				yield return new WaitForSeconds(4.0f);

				for (int x = 1; x < 13; x++)
				{
					for (int y = 1; y < 9; y++)
					{
						if (CPUShipPos.CPUpos21[x, y] == -1) 
						{ 
							CPUShipPos.b[x, y] = -2; 
							GameObject.Find((11000 + y * 100 + x).ToString()).GetComponent<UISprite>().spriteName = dot;
							GameObject.Find((y * 100 + x).ToString()).GetComponent<UISprite>().spriteName = dot;
						}
					}
				}
				break;
			case 14:
				StartCoroutine(shipDown(ship14e, "small"));
				yield return new WaitForSeconds(4.0f);

				for (int x = 1; x < 13; x++)
				{
					for (int y = 1; y < 9; y++)
					{
						if (CPUShipPos.CPUpos14[x, y] == -1) 
						{ 
							CPUShipPos.b[x, y] = -2; 
							GameObject.Find((11000 + y * 100 + x).ToString()).GetComponent<UISprite>().spriteName = dot;
							GameObject.Find((y * 100 + x).ToString()).GetComponent<UISprite>().spriteName = dot;
						}
					}
				}

				break;
			case 13:
				StartCoroutine(shipDown(ship13e, "small"));
				yield return new WaitForSeconds(4.0f);

				for (int x = 1; x < 13; x++)
				{
					for (int y = 1; y < 9; y++)
					{
						if (CPUShipPos.CPUpos13[x, y] == -1) 
						{ 
							CPUShipPos.b[x, y] = -2; 
							
							GameObject.Find((11000 + y * 100 + x).ToString()).GetComponent<UISprite>().spriteName = dot;
							GameObject.Find((y * 100 + x).ToString()).GetComponent<UISprite>().spriteName = dot;
						}
					}
				}

				break;
			case 12:
				StartCoroutine(shipDown(ship12e, "small"));
				yield return new WaitForSeconds(4.0f);

				for (int x = 1; x < 13; x++)
				{
					for (int y = 1; y < 9; y++)
					{
						if (CPUShipPos.CPUpos12[x, y] == -1) 
						{ 
							CPUShipPos.b[x, y] = -2;
							
							GameObject.Find((11000 + y * 100 + x).ToString()).GetComponent<UISprite>().spriteName = dot;
							GameObject.Find((y * 100 + x).ToString()).GetComponent<UISprite>().spriteName = dot;
						}
					}
				}

				break;
			case 11:
				StartCoroutine(shipDown(ship11e, "small"));
				yield return new WaitForSeconds(4.0f);

				for (int x = 1; x < 13; x++)
				{
					for (int y = 1; y < 9; y++)
					{
						if (CPUShipPos.CPUpos11[x, y] == -1) 
						{ 
							CPUShipPos.b[x, y] = -2; 
							
							GameObject.Find((11000 + y * 100 + x).ToString()).GetComponent<UISprite>().spriteName = dot;
							GameObject.Find((y * 100 + x).ToString()).GetComponent<UISprite>().spriteName = dot;
						}
					}
				}

				break;
			}

			break;
		}

		yield return null;
	}

	//Потопление кораблей свежезатопленных кораблей
	IEnumerator shipDown(GameObject ship, string size)
	{
		// Plays the sinking effect. Big ships get an era-specific sequence laid out according to
		// whether the ship's z rotation is exactly 0; small ships sink the same way in every era.
		switch(size)
		{
		case "big":

			// The opponent's ships start inactive, so the sinking ship is shown first.
			ship.SetActive(true);
			
			// An exact comparison: only a z rotation of exactly 0 takes this branch, with the
			// effects laid out along x. Any other rotation lays them out along y.
			if(ship.transform.eulerAngles.z == 0)
			{
				if(Application.loadedLevelName == "game_scene_antique_cpu" || Application.loadedLevelName == "game_scene_antique_2players")
				{
					// Creates the kraken sprite from the Resources prefab under Root3D at unit
					// scale, fully transparent, placed 0.3 left of and 1.5 below the ship.
					GameObject rootRootKrakenObj = Instantiate(Resources.Load("RootRootKraken", typeof(GameObject))) as GameObject;
					rootRootKrakenObj.transform.parent = GameObject.Find("Root3D").transform;
					rootRootKrakenObj.transform.localScale = new Vector3(1f, 1f, 1f);
					
					UISprite rootRootKraken = rootRootKrakenObj.GetComponent<UISprite>();	
					
					rootRootKraken.color = new Color(1f, 1f, 1f, 0f);
					rootRootKraken.transform.position = new Vector3(ship.transform.position.x - 0.3f, ship.transform.position.y - 1.5f, ship.transform.position.z);
					
					yield return new WaitForSeconds(0.3f);
					
					// The kraken rises 0.5, to 1 below the ship, over 2 seconds, and is then
					// re-parented to the ship so it goes down with it.
					LeanTween.moveY(rootRootKraken.gameObject, ship.transform.position.y - 1f, 2f).setEase(LeanTweenType.easeInOutSine);
					
					rootRootKraken.transform.parent = ship.transform;
					
					GameObject.Find("KrakenRoot").animation.Play();
					
					// Fades the kraken in over 99 steps of 0.01 alpha, each at least 0.01 seconds
					// long, and plays the kraken voice at step 30.
					for (int i = 1; i < 100; i++)
					{
						if (i == 30) { SoundPlay.instance.playKrakenVoice(); } //Закручиваем звук, когда кракен начал затягивать камень
						
						rootRootKraken.color = new Color(1f, 1f, 1f, i * 0.01f);
						yield return new WaitForSeconds(0.01f);
					}
					
					yield return new WaitForSeconds(1f);
					
					SoundPlay.instance.playSinkShipLong();
					
					// Four splashes are spread 0.2 apart along x across the ship and placed 0.4
					// lower in z.
					splash1.transform.position = new Vector3(ship.transform.position.x + 0.3f, ship.transform.position.y, ship.transform.position.z - 0.4f);
					splash2.transform.position = new Vector3(ship.transform.position.x + 0.1f, ship.transform.position.y, ship.transform.position.z - 0.4f);
					splash3.transform.position = new Vector3(ship.transform.position.x - 0.1f, ship.transform.position.y, ship.transform.position.z - 0.4f);
					splash4.transform.position = new Vector3(ship.transform.position.x - 0.3f, ship.transform.position.y, ship.transform.position.z - 0.4f);
					
					// The ship sinks in stages: first 20 units in local z over 1.5 seconds with a
					// small tilt, then to 140 and 158 with larger tilts. Each rotation target is
					// worked out from the angles at the moment its tween starts.
					LeanTween.moveLocalZ(ship.gameObject, 20f, 1.5f).setEase(LeanTweenType.easeInOutSine);
					LeanTween.rotateLocal(ship.gameObject, new Vector3(ship.transform.localEulerAngles.x - 4, ship.transform.localEulerAngles.y - 2, ship.transform.localEulerAngles.z), 0.5f).setEase(LeanTweenType.easeOutSine);
					
					// The four splashes share one frame counter, each one frame behind the one
					// before it, at 0.1 seconds per frame.
					for (int i = 1; i < 11; i++)
					{
						splash1.spriteName = "splash" + i;
						splash2.spriteName = "splash" + (i - 1);
						splash3.spriteName = "splash" + (i - 2);
						splash4.spriteName = "splash" + (i - 3);
						
						yield return new WaitForSeconds(0.1f);
					}
					
					yield return new WaitForSeconds(1.4f);
					
					LeanTween.moveLocalZ(ship.gameObject, 140f, 1.4f).setEase(LeanTweenType.easeInSine);
					LeanTween.rotateLocal(ship.gameObject, new Vector3(ship.transform.localEulerAngles.x - 24, ship.transform.localEulerAngles.y - 13.5f, ship.transform.localEulerAngles.z), 1.4f);
					
					yield return new WaitForSeconds(0.5f);
					
					SoundPlay.instance.playShipBubbles();
					
					LeanTween.moveLocalZ(ship.gameObject, 158f, 1.3f).setEase(LeanTweenType.easeOutSine).setDelay(0.9f);
					LeanTween.rotateLocal(ship.gameObject, new Vector3(ship.transform.localEulerAngles.x - 24, ship.transform.localEulerAngles.y - 7f, ship.transform.localEulerAngles.z), 1f).setEase(LeanTweenType.easeOutQuad).setDelay(0.9f);
					
					// Fades the kraken out over 100 steps, then moves it back under Root3D and
					// destroys the instance.
					for (int i = 99; i>-1; i--)
					{
						rootRootKraken.color = new Color(1f, 1f, 1f, i * 0.01f);
						yield return new WaitForSeconds(0.01f);
					}
					
					rootRootKraken.transform.parent = GameObject.Find("Root3D").transform;
					rootRootKraken.transform.localPosition = new Vector3(0f, 0f, 0f);
					
					DestroyObject(rootRootKrakenObj);
				}
				else if(Application.loadedLevelName == "game_scene_modern_cpu" || Application.loadedLevelName == "game_scene_modern_2players")
				{
					// In modern scenes a big ship is struck by the AirStriker object as it crosses
					// the scene.
					GameObject airStriker = GameObject.Find("AirStriker");
					GameObject shadowStriker = GameObject.Find("ShadowStriker");
					
					yield return new WaitForSeconds(0.3f);
					
					// The striker starts at x = -15 on the ship's row and tweens to local x = 4000
					// over 3 seconds. The loop below checks every 0.01 seconds and starts the
					// sinking once the striker is within 0.5 of the ship in x.
					airStriker.transform.position = new Vector3(-15f, ship.transform.position.y, 0f);
					airStriker.transform.rotation = Quaternion.Euler(new Vector3(270f, 0, 0f));
					
					shadowStriker.transform.localPosition = new Vector3(0f, 0f, 0f);
					
					LeanTween.moveLocalX(airStriker.gameObject, 4000f, 3f);
					
					SoundPlay.instance.playKrakenVoice();
					
					while(Mathf.Abs(ship.transform.position.x - airStriker.transform.position.x) > 0.5f)
					{
						yield return new WaitForSeconds(0.01f);
					}
					
					SoundPlay.instance.playSinkShipLong();
					
					splash1.transform.position = new Vector3(ship.transform.position.x + 0.3f, ship.transform.position.y, ship.transform.position.z - 0.1f);
					splash2.transform.position = new Vector3(ship.transform.position.x + 0.1f, ship.transform.position.y, ship.transform.position.z - 0.1f);
					splash3.transform.position = new Vector3(ship.transform.position.x - 0.1f, ship.transform.position.y, ship.transform.position.z - 0.1f);
					splash4.transform.position = new Vector3(ship.transform.position.x - 0.3f, ship.transform.position.y, ship.transform.position.z - 0.1f);
					
					LeanTween.moveLocalZ(ship.gameObject, 20f, 1.5f).setEase(LeanTweenType.easeInOutSine);
					LeanTween.rotateLocal(ship.gameObject, new Vector3(ship.transform.localEulerAngles.x - 4, ship.transform.localEulerAngles.y - 2, ship.transform.localEulerAngles.z), 0.5f).setEase(LeanTweenType.easeOutSine);
					
					SoundPlay.instance.playBonusUp();
					
					for (int i = 1; i < 11; i++)
					{
						splash1.spriteName = "splash" + i;
						splash2.spriteName = "splash" + (i - 1);
						splash3.spriteName = "splash" + (i - 2);
						splash4.spriteName = "splash" + (i - 3);
						
						yield return new WaitForSeconds(0.1f);
					}
					
					// Modern scenes wait 0.7 seconds here, against 1.4 in the antique sequence.
					yield return new WaitForSeconds(0.7f);
					
					LeanTween.moveLocalZ(ship.gameObject, 140f, 1.4f).setEase(LeanTweenType.easeInSine);
					LeanTween.rotateLocal(ship.gameObject, new Vector3(ship.transform.localEulerAngles.x - 24, ship.transform.localEulerAngles.y - 13.5f, ship.transform.localEulerAngles.z), 1.4f);
					
					yield return new WaitForSeconds(0.5f);
					
					SoundPlay.instance.playShipBubbles();
					
					LeanTween.moveLocalZ(ship.gameObject, 158f, 1.3f).setEase(LeanTweenType.easeOutSine).setDelay(0.9f);
					LeanTween.rotateLocal(ship.gameObject, new Vector3(ship.transform.localEulerAngles.x - 24, ship.transform.localEulerAngles.y - 7f, ship.transform.localEulerAngles.z), 1f).setEase(LeanTweenType.easeOutQuad).setDelay(0.9f);
				}
			}
			else
			{
				// The antique sequence turned 90 degrees. The kraken is rotated -90, starts 1.5
				// left of the ship and 0.3 above it, and slides 0.5 in x, and the splashes are
				// spread along y.
				if(Application.loadedLevelName == "game_scene_antique_cpu" || Application.loadedLevelName == "game_scene_antique_2players")
				{
					GameObject rootRootKrakenObj = Instantiate(Resources.Load("RootRootKraken", typeof(GameObject))) as GameObject;
					rootRootKrakenObj.transform.parent = GameObject.Find("Root3D").transform;
					rootRootKrakenObj.transform.localScale = new Vector3(1f, 1f, 1f);
					
					UISprite rootRootKraken = rootRootKrakenObj.GetComponent<UISprite>();
					
					rootRootKraken.color = new Color(1f, 1f, 1f, 0f);
					rootRootKraken.transform.position = new Vector3(ship.transform.position.x - 1.5f, ship.transform.position.y + 0.3f, ship.transform.position.z);
					rootRootKraken.transform.rotation = Quaternion.Euler(new Vector3(0f, 0f, -90f));
					
					yield return new WaitForSeconds(0.3f);
					
					LeanTween.moveX(rootRootKraken.gameObject, ship.transform.position.x - 1f, 2f).setEase(LeanTweenType.easeInOutSine);
					
					rootRootKraken.transform.parent = ship.transform;
					
					GameObject.Find("KrakenRoot").animation.Play();
					
					for (int i = 1; i < 100; i++)
					{
						if (i == 30) { SoundPlay.instance.playKrakenVoice(); } //Закручиваем звук, когда кракен начал затягивать камень
						
						rootRootKraken.color = new Color(1f, 1f, 1f, i * 0.01f);
						yield return new WaitForSeconds(0.01f);
					}
					
					yield return new WaitForSeconds(1f);
					
					SoundPlay.instance.playSinkShipLong();
					
					splash1.transform.position = new Vector3(ship.transform.position.x, ship.transform.position.y + 0.3f, ship.transform.position.z - 0.4f);
					splash2.transform.position = new Vector3(ship.transform.position.x, ship.transform.position.y + 0.1f, ship.transform.position.z - 0.4f);
					splash3.transform.position = new Vector3(ship.transform.position.x, ship.transform.position.y - 0.1f, ship.transform.position.z - 0.4f);
					splash4.transform.position = new Vector3(ship.transform.position.x, ship.transform.position.y - 0.3f, ship.transform.position.z - 0.4f);
					
					LeanTween.moveLocalZ(ship.gameObject, 20f, 1.5f).setEase(LeanTweenType.easeInOutSine);
					LeanTween.rotateLocal(ship.gameObject, new Vector3(ship.transform.localEulerAngles.x - 4, ship.transform.localEulerAngles.y - 2, ship.transform.localEulerAngles.z), 0.5f).setEase(LeanTweenType.easeOutSine);
					
					for (int i = 1; i < 11; i++)
					{
						splash1.spriteName = "splash" + i;
						splash2.spriteName = "splash" + (i - 1);
						splash3.spriteName = "splash" + (i - 2);
						splash4.spriteName = "splash" + (i - 3);
						
						yield return new WaitForSeconds(0.1f);
					}
					
					yield return new WaitForSeconds(1.4f);
					
					LeanTween.moveLocalZ(ship.gameObject, 140f, 1.4f).setEase(LeanTweenType.easeInSine);
					LeanTween.rotateLocal(ship.gameObject, new Vector3(ship.transform.localEulerAngles.x - 24, ship.transform.localEulerAngles.y - 13.5f, ship.transform.localEulerAngles.z), 1.4f);
					
					yield return new WaitForSeconds(0.5f);
					
					SoundPlay.instance.playShipBubbles();
					
					LeanTween.moveLocalZ(ship.gameObject, 158f, 1.3f).setEase(LeanTweenType.easeOutSine).setDelay(0.9f);
					LeanTween.rotateLocal(ship.gameObject, new Vector3(ship.transform.localEulerAngles.x - 24, ship.transform.localEulerAngles.y - 7f, ship.transform.localEulerAngles.z), 1f).setEase(LeanTweenType.easeOutQuad).setDelay(0.9f);
					
					for (int i = 99; i>-1; i--)
					{
						rootRootKraken.color = new Color(1f, 1f, 1f, i * 0.01f);
						yield return new WaitForSeconds(0.01f);
					}
					
					rootRootKraken.transform.parent = GameObject.Find("Root3D").transform;
					rootRootKraken.transform.localPosition = new Vector3(0f, 0f, 0f);
					
					DestroyObject(rootRootKrakenObj);
				}
				else if(Application.loadedLevelName == "game_scene_modern_cpu" || Application.loadedLevelName == "game_scene_modern_2players")
				{
					GameObject airStriker = GameObject.Find("AirStriker");
					GameObject shadowStriker = GameObject.Find("ShadowStriker");
					
					yield return new WaitForSeconds(0.3f);
					
					// Here the striker drops from y = 25 in the ship's column toward local y =
					// -2000, and the loop compares y instead of x.
					airStriker.transform.position = new Vector3(ship.transform.position.x, 25f, 0f);
					airStriker.transform.rotation = Quaternion.Euler(new Vector3(180f, 270f, 90f));
					
					shadowStriker.transform.localPosition = new Vector3(250f, 0f, -150f);
					
					LeanTween.moveLocalY(airStriker.gameObject, -2000f, 3f);
					
					SoundPlay.instance.playKrakenVoice();
					
					while(Mathf.Abs(ship.transform.position.y - airStriker.transform.position.y) > 0.5f)
					{
						yield return new WaitForSeconds(0.01f);
					}
					
					SoundPlay.instance.playSinkShipLong();
					
					splash1.transform.position = new Vector3(ship.transform.position.x, ship.transform.position.y + 0.3f, ship.transform.position.z - 0.4f);
					splash2.transform.position = new Vector3(ship.transform.position.x, ship.transform.position.y + 0.1f, ship.transform.position.z - 0.4f);
					splash3.transform.position = new Vector3(ship.transform.position.x, ship.transform.position.y - 0.1f, ship.transform.position.z - 0.4f);
					splash4.transform.position = new Vector3(ship.transform.position.x, ship.transform.position.y - 0.3f, ship.transform.position.z - 0.4f);
					
					LeanTween.moveLocalZ(ship.gameObject, 20f, 1.5f).setEase(LeanTweenType.easeInOutSine);
					LeanTween.rotateLocal(ship.gameObject, new Vector3(ship.transform.localEulerAngles.x - 4, ship.transform.localEulerAngles.y - 2, ship.transform.localEulerAngles.z), 0.5f).setEase(LeanTweenType.easeOutSine);
					
					SoundPlay.instance.playBonusUp();
					
					for (int i = 1; i < 11; i++)
					{
						splash1.spriteName = "splash" + i;
						splash2.spriteName = "splash" + (i - 1);
						splash3.spriteName = "splash" + (i - 2);
						splash4.spriteName = "splash" + (i - 3);
						
						yield return new WaitForSeconds(0.1f);
					}
					
					yield return new WaitForSeconds(0.7f);
					
					LeanTween.moveLocalZ(ship.gameObject, 140f, 1.4f).setEase(LeanTweenType.easeInSine);
					LeanTween.rotateLocal(ship.gameObject, new Vector3(ship.transform.localEulerAngles.x - 24, ship.transform.localEulerAngles.y - 13.5f, ship.transform.localEulerAngles.z), 1.4f);
					
					yield return new WaitForSeconds(0.5f);
					
					SoundPlay.instance.playShipBubbles();
					
					LeanTween.moveLocalZ(ship.gameObject, 158f, 1.3f).setEase(LeanTweenType.easeOutSine).setDelay(0.9f);
					LeanTween.rotateLocal(ship.gameObject, new Vector3(ship.transform.localEulerAngles.x - 24, ship.transform.localEulerAngles.y - 7f, ship.transform.localEulerAngles.z), 1f).setEase(LeanTweenType.easeOutQuad).setDelay(0.9f);
				}
			}

			// Medieval scenes match no branch above, so their big ships get this sequence instead.
			// A copy of the Holland prefab is placed on the ship, flipped 180 degrees in x and set
			// to the ship's scale.
			if(Application.loadedLevelName == "game_scene_medieval_cpu" || Application.loadedLevelName == "game_scene_medieval_2players")
			{
				if(ship.transform.eulerAngles.z == 0)
				{
					GameObject holland = Instantiate(Resources.Load("Holland", typeof(GameObject))) as GameObject;
					holland.transform.parent = GameObject.Find("Root3D").transform;
					holland.transform.localScale = new Vector3(1f, 1f, 1f);
					
					GameObject holl = GameObject.Find("FlyingDutchmanEasy_PirateofCarribean");
					
					holland.transform.position = new Vector3(ship.transform.position.x, ship.transform.position.y, ship.transform.position.z - 0.02f);
					holland.transform.rotation = Quaternion.Euler(new Vector3(ship.transform.eulerAngles.x + 180, ship.transform.eulerAngles.y, ship.transform.eulerAngles.z));
					holland.transform.localScale = ship.transform.localScale;
					
					yield return new WaitForSeconds(0.5f);
					
					// Fades holl in from alpha 0.11 to 1.09 over 99 steps, lowering the music to
					// 0.3 at step 10.
					for (int i = 1; i < 100; i++)
					{
						if (i == 10) 
						{ 
							MusicPlay.instance.audio.volume = 0.3f;
							SoundPlay.instance.playKrakenVoice(); 
						}
						
						holl.transform.renderer.material.color = new Color(1f, 1f, 1f, i * 0.01f + 0.10f);
						
						yield return new WaitForSeconds(0.002f);
					}
					
					SoundPlay.instance.playSinkShipLong();
					
					// The copy and the ship both roll 179 degrees about x over 3.7 seconds, in
					// opposite directions.
					LeanTween.rotateLocal(holland.gameObject, new Vector3(holland.transform.eulerAngles.x - 179, holland.transform.eulerAngles.y, holland.transform.eulerAngles.z), 3.7f).setEase(LeanTweenType.easeInOutSine);
					LeanTween.rotateLocal(ship.gameObject, new Vector3(ship.transform.eulerAngles.x + 179, ship.transform.eulerAngles.y, ship.transform.eulerAngles.z), 3.7f).setEase(LeanTweenType.easeInOutSine);
					
					yield return new WaitForSeconds(1.7f);
					
					SoundPlay.instance.playShipBubbles();
					
					yield return new WaitForSeconds(1.3f);
					
					// Fades out from alpha 1.00 to 0.10 over 91 steps while moving the copy 0.007
					// lower in z each step, 0.637 in all. The music volume is then set back to
					// 0.7.
					for (int i = 100; i > 9; i--)
					{
						if (i == 90) 
						{ 
							SoundPlay.instance.playKrakenVoice(); 
						}
						
						holland.transform.position = new Vector3(holland.transform.position.x, holland.transform.position.y, holland.transform.position.z - 0.007f);
						holl.transform.renderer.material.color = new Color(1f, 1f, 1f, i * 0.01f);
						
						yield return new WaitForSeconds(0.002f);
					}

					MusicPlay.instance.audio.volume = 0.7f;
					
					DestroyObject(holland.gameObject);
				}
				else
				{
					GameObject holland = Instantiate(Resources.Load("Holland", typeof(GameObject))) as GameObject;
					holland.transform.parent = GameObject.Find("Root3D").transform;
					holland.transform.localScale = new Vector3(1f, 1f, 1f);
					
					GameObject holl = GameObject.Find("FlyingDutchmanEasy_PirateofCarribean");
					
					holland.transform.position = new Vector3(ship.transform.position.x, ship.transform.position.y, ship.transform.position.z - 0.02f);
					holland.transform.rotation = Quaternion.Euler(new Vector3(ship.transform.eulerAngles.x + 180, ship.transform.eulerAngles.y, ship.transform.eulerAngles.z));
					holland.transform.localScale = ship.transform.localScale;

					yield return new WaitForSeconds(0.5f);
					
					// In this orientation the fade-in stops at step 89, alpha 0.99, and the roll
					// that follows is about y instead of x.
					for (int i = 1; i < 90; i++)
					{
						if (i == 10) 
						{ 
							SoundPlay.instance.playKrakenVoice();
							MusicPlay.instance.audio.volume = 0.3f;
						}
						
						holl.transform.renderer.material.color = new Color(1f, 1f, 1f, i * 0.01f + 0.10f);
						
						yield return new WaitForSeconds(0.002f);
					}
					
					SoundPlay.instance.playSinkShipLong();
					
					LeanTween.rotateLocal(holland.gameObject, new Vector3(holland.transform.eulerAngles.x, holland.transform.eulerAngles.y - 179, holland.transform.eulerAngles.z), 3.7f).setEase(LeanTweenType.easeInOutSine);
					LeanTween.rotateLocal(ship.gameObject, new Vector3(ship.transform.eulerAngles.x, ship.transform.eulerAngles.y - 179, ship.transform.eulerAngles.z), 3.7f).setEase(LeanTweenType.easeInOutSine);

					yield return new WaitForSeconds(1.7f);
					
					SoundPlay.instance.playShipBubbles();
					
					yield return new WaitForSeconds(1.3f);
					
					for (int i = 100; i > 9; i--)
					{
						if (i == 90) 
						{ 
							SoundPlay.instance.playKrakenVoice(); 
						}
						
						holland.transform.position = new Vector3(holland.transform.position.x, holland.transform.position.y, holland.transform.position.z - 0.007f);
						holl.transform.renderer.material.color = new Color(1f, 1f, 1f, i * 0.01f);
						
						yield return new WaitForSeconds(0.002f);
					}
					
					MusicPlay.instance.audio.volume = 0.7f;

					DestroyObject(holland.gameObject);
				}
			}
			break;

		// Small ships simply sink: to local z 140 over 2.9 seconds with a tilt, with the bubbles
		// sound after 1 second, then on to 158 over 1.3 seconds.
		case "small":
			ship.SetActive(true);

			SoundPlay.instance.playSinkShipShort();

			LeanTween.moveLocalZ(ship.gameObject, 140f, 2.9f).setEase(LeanTweenType.easeInSine);
			LeanTween.rotateLocal(ship.gameObject, new Vector3(ship.transform.localEulerAngles.x - 14, ship.transform.localEulerAngles.y - 13.5f, ship.transform.localEulerAngles.z), 2.9f);
			
			yield return new WaitForSeconds(1f);
			
			SoundPlay.instance.playShipBubbles();
			
			yield return new WaitForSeconds(1.9f);

			LeanTween.moveLocalZ(ship.gameObject, 158f, 1.3f).setEase(LeanTweenType.easeOutSine);
			LeanTween.rotateLocal(ship.gameObject, new Vector3(ship.transform.localEulerAngles.x - 14, ship.transform.localEulerAngles.y - 7f, ship.transform.localEulerAngles.z), 1f).setEase(LeanTweenType.easeOutQuad);
			
			break;
		}
	}

	//Активация потопленных кораблей
	IEnumerator activate(GameObject ship)
	{
		// Checks every 0.05 seconds while airstrike is set. The flight coroutine lowers the flag
		// on landing, so the sunk ship appears only once the projectile has arrived.
		while (airstrike)
		{
			yield return new WaitForSeconds(0.05f);
		}
		
		ship.SetActive(true);
	}

	//Вкл/Откл корабли игрока 1
	void player1Active(bool active)
	{
		// Only ships still afloat are toggled, so a sunk ship that its sinking made active stays
		// active whichever side is shown.
		if (lives41 > 0) { ship41.SetActive(active); }
		if (lives32 > 0) { ship32.SetActive(active); }
		if (lives31 > 0) { ship31.SetActive(active); }
		if (lives23 > 0) { ship23.SetActive(active); }
		if (lives22 > 0) { ship22.SetActive(active); }
		if (lives21 > 0) { ship21.SetActive(active); }
		if (lives14 > 0) { ship14.SetActive(active); }
		if (lives13 > 0) { ship13.SetActive(active); }
		if (lives12 > 0) { ship12.SetActive(active); }
		if (lives11 > 0) { ship11.SetActive(active); }
	}

	//Вкл/Откл корабли игрока 2
	void player2Active(bool active)
	{
		// The opponent's version, called with false from player1 and with true from player2.
		if (lives41cpu > 0) { ship41e.SetActive(active); }
		if (lives32cpu > 0) { ship32e.SetActive(active); }
		if (lives31cpu > 0) { ship31e.SetActive(active); }
		if (lives23cpu > 0) { ship23e.SetActive(active); }
		if (lives22cpu > 0) { ship22e.SetActive(active); }
		if (lives21cpu > 0) { ship21e.SetActive(active); }
		if (lives14cpu > 0) { ship14e.SetActive(active); }
		if (lives13cpu > 0) { ship13e.SetActive(active); }
		if (lives12cpu > 0) { ship12e.SetActive(active); }
		if (lives11cpu > 0) { ship11e.SetActive(active); }
	}
}

/*
 * Lets the player place ships on a grid by dragging them. Each instance sits on one dragger object
 * and, chosen by its own name, drives one ship sprite and the sub sprite around it. While the
 * dragger is held, dragIt moves it to the pointer and dropIt snaps the ship to a cell of a 12 by 8
 * grid centred on the local origin, clamping the ship to the edges and trimming the sub sprite and
 * its collider there. On release returnDraggerToShip puts the dragger back onto the ship, and
 * OnClick turns longer ships by 90 degrees and snaps them again. Static vertical flags hold every
 * ship's orientation for all instances, and two endless coroutines per instance keep placed ships
 * snapped and toggle the play button.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Each instance belongs to one dragger object, and nearly every method switches on this.name, so
/// the object must be named exactly like "ship21Dragger"; for any other name the per-ship switches
/// match no case and do nothing.
/// </summary>
public class DragDropShip : MonoBehaviour {

    /// <summary>
    /// Used only by dragIt to turn the pointer's screen position into a world point.
    /// </summary>
    private Camera cam;
    /// <summary>
    /// The grid texture whose pixel width and height set every snapping threshold and the size unit
    /// res.
    /// </summary>
    private UITexture grid;
    /// <summary>
    /// Grid width and height in pixels, copied in Start; every snap threshold is a fraction of one
    /// of them.
    /// </summary>
    private float w, h;
    /// <summary>
    /// Size unit in pixels for the sub sprites and their colliders, computed once in Start from the
    /// grid size with integer division.
    /// </summary>
    private int res;

    /// <summary>
    /// Set by every instance in Start, so once all draggers have started it refers to whichever one
    /// started last.
    /// </summary>
    public static DragDropShip instance = null;

    public static int ori11=0;
    public static int ori12=0;
    public static int ori13=0;
    public static int ori14=0;

    public static int ori21=0;
    public static int ori22=0;
    public static int ori23=0;

    public static int ori31=0;
    public static int ori32=0;

    public static int ori41=0;

    /// <summary>
    /// Orientation of each ship, true when it is turned 90 degrees. Being static, the ten flags are
    /// shared by all dragger instances and outlive a scene reload, which is why Start clears them.
    /// dropIt reads the flag that matches this.name to choose between a vertical and a horizontal
    /// snapper.
    /// </summary>
    public static bool vertical11=false;
    public static bool vertical12=false;
    public static bool vertical13=false;
    public static bool vertical14=false;

    public static bool vertical21=false;
    public static bool vertical22=false;
    public static bool vertical23=false;

    public static bool vertical31=false;
    public static bool vertical32=false;

    public static bool vertical41=false;

    public static Vector3 pos11;
    public static Vector3 pos12;
    public static Vector3 pos13;
    public static Vector3 pos14;

    public static Vector3 pos21;
    public static Vector3 pos22;
    public static Vector3 pos23;

    public static Vector3 pos31;
    public static Vector3 pos32;

    public static Vector3 pos41;

    /// <summary>
    /// True between OnPress(true) and OnPress(false); the loop in dragIt runs only while it stays
    /// true.
    /// </summary>
    private bool isPressed; 

	// Use this for initialization
	void Start () {

        // Every dragger instance clears all ten flags here, not just its own, so all ships start
        // horizontal whichever Start runs first.
        vertical41 = false;
        
        vertical32 = false;
        vertical31 = false;
        
        vertical23 = false;
        vertical22 = false;
        vertical21 = false;
        
        vertical14 = false;
        vertical13 = false;
        vertical12 = false;
        vertical11 = false;

        pos41 = new Vector3(0, 0, 0);

        pos32 = new Vector3(0, 0, 0);
        pos31 = new Vector3(0, 0, 0);

        pos23 = new Vector3(0, 0, 0);
        pos22 = new Vector3(0, 0, 0);
        pos21 = new Vector3(0, 0, 0);

        pos14 = new Vector3(0, 0, 0);
        pos13 = new Vector3(0, 0, 0);
        pos12 = new Vector3(0, 0, 0);
        pos11 = new Vector3(0, 0, 0);

        w = 0;
        h = 0;
        res = 0;

        isPressed = false;

        // canRotate gates OnClick rotation. It is recomputed just below once the grid and
        // this.name are known.
        canRotate = true;

        instance = this;

        // Find returns null when no active object is named "Grid", and the chained GetComponent
        // then throws, which ends Start before any later setup or coroutine; the same holds for
        // every Find below.
        grid = GameObject.Find("Grid").GetComponent<UITexture>();
        // res adds half a column width and half a row height, each truncated by integer division,
        // plus 2. For a 480 by 320 grid: 480/24 = 20, 320/16 = 20, so res = 42, two more than the
        // 40-pixel cell.
        res = (grid.width / 24 + grid.height / 16)+2;
        // The four single-cell draggers cannot be turned; OnClick checks canRotate, and dropIt has
        // no vertical case for them either.
        if ((this.name == "ship11Dragger") || (this.name == "ship12Dragger") || (this.name == "ship13Dragger") || (this.name == "ship14Dragger"))
            canRotate = false;
        else
            canRotate = true;
        cam = GameObject.Find("Camera").GetComponent<Camera>();
        
        // For w = 480 and h = 320 the columns are 40 pixels wide and the rows 40 high; these are
        // the numbers used in the examples below.
        w = grid.width;
        h = grid.height;


        // Every instance looks up all ten ship sprites, not only its own, because checkIt reads
        // all of them and transShips reads ship41 for every dragger.
        ship11 = GameObject.Find("ship11").GetComponent<UISprite>();
        ship12 = GameObject.Find("ship12").GetComponent<UISprite>();
        ship13 = GameObject.Find("ship13").GetComponent<UISprite>();
        ship14 = GameObject.Find("ship14").GetComponent<UISprite>();

        ship21 = GameObject.Find("ship21").GetComponent<UISprite>();
        ship22 = GameObject.Find("ship22").GetComponent<UISprite>();
        ship23 = GameObject.Find("ship23").GetComponent<UISprite>();

        ship31 = GameObject.Find("ship31").GetComponent<UISprite>();
        ship32 = GameObject.Find("ship32").GetComponent<UISprite>();

        ship41 = GameObject.Find("ship41").GetComponent<UISprite>();




        // The sub sprites belong to the ships by their digits; the snappers rewrite their size and
        // offset so they follow the grid edges.
        sub41 = GameObject.Find("sub41").GetComponent<UISprite>();

        sub32 = GameObject.Find("sub32").GetComponent<UISprite>();
        sub31 = GameObject.Find("sub31").GetComponent<UISprite>();

        sub23 = GameObject.Find("sub23").GetComponent<UISprite>();
        sub22 = GameObject.Find("sub22").GetComponent<UISprite>();
        sub21 = GameObject.Find("sub21").GetComponent<UISprite>();

        sub14 = GameObject.Find("sub14").GetComponent<UISprite>();
        sub13 = GameObject.Find("sub13").GetComponent<UISprite>();
        sub12 = GameObject.Find("sub12").GetComponent<UISprite>();
        sub11 = GameObject.Find("sub11").GetComponent<UISprite>();


        playBut = GameObject.Find("PlayBut").GetComponent<UISprite>();

        // Scaled to zero so the button starts hidden; checkIt later tweens it to full size when
        // its conditions hold.
        playBut.transform.localScale = new Vector3(0, 0, 1);

        



        // Each sub sprite starts one res longer than its ship at both ends: 3, 4, 5 and 6 res for
        // ships of one to four cells, so 126 to 252 pixels with res 42.
        sub11.width = sub12.width = sub13.width = sub14.width = 3 * res;

        sub21.width = sub22.width = sub23.width = 4 * res;

        sub31.width = sub32.width = 5 * res;

        sub41.width = 6 * res;


        // All sub sprites are 3 res high, one res above and one below a ship that is one row tall.
        sub11.height = sub12.height = sub13.height = sub14.height = 3 * res;
        
        sub21.height = sub22.height = sub23.height = 3 * res;
        
        sub31.height = sub32.height = 3 * res;
        
        sub41.height = 3 * res;



        // transShips reads grid and ship41 and renames all ten sub sprites, so it must come after
        // those lookups.
        transShips();

        // Both loops run until this object is destroyed or deactivated and read the fields set
        // above, so they are started last. Every instance starts its own pair.
        StartCoroutine(checkIt());
        StartCoroutine(snapOnGrid());

    }

    /// <summary>
    /// Keeps this dragger's ship aligned while it is on the grid: each pass picks the ship by
    /// this.name and, if its local x is left of the grid's right edge, calls dropIt to snap it
    /// again from the dragger's position. Ships still in the side area placed by transShips lie
    /// further right and are left alone.
    /// </summary>
    public System.Collections.IEnumerator snapOnGrid()
    {
        // Integer half of the grid width, the grid's right edge in local x; 240 for a 480-wide
        // grid.
        int ww = grid.width / 2;
        while (true)
        {

            switch (this.name)
            {
                case "ship11Dragger":
                    // With ww = 240, a ship at x = 140 is snapped again, while one at its start
                    // position of 276 or more is skipped.
                    if (ship11.transform.localPosition.x < ww)
                    {
                        dropIt();
                    }
                    break;
                case "ship12Dragger":
                    if (ship12.transform.localPosition.x < ww)
                    {
                        dropIt();
                    }
                    break;
                case "ship13Dragger":
                    if (ship13.transform.localPosition.x < ww)
                    {
                        dropIt();
                    }
                    break;
                case "ship14Dragger":
                    if (ship14.transform.localPosition.x < ww)
                    {
                        dropIt();
                    }
                    break;
                case "ship21Dragger":
                    if (ship21.transform.localPosition.x < ww)
                    {
                        dropIt();
                    }
                    break;
                case "ship22Dragger":
                    if (ship22.transform.localPosition.x < ww)
                    {
                        dropIt();
                    }
                    break;
                case "ship23Dragger":
                    if (ship23.transform.localPosition.x < ww)
                    {
                        dropIt();
                    }
                    break;
                case "ship31Dragger":
                    if (ship31.transform.localPosition.x < ww)
                    {
                        dropIt();
                    }
                    break;
                case "ship32Dragger":
                    if (ship32.transform.localPosition.x < ww)
                    {
                        dropIt();
                    }
                    break;
                // The decision uses the ship's position, but dropIt then snaps from the dragger's
                // position; after a release the dragger sits on the ship, so each repeat lands on
                // the same cell.
                case "ship41Dragger":
                    if (ship41.transform.localPosition.x < ww)
                    {
                        dropIt();
                    }
                    break;

            }
            // WaitForSeconds resumes no earlier than the next frame, so with 0.01 s this check
            // runs about once per frame.
            yield return new WaitForSeconds(0.01f);
        }
    }


	
    /// <summary>
    /// Ship sprites found by name in Start; the digits pair each with its sub sprite and its
    /// dragger, such as ship21, sub21 and ship21Dragger.
    /// </summary>
    private UISprite ship11, ship12, ship13, ship14;
    private UISprite ship21, ship22, ship23;
    private UISprite ship31, ship32;
    private UISprite ship41;

    private UISprite sub11, sub12, sub13, sub14;
    private UISprite sub21, sub22, sub23;
    private UISprite sub31, sub32;
    private UISprite sub41;

    private UISprite playBut;

	// Update is called once per frame
	void Update () {
	}



    
    /// <summary>
    /// NGUI calls this with true when the dragger is pressed and false when it is released. A press
    /// starts the dragIt coroutine, which loops while isPressed stays true; the release clears the
    /// flag, which ends that loop at its next check, and moves the dragger back onto the ship.
    /// </summary>
    void OnPress(bool pressed)
    {
        // Must be set before the coroutine starts, since dragIt tests it on its first pass, before
        // its first yield.
        isPressed = pressed;
        if (pressed) StartCoroutine(dragIt());
        if (!pressed)
        {
            // The ship has already been snapped during the drag, so this only realigns the dragger
            // and restores the sub sprite and its collider.
            returnDraggerToShip();

        }
    }

    /// <summary>
    /// Recomputed in Start from this.name; false for the single-cell draggers.
    /// </summary>
    private bool canRotate = true;
    /// <summary>
    /// Toggles this ship's vertical flag, rotates the ship to match and snaps it again. The two
    /// branches of each case differ only in the rotation they apply.
    /// </summary>
    void OnClick()
    {
        if (canRotate)
        {
            switch (this.name)
            {
                // The four single-cell cases are not reached, since Start sets canRotate false for
                // those names, so the flags they would flip stay false.
                case "ship11Dragger":
                    // The flag flips before the rotation, so dropIt, called after it, already
                    // reads the new orientation.
                    vertical11 = !vertical11;
                    if (vertical11)
                    {
                        // dropIt snaps again from the dragger's current spot with the vertical
                        // rules, which can shift the ship: a horizontal two-cell ship centred on a
                        // column line at x = 0 is moved to the column centre w/24, 20 for w = 480.
                        // returnDraggerToShip then puts the dragger on the moved ship and copies
                        // its rotation.
                        rotateTo90Deg(ship11.gameObject);
                        dragIt();
                        dropIt();
                        returnDraggerToShip(); 
                    }
                    else
                    {
                        // Turning back uses the horizontal rules, which can move the ship by half
                        // a column to set it across a column line again: a vertical two-cell ship
                        // at x = 20 goes to x = 40 for w = 480.
                        rotateTo0Deg(ship11.gameObject);
                        dragIt();
                        dropIt();
                        returnDraggerToShip(); 
                    }
                    break;
                case "ship12Dragger":
                    vertical12 = !vertical12;
                    if (vertical12)
                    {
                        rotateTo90Deg(ship12.gameObject);
                        dragIt();
                        dropIt();
                        returnDraggerToShip(); 
                    }
                    else
                    {
                        rotateTo0Deg(ship12.gameObject);
                        dragIt();
                        dropIt();
                        returnDraggerToShip(); 
                    }
                    break;
                case "ship13Dragger":
                    vertical13 = !vertical13;
                    if (vertical13)
                    {
                        rotateTo90Deg(ship13.gameObject);
                        dragIt();
                        dropIt();
                        returnDraggerToShip(); 
                    }
                    else
                    {
                        rotateTo0Deg(ship13.gameObject);
                        dragIt();
                        dropIt();
                        returnDraggerToShip(); 
                    }
                    break;
                case "ship14Dragger":
                    vertical14 = !vertical14;
                    if (vertical14)
                    {
                        rotateTo90Deg(ship14.gameObject);
                        dragIt();
                        dropIt();
                        returnDraggerToShip(); 
                    }
                    else
                    {
                        rotateTo0Deg(ship14.gameObject);
                        dragIt();
                        dropIt();
                        returnDraggerToShip(); 
                    }
                    break;
                case "ship21Dragger":
                    // A two-cell ship turned at the right limit x = 10/24 w falls into the
                    // vertical rules' last column and moves to 11/24 w, 220 for w = 480, half a
                    // column to the right.
                    vertical21 = !vertical21;
                    if (vertical21)
                    {
                        rotateTo90Deg(ship21.gameObject);
                        dragIt();
                        dropIt();
                        returnDraggerToShip(); 
                    }
                    else
                    {
                        rotateTo0Deg(ship21.gameObject);
                        dragIt();
                        dropIt();
                        returnDraggerToShip(); 
                    }
                    break;
                case "ship22Dragger":
                    vertical22 = !vertical22;
                    if (vertical22)
                    {
                        rotateTo90Deg(ship22.gameObject);
                        dragIt();
                        dropIt();
                        returnDraggerToShip(); 
                    }
                    else
                    {
                        rotateTo0Deg(ship22.gameObject);
                        dragIt();
                        dropIt();
                        returnDraggerToShip(); 
                    }
                    break;
                case "ship23Dragger":
                    vertical23 = !vertical23;
                    if (vertical23)
                    {
                        rotateTo90Deg(ship23.gameObject);
                        dragIt();
                        dropIt();
                        returnDraggerToShip(); 
                    }
                    else
                    {
                        rotateTo0Deg(ship23.gameObject);
                        dragIt();
                        dropIt();
                        returnDraggerToShip(); 
                    }
                    break;
                case "ship31Dragger":
                    // A three-cell ship turned on the top row y = 7/16 h falls into the last
                    // vertical branch and is placed at 5/16 h, 100 for h = 320, so its three rows
                    // end at the top edge 160.
                    vertical31 = !vertical31;
                    if (vertical31)
                    {
                        rotateTo90Deg(ship31.gameObject);
                        dragIt();
                        dropIt();
                        returnDraggerToShip(); 
                    }
                    else
                    {
                        rotateTo0Deg(ship31.gameObject);
                        dragIt();
                        dropIt();
                        returnDraggerToShip(); 
                    }
                    break;
                case "ship32Dragger":
                    vertical32 = !vertical32;
                    if (vertical32)
                    {
                        rotateTo90Deg(ship32.gameObject);
                        dragIt();
                        dropIt();
                        returnDraggerToShip(); 
                    }
                    else
                    {
                        rotateTo0Deg(ship32.gameObject);
                        dragIt();
                        dropIt();
                        returnDraggerToShip(); 
                    }
                    break;
                case "ship41Dragger":
                    // Turning the four-cell ship near the bottom: the vertical rules allow its
                    // centre only between -4/16 h and 4/16 h, so a ship on the row at -140 is
                    // lifted to -80 for h = 320 to keep all four rows on the grid.
                    vertical41 = !vertical41;
                    if (vertical41)
                    {
                        rotateTo90Deg(ship41.gameObject);
                        dragIt();
                        dropIt();
                        returnDraggerToShip(); 
                    }
                    else
                    {
                        rotateTo0Deg(ship41.gameObject);
                        dragIt();
                        dropIt();
                        returnDraggerToShip(); 
                    }
                    break;

            }
        }
    }




    /// <summary>
    /// Coroutine started by OnPress. It first renames this ship's sub sprite and enlarges its
    /// collider to 1.5 res beyond the ship length by 2.5 res, then, as long as the press lasts,
    /// moves the dragger to the pointer and snaps the ship after each move.
    /// </summary>
    private System.Collections.IEnumerator dragIt()
    {
        switch (this.name)
        {
            case "ship11Dragger":
                // The sub sprite is named "no" for the length of the drag; returnDraggerToShip
                // sets it back to "white".
                sub11.spriteName = "no";
                // With res 42 the single-cell collider becomes 105 by 105; returnDraggerToShip
                // shrinks it back to 42 by 42 on release.
                sub11.GetComponent<BoxCollider2D>().size = new Vector2(2.5f*res, 2.5f*res);
                break;
            case "ship12Dragger":
                sub12.spriteName = "no";
                sub12.GetComponent<BoxCollider2D>().size = new Vector2(2.5f * res, 2.5f * res);
                break;
            case "ship13Dragger":
                sub13.spriteName = "no";
                sub13.GetComponent<BoxCollider2D>().size = new Vector2(2.5f * res, 2.5f * res);
                break;
            case "ship14Dragger":
               sub14.spriteName = "no";
               sub14.GetComponent<BoxCollider2D>().size = new Vector2(2.5f * res, 2.5f * res);
               break;
            case "ship21Dragger":
               sub21.spriteName = "no"; 
               // Two-cell ships: 3.5 res by 2.5 res, 147 by 105 at res 42.
               sub21.GetComponent<BoxCollider2D>().size = new Vector2(3.5f * res, 2.5f * res);
               break;
            case "ship22Dragger":
              sub22.spriteName = "no"; 
               sub22.GetComponent<BoxCollider2D>().size = new Vector2(3.5f * res, 2.5f * res);
               break;
            case "ship23Dragger":
               sub23.spriteName = "no";
               sub23.GetComponent<BoxCollider2D>().size = new Vector2(3.5f * res, 2.5f * res);
               break;
            case "ship31Dragger":
              sub31.spriteName = "no"; 
               // Three-cell ships: 4.5 res long, 189 by 105 at res 42.
               sub31.GetComponent<BoxCollider2D>().size = new Vector2(4.5f * res, 2.5f * res);
               break;
            case "ship32Dragger":
               sub32.spriteName = "no";
               sub32.GetComponent<BoxCollider2D>().size = new Vector2(4.5f * res, 2.5f * res);
               break;
            case "ship41Dragger":
               sub41.spriteName = "no"; 
               // The four-cell ship's collider is 5.5 res long, following the same pattern as 2.5,
               // 3.5 and 4.5 for the shorter ships.
               sub41.GetComponent<BoxCollider2D>().size = new Vector2(5.5f * res, 2.5f * res);
               break;
        }
        // Tested again after each wait, so a release that arrives during the wait ends the loop
        // without one more move.
        while (isPressed)
        {


            // The dragger follows the pointer freely and only the ship is snapped, so the dragger
            // can leave the grid while the ship stays on the nearest edge cell.
            transform.position = cam.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 0));

            // Snapping after every move makes the ship jump from cell to cell as the pointer
            // crosses the thresholds.
            dropIt();

            // Waits one fixed timestep, 0.02 s by default, between moves.
            yield return new WaitForSeconds(Time.fixedDeltaTime);

           
        }
    }


    /// <summary>
    /// Snaps this dragger's ship to the cell nearest the dragger's local position: it reads the
    /// ship's vertical flag by name, then hands the ship's GameObject to the snapper for its length
    /// and orientation. Called from the drag loop, from snapOnGrid and from OnClick; a dragger
    /// whose name matches no case changes nothing.
    /// </summary>
    public void dropIt()
    {
        // Stays false for any name not listed, which sends such a dragger to the horizontal
        // switch, where it again matches nothing.
        bool vertical = false;
        switch (this.name)
        {
            case "ship11Dragger":
                vertical = vertical11;
                break;
            case "ship12Dragger":
                vertical = vertical12;
                break;
            case "ship13Dragger":
                vertical = vertical13;
                break;
            case "ship14Dragger":
                vertical = vertical14;
                break;

            case "ship21Dragger":
                vertical = vertical21;
                break;
            case "ship22Dragger":
                vertical = vertical22;
                break;
            case "ship23Dragger":
                vertical = vertical23;
                break;

            case "ship31Dragger":
                vertical = vertical31;
                break;
            case "ship32Dragger":
                vertical = vertical32;
                break;

            case "ship41Dragger":
                vertical = vertical41;
                break;

        }
        if (vertical)
        {
            // No single-cell case here: those ships are never turned, so a true flag for them
            // would snap nothing.
            switch (this.name)
            {

                // Vertical two-cell ships use ship2DropVertical, whose column rule puts them on
                // column centres instead of column lines.
                case "ship21Dragger":
                    ship2DropVertical(ship21.gameObject);
                    break;
                case "ship22Dragger":
                    ship2DropVertical(ship22.gameObject);
                    break;
                case "ship23Dragger":
                    ship2DropVertical(ship23.gameObject);
                    break;

                case "ship31Dragger":
                    ship3DropVertical(ship31.gameObject);
                    break;
                case "ship32Dragger":
                    ship3DropVertical(ship32.gameObject);
                    break;

                // The four-cell vertical snapper writes sub41 directly, so it needs no name switch
                // of its own.
                case "ship41Dragger":
                    ship4DropVertical(ship41.gameObject);
                    break;
            }
        }
        else
        {
            // Single-cell ships have no orientation and always take ship1Drop; the longer ships
            // take their horizontal snapper.
            switch (this.name)
            {

                case "ship11Dragger":
                    ship1Drop(ship11.gameObject);
                    break;
                case "ship12Dragger":
                    ship1Drop(ship12.gameObject);
                    break;
                case "ship13Dragger":
                    ship1Drop(ship13.gameObject);
                    break;
                case "ship14Dragger":
                    ship1Drop(ship14.gameObject);
                    break;

                case "ship21Dragger":
                    ship2DropHorizontal(ship21.gameObject);
                    break;
                case "ship22Dragger":
                    ship2DropHorizontal(ship22.gameObject);
                    break;
                case "ship23Dragger":
                    ship2DropHorizontal(ship23.gameObject);
                    break;

                case "ship31Dragger":
                    ship3DropHorizontal(ship31.gameObject);
                    break;
                case "ship32Dragger":
                    ship3DropHorizontal(ship32.gameObject);
                    break;

                case "ship41Dragger":
                    ship4DropHorizontal(ship41.gameObject);
                    break;

            }
        }

    }

    /// <summary>
    /// Snaps a one-cell ship in two passes, x then y. Each pass tests the dragger's local
    /// coordinate against the lines between columns (even twenty-fourths of w) or rows (even
    /// sixteenths of h) from the lowest up, puts the ship at the centre of the first cell whose
    /// upper line lies beyond it, and sizes the sub sprite. Anything left of or below the grid
    /// lands in the first cell, anything beyond the last line in the last.
    /// </summary>
    private void ship1Drop(GameObject ship1)
    {

        // Left edge column: dragger x below -10/24 w, -200 for w = 480.
        if (this.transform.localPosition.x < -w * (10f / 24f))
        {
            // The ship takes the column centre and, for now, the dragger's own y; z becomes 0
            // because the two-argument Vector3 leaves it 0. The y pass below replaces the y.
            ship1.transform.localPosition = new Vector3(-w * (11f / 24f), this.transform.localPosition.y);
            switch (this.name)
            {

                case "ship11Dragger":
                    // At the left edge the sub sprite loses the res that would stick out past the
                    // grid: 2 res wide shifted right by 0.5 res spans -0.5 res to 1.5 res instead
                    // of -1.5 res to 1.5 res. Setting the whole local position zeroes its y; the y
                    // pass sets that part afterwards.
                    sub11.width = 2 * res;
                    sub11.transform.localPosition = new Vector3(0.5f * res, 0, 0);
                    break;
                case "ship12Dragger":
                    sub12.width = 2 * res;
                    sub12.transform.localPosition = new Vector3(0.5f * res, 0, 0);
                    break;
                case "ship13Dragger":
                    sub13.width = 2 * res;
                    sub13.transform.localPosition = new Vector3(0.5f * res, 0, 0);
                    break;
                case "ship14Dragger":
                    sub14.width = 2 * res;
                    sub14.transform.localPosition = new Vector3(0.5f * res, 0, 0);
                    break;

            }

        }
        else if (this.transform.localPosition.x < -w * (8f / 24f))
        {

            // Example with w = 480: dragger x = -170 fails the -200 test, passes -160, and the
            // ship goes to -9/24 w = -180, the centre of the column from -200 to -160.
            ship1.transform.localPosition = new Vector3(-w * (9f / 24f), this.transform.localPosition.y);
            switch (this.name)
            {

                case "ship11Dragger":
                    // Interior columns restore the full 3 res width and zero offset, undoing a
                    // trim left from an earlier edge cell.
                    sub11.width = 3 * res;
                    sub11.transform.localPosition = new Vector3(0, 0, 0);
                    break;
                case "ship12Dragger":
                    sub12.width = 3 * res;
                    sub12.transform.localPosition = new Vector3(0, 0, 0);
                    break;
                case "ship13Dragger":
                    sub13.width = 3 * res;
                    sub13.transform.localPosition = new Vector3(0, 0, 0);
                    break;
                case "ship14Dragger":
                    sub14.width = 3 * res;
                    sub14.transform.localPosition = new Vector3(0, 0, 0);
                    break;

            }
        }
        else if (this.transform.localPosition.x < -w * (6f / 24f))
        {

            // Column from -160 to -120, centre -140 for w = 480.
            ship1.transform.localPosition = new Vector3(-w * (7f / 24f), this.transform.localPosition.y);
            switch (this.name)
            {

                case "ship11Dragger":
                    sub11.width = 3 * res;
                    sub11.transform.localPosition = new Vector3(0, 0, 0);
                    break;
                case "ship12Dragger":
                    sub12.width = 3 * res;
                    sub12.transform.localPosition = new Vector3(0, 0, 0);
                    break;
                case "ship13Dragger":
                    sub13.width = 3 * res;
                    sub13.transform.localPosition = new Vector3(0, 0, 0);
                    break;
                case "ship14Dragger":
                    sub14.width = 3 * res;
                    sub14.transform.localPosition = new Vector3(0, 0, 0);
                    break;

            }
        }
        else if (this.transform.localPosition.x < -w * (4f / 24f))
        {

            // Column from -120 to -80, centre -100 for w = 480.
            ship1.transform.localPosition = new Vector3(-w * (5f / 24f), this.transform.localPosition.y);
            switch (this.name)
            {

                case "ship11Dragger":
                    sub11.width = 3 * res;
                    sub11.transform.localPosition = new Vector3(0, 0, 0);
                    break;
                case "ship12Dragger":
                    sub12.width = 3 * res;
                    sub12.transform.localPosition = new Vector3(0, 0, 0);
                    break;
                case "ship13Dragger":
                    sub13.width = 3 * res;
                    sub13.transform.localPosition = new Vector3(0, 0, 0);
                    break;
                case "ship14Dragger":
                    sub14.width = 3 * res;
                    sub14.transform.localPosition = new Vector3(0, 0, 0);
                    break;

            }
        }
        else if (this.transform.localPosition.x < -w * (2f / 24f))
        {

            // Column from -80 to -40, centre -60 for w = 480.
            ship1.transform.localPosition = new Vector3(-w * (3f / 24f), this.transform.localPosition.y);
            switch (this.name)
            {

                case "ship11Dragger":
                    sub11.width = 3 * res;
                    sub11.transform.localPosition = new Vector3(0, 0, 0);
                    break;
                case "ship12Dragger":
                    sub12.width = 3 * res;
                    sub12.transform.localPosition = new Vector3(0, 0, 0);
                    break;
                case "ship13Dragger":
                    sub13.width = 3 * res;
                    sub13.transform.localPosition = new Vector3(0, 0, 0);
                    break;
                case "ship14Dragger":
                    sub14.width = 3 * res;
                    sub14.transform.localPosition = new Vector3(0, 0, 0);
                    break;

            }

        }
        else if (this.transform.localPosition.x < 0)
        {

            // Last column left of the origin; x = 0 itself fails this test and goes to the next
            // branch, so it snaps to +w/24.
            ship1.transform.localPosition = new Vector3(-w * (1f / 24f), this.transform.localPosition.y);
            switch (this.name)
            {

                case "ship11Dragger":
                    sub11.width = 3 * res;
                    sub11.transform.localPosition = new Vector3(0, 0, 0);
                    break;
                case "ship12Dragger":
                    sub12.width = 3 * res;
                    sub12.transform.localPosition = new Vector3(0, 0, 0);
                    break;
                case "ship13Dragger":
                    sub13.width = 3 * res;
                    sub13.transform.localPosition = new Vector3(0, 0, 0);
                    break;
                case "ship14Dragger":
                    sub14.width = 3 * res;
                    sub14.transform.localPosition = new Vector3(0, 0, 0);
                    break;

            }
        }
        else if (this.transform.localPosition.x < w * (2f / 24f))
        {

            // First column right of the origin, for 0 <= x < 2/24 w; centre 20 for w = 480.
            ship1.transform.localPosition = new Vector3(w * (1f / 24f), this.transform.localPosition.y);
            switch (this.name)
            {

                case "ship11Dragger":
                    sub11.width = 3 * res;
                    sub11.transform.localPosition = new Vector3(0, 0, 0);
                    break;
                case "ship12Dragger":
                    sub12.width = 3 * res;
                    sub12.transform.localPosition = new Vector3(0, 0, 0);
                    break;
                case "ship13Dragger":
                    sub13.width = 3 * res;
                    sub13.transform.localPosition = new Vector3(0, 0, 0);
                    break;
                case "ship14Dragger":
                    sub14.width = 3 * res;
                    sub14.transform.localPosition = new Vector3(0, 0, 0);
                    break;

            }
        }
        else if (this.transform.localPosition.x < w * (4f / 24f))
        {

            // Column from 40 to 80, centre 60 for w = 480.
            ship1.transform.localPosition = new Vector3(w * (3f / 24f), this.transform.localPosition.y);
            switch (this.name)
            {

                case "ship11Dragger":
                    sub11.width = 3 * res;
                    sub11.transform.localPosition = new Vector3(0, 0, 0);
                    break;
                case "ship12Dragger":
                    sub12.width = 3 * res;
                    sub12.transform.localPosition = new Vector3(0, 0, 0);
                    break;
                case "ship13Dragger":
                    sub13.width = 3 * res;
                    sub13.transform.localPosition = new Vector3(0, 0, 0);
                    break;
                case "ship14Dragger":
                    sub14.width = 3 * res;
                    sub14.transform.localPosition = new Vector3(0, 0, 0);
                    break;

            }
        }
        else if (this.transform.localPosition.x < w * (6f / 24f))
        {

            ship1.transform.localPosition = new Vector3(w * (5f / 24f), this.transform.localPosition.y);
            switch (this.name)
            {

                case "ship11Dragger":
                    sub11.width = 3 * res;
                    sub11.transform.localPosition = new Vector3(0, 0, 0);
                    break;
                case "ship12Dragger":
                    sub12.width = 3 * res;
                    sub12.transform.localPosition = new Vector3(0, 0, 0);
                    break;
                case "ship13Dragger":
                    sub13.width = 3 * res;
                    sub13.transform.localPosition = new Vector3(0, 0, 0);
                    break;
                case "ship14Dragger":
                    sub14.width = 3 * res;
                    sub14.transform.localPosition = new Vector3(0, 0, 0);
                    break;

            }
        }
        else if (this.transform.localPosition.x < w * (8f / 24f))
        {

            ship1.transform.localPosition = new Vector3(w * (7f / 24f), this.transform.localPosition.y);
            switch (this.name)
            {

                case "ship11Dragger":
                    sub11.width = 3 * res;
                    sub11.transform.localPosition = new Vector3(0, 0, 0);
                    break;
                case "ship12Dragger":
                    sub12.width = 3 * res;
                    sub12.transform.localPosition = new Vector3(0, 0, 0);
                    break;
                case "ship13Dragger":
                    sub13.width = 3 * res;
                    sub13.transform.localPosition = new Vector3(0, 0, 0);
                    break;
                case "ship14Dragger":
                    sub14.width = 3 * res;
                    sub14.transform.localPosition = new Vector3(0, 0, 0);
                    break;

            }
        }
        else if (this.transform.localPosition.x < w * (10f / 24f))
        {

            // Last interior column, from 160 to 200 for w = 480, centre 180.
            ship1.transform.localPosition = new Vector3(w * (9f / 24f), this.transform.localPosition.y);
            switch (this.name)
            {

                case "ship11Dragger":
                    sub11.width = 3 * res;
                    sub11.transform.localPosition = new Vector3(0, 0, 0);
                    break;
                case "ship12Dragger":
                    sub12.width = 3 * res;
                    sub12.transform.localPosition = new Vector3(0, 0, 0);
                    break;
                case "ship13Dragger":
                    sub13.width = 3 * res;
                    sub13.transform.localPosition = new Vector3(0, 0, 0);
                    break;
                case "ship14Dragger":
                    sub14.width = 3 * res;
                    sub14.transform.localPosition = new Vector3(0, 0, 0);
                    break;

            }
        }
        else
        {
            // Right edge column for every x from 10/24 w up, including points far right of the
            // grid, so the ship can never land outside it.
            ship1.transform.localPosition = new Vector3(w * (11f / 24f), this.transform.localPosition.y);
            switch (this.name)
            {

                case "ship11Dragger":
                    // Mirror of the left edge trim: 2 res wide, shifted left by 0.5 res.
                    sub11.width = 2 * res;
                    sub11.transform.localPosition = new Vector3(-0.5f * res, 0, 0);
                    break;
                case "ship12Dragger":
                    sub12.width = 2 * res;
                    sub12.transform.localPosition = new Vector3(-0.5f * res, 0, 0);
                    break;
                case "ship13Dragger":
                    sub13.width = 2 * res;
                    sub13.transform.localPosition = new Vector3(-0.5f * res, 0, 0);
                    break;
                case "ship14Dragger":
                    sub14.width = 2 * res;
                    sub14.transform.localPosition = new Vector3(-0.5f * res, 0, 0);
                    break;

            }
        }





        // y pass: rows are h/8 high, so thresholds fall on even sixteenths of h and the ship lands
        // on odd sixteenths. It must run after the x pass because it keeps the x that pass chose,
        // both for the ship and for the sub sprite.
        if (this.transform.localPosition.y < -h * (6f / 16f))
        {
            // Bottom row centre -7/16 h, -140 for h = 320.
            ship1.transform.localPosition = new Vector3(ship1.transform.localPosition.x, -h * (7f / 16f));
            switch (this.name)
            {

                case "ship11Dragger":
                    // Bottom edge trim: height 2 res and a shift up by 0.5 res, so the sub sprite
                    // does not reach below the grid.
                    sub11.height = 2 * res;
                    sub11.transform.localPosition = new Vector3(sub11.transform.localPosition.x, 0.5f * res, 0);
                    // The collider centre is the negative of the sub sprite's full offset, x from
                    // the first pass and y from this one, so the collider stays where the
                    // unshifted sprite would be while the sprite moves; an offset of (21, 21) at
                    // res 42 gives a centre of (-21, -21). It is set only in the y pass, once both
                    // parts are known.
                    sub11.GetComponent<BoxCollider2D>().center = -sub11.transform.localPosition;
                    break;
                case "ship12Dragger":
                    sub12.height = 2 * res;
                    sub12.transform.localPosition = new Vector3(sub12.transform.localPosition.x, 0.5f * res, 0);
                    sub12.GetComponent<BoxCollider2D>().center = -sub12.transform.localPosition;
                    break;
                case "ship13Dragger":
                    sub13.height = 2 * res;
                    sub13.transform.localPosition = new Vector3(sub13.transform.localPosition.x, 0.5f * res, 0);
                    sub13.GetComponent<BoxCollider2D>().center = -sub13.transform.localPosition;
                    break;
                case "ship14Dragger":
                    sub14.height = 2 * res;
                    sub14.transform.localPosition = new Vector3(sub14.transform.localPosition.x, 0.5f * res, 0);
                    sub14.GetComponent<BoxCollider2D>().center = -sub14.transform.localPosition;
                    break;

            }
        }
        else if (this.transform.localPosition.y < -h * (4f / 16f))
        {
            // Row from -120 to -80 for h = 320, centre -100.
            ship1.transform.localPosition = new Vector3(ship1.transform.localPosition.x, -h * (5f / 16f));
            switch (this.name)
            {

                case "ship11Dragger":
                    // Interior rows restore the full 3 res height and a zero y offset, undoing an
                    // earlier edge trim.
                    sub11.height = 3 * res;
                    sub11.transform.localPosition = new Vector3(sub11.transform.localPosition.x, 0, 0);
                    sub11.GetComponent<BoxCollider2D>().center = -sub11.transform.localPosition;
                    break;
                case "ship12Dragger":
                    sub12.height = 3 * res;
                    sub12.transform.localPosition = new Vector3(sub12.transform.localPosition.x, 0, 0);
                    sub12.GetComponent<BoxCollider2D>().center = -sub12.transform.localPosition;
                    break;
                case "ship13Dragger":
                    sub13.height = 3 * res;
                    sub13.transform.localPosition = new Vector3(sub13.transform.localPosition.x, 0, 0);
                    sub13.GetComponent<BoxCollider2D>().center = -sub13.transform.localPosition;
                    break;
                case "ship14Dragger":
                    sub14.height = 3 * res;
                    sub14.transform.localPosition = new Vector3(sub14.transform.localPosition.x, 0, 0);
                    sub14.GetComponent<BoxCollider2D>().center = -sub14.transform.localPosition;
                    break;

            }
        }
        else if (this.transform.localPosition.y < -h * (2f / 16f))
        {
            ship1.transform.localPosition = new Vector3(ship1.transform.localPosition.x, -h * (3f / 16f));
            switch (this.name)
            {

                case "ship11Dragger":
                    sub11.height = 3 * res;
                    sub11.transform.localPosition = new Vector3(sub11.transform.localPosition.x, 0, 0);
                    sub11.GetComponent<BoxCollider2D>().center = -sub11.transform.localPosition;
                    break;
                case "ship12Dragger":
                    sub12.height = 3 * res;
                    sub12.transform.localPosition = new Vector3(sub12.transform.localPosition.x, 0, 0);
                    sub12.GetComponent<BoxCollider2D>().center = -sub12.transform.localPosition;
                    break;
                case "ship13Dragger":
                    sub13.height = 3 * res;
                    sub13.transform.localPosition = new Vector3(sub13.transform.localPosition.x, 0, 0);
                    sub13.GetComponent<BoxCollider2D>().center = -sub13.transform.localPosition;
                    break;
                case "ship14Dragger":
                    sub14.height = 3 * res;
                    sub14.transform.localPosition = new Vector3(sub14.transform.localPosition.x, 0, 0);
                    sub14.GetComponent<BoxCollider2D>().center = -sub14.transform.localPosition;
                    break;

            }
        }
        else if (this.transform.localPosition.y < 0)
        {
            // Row just below the origin; y = 0 itself goes to the next branch and lands at +h/16.
            ship1.transform.localPosition = new Vector3(ship1.transform.localPosition.x, -h * (1f / 16f));
            switch (this.name)
            {

                case "ship11Dragger":
                    sub11.height = 3 * res;
                    sub11.transform.localPosition = new Vector3(sub11.transform.localPosition.x, 0, 0);
                    sub11.GetComponent<BoxCollider2D>().center = -sub11.transform.localPosition;
                    break;
                case "ship12Dragger":
                    sub12.height = 3 * res;
                    sub12.transform.localPosition = new Vector3(sub12.transform.localPosition.x, 0, 0);
                    sub12.GetComponent<BoxCollider2D>().center = -sub12.transform.localPosition;
                    break;
                case "ship13Dragger":
                    sub13.height = 3 * res;
                    sub13.transform.localPosition = new Vector3(sub13.transform.localPosition.x, 0, 0);
                    sub13.GetComponent<BoxCollider2D>().center = -sub13.transform.localPosition;
                    break;
                case "ship14Dragger":
                    sub14.height = 3 * res;
                    sub14.transform.localPosition = new Vector3(sub14.transform.localPosition.x, 0, 0);
                    sub14.GetComponent<BoxCollider2D>().center = -sub14.transform.localPosition;
                    break;

            }
        }
        else if (this.transform.localPosition.y < h * (2f / 16f))
        {
            // Row from 0 to 40 for h = 320, centre 20.
            ship1.transform.localPosition = new Vector3(ship1.transform.localPosition.x, h * (1f / 16f));
            switch (this.name)
            {

                case "ship11Dragger":
                    sub11.height = 3 * res;
                    sub11.transform.localPosition = new Vector3(sub11.transform.localPosition.x, 0, 0);
                    sub11.GetComponent<BoxCollider2D>().center = -sub11.transform.localPosition;
                    break;
                case "ship12Dragger":
                    sub12.height = 3 * res;
                    sub12.transform.localPosition = new Vector3(sub12.transform.localPosition.x, 0, 0);
                    sub12.GetComponent<BoxCollider2D>().center = -sub12.transform.localPosition;
                    break;
                case "ship13Dragger":
                    sub13.height = 3 * res;
                    sub13.transform.localPosition = new Vector3(sub13.transform.localPosition.x, 0, 0);
                    sub13.GetComponent<BoxCollider2D>().center = -sub13.transform.localPosition;
                    break;
                case "ship14Dragger":
                    sub14.height = 3 * res;
                    sub14.transform.localPosition = new Vector3(sub14.transform.localPosition.x, 0, 0);
                    sub14.GetComponent<BoxCollider2D>().center = -sub14.transform.localPosition;
                    break;

            }
        }
        else if (this.transform.localPosition.y < h * (4f / 16f))
        {
            ship1.transform.localPosition = new Vector3(ship1.transform.localPosition.x, h * (3f / 16f));
            switch (this.name)
            {

                case "ship11Dragger":
                    sub11.height = 3 * res;
                    sub11.transform.localPosition = new Vector3(sub11.transform.localPosition.x, 0, 0);
                    sub11.GetComponent<BoxCollider2D>().center = -sub11.transform.localPosition;
                    break;
                case "ship12Dragger":
                    sub12.height = 3 * res;
                    sub12.transform.localPosition = new Vector3(sub12.transform.localPosition.x, 0, 0);
                    sub12.GetComponent<BoxCollider2D>().center = -sub12.transform.localPosition;
                    break;
                case "ship13Dragger":
                    sub13.height = 3 * res;
                    sub13.transform.localPosition = new Vector3(sub13.transform.localPosition.x, 0, 0);
                    sub13.GetComponent<BoxCollider2D>().center = -sub13.transform.localPosition;
                    break;
                case "ship14Dragger":
                    sub14.height = 3 * res;
                    sub14.transform.localPosition = new Vector3(sub14.transform.localPosition.x, 0, 0);
                    sub14.GetComponent<BoxCollider2D>().center = -sub14.transform.localPosition;
                    break;

            }
        }
        else if (this.transform.localPosition.y < h * (6f / 16f))
        {
            ship1.transform.localPosition = new Vector3(ship1.transform.localPosition.x, h * (5f / 16f));
            switch (this.name)
            {

                case "ship11Dragger":
                    sub11.height = 3 * res;
                    sub11.transform.localPosition = new Vector3(sub11.transform.localPosition.x, 0, 0);
                    sub11.GetComponent<BoxCollider2D>().center = -sub11.transform.localPosition;
                    break;
                case "ship12Dragger":
                    sub12.height = 3 * res;
                    sub12.transform.localPosition = new Vector3(sub12.transform.localPosition.x, 0, 0);
                    sub12.GetComponent<BoxCollider2D>().center = -sub12.transform.localPosition;
                    break;
                case "ship13Dragger":
                    sub13.height = 3 * res;
                    sub13.transform.localPosition = new Vector3(sub13.transform.localPosition.x, 0, 0);
                    sub13.GetComponent<BoxCollider2D>().center = -sub13.transform.localPosition;
                    break;
                case "ship14Dragger":
                    sub14.height = 3 * res;
                    sub14.transform.localPosition = new Vector3(sub14.transform.localPosition.x, 0, 0);
                    sub14.GetComponent<BoxCollider2D>().center = -sub14.transform.localPosition;
                    break;

            }
        }
        else
        {
            // Top row for every y from 6/16 h upward, centre 7/16 h, 140 for h = 320.
            ship1.transform.localPosition = new Vector3(ship1.transform.localPosition.x, h * (7f / 16f));
            switch (this.name)
            {

                case "ship11Dragger":
                    sub11.height = 2 * res;
                    // Top edge trim shifts the sprite down by 0.5 res; the collider centre then
                    // moves up by the same amount.
                    sub11.transform.localPosition = new Vector3(sub11.transform.localPosition.x, -0.5f * res, 0);
                    sub11.GetComponent<BoxCollider2D>().center = -sub11.transform.localPosition;
                    break;
                case "ship12Dragger":
                    sub12.height = 2 * res;
                    sub12.transform.localPosition = new Vector3(sub12.transform.localPosition.x, -0.5f * res, 0);
                    sub12.GetComponent<BoxCollider2D>().center = -sub12.transform.localPosition;
                    break;
                case "ship13Dragger":
                    sub13.height = 2 * res;
                    sub13.transform.localPosition = new Vector3(sub13.transform.localPosition.x, -0.5f * res, 0);
                    sub13.GetComponent<BoxCollider2D>().center = -sub13.transform.localPosition;
                    break;
                case "ship14Dragger":
                    sub14.height = 2 * res;
                    sub14.transform.localPosition = new Vector3(sub14.transform.localPosition.x, -0.5f * res, 0);
                    sub14.GetComponent<BoxCollider2D>().center = -sub14.transform.localPosition;
                    break;

            }
        }

    }

    /// <summary>
    /// Snaps a two-cell horizontal ship. Its centre lies on a line between two columns, so x
    /// targets are even twenty-fourths of w from -10/24 to 10/24 with thresholds on odd
    /// twenty-fourths; rows work as in ship1Drop. Inside the grid the sub sprite keeps 4 res width,
    /// and it drops to 3 res at either side edge.
    /// </summary>
    private void ship2DropHorizontal(GameObject ship2)
    {

        // Left edge: with w = 480 any x below -180 puts the ship at -200, covering the columns
        // from -240 to -160.
        if (this.transform.localPosition.x < -w * (9f / 24f))
        {
            ship2.transform.localPosition = new Vector3(-w * (10f / 24f), this.transform.localPosition.y);
            switch (this.name)
            {

                case "ship21Dragger":
                    // 3 res wide and shifted right by 0.5 res, the sprite spans -1 res to 2 res
                    // instead of -2 res to 2 res, one res trimmed on the edge side.
                    sub21.width = 3 * res;
                    sub21.transform.localPosition = new Vector3(0.5f * res, 0, 0);
                    break;
                case "ship22Dragger":
                    sub22.width = 3 * res;
                    sub22.transform.localPosition = new Vector3(0.5f * res, 0, 0);
                    break;
                case "ship23Dragger":
                    sub23.width = 3 * res;
                    sub23.transform.localPosition = new Vector3(0.5f * res, 0, 0);
                    break;

            }

        }
        else if (this.transform.localPosition.x < -w * (7f / 24f))
        {

            // Example: dragger x = -150 with w = 480 passes -180 but is below -140, so the ship
            // centre goes to -160, the line between two columns.
            ship2.transform.localPosition = new Vector3(-w * (8f / 24f), this.transform.localPosition.y);
            switch (this.name)
            {

                case "ship21Dragger":
                    // Back to the full 4 res width and zero offset for interior positions,
                    // clearing an earlier edge trim.
                    sub21.width = 4 * res;
                    sub21.transform.localPosition = new Vector3(0, 0, 0);
                    break;
                case "ship22Dragger":
                    sub22.width = 4 * res;
                    sub22.transform.localPosition = new Vector3(0, 0, 0);
                    break;
                case "ship23Dragger":
                    sub23.width = 4 * res;
                    sub23.transform.localPosition = new Vector3(0, 0, 0);
                    break;

            }
        }
        else if (this.transform.localPosition.x < -w * (5f / 24f))
        {

            ship2.transform.localPosition = new Vector3(-w * (6f / 24f), this.transform.localPosition.y);
            switch (this.name)
            {

                case "ship21Dragger":
                    sub21.width = 4 * res;
                    sub21.transform.localPosition = new Vector3(0, 0, 0);
                    break;
                case "ship22Dragger":
                    sub22.width = 4 * res;
                    sub22.transform.localPosition = new Vector3(0, 0, 0);
                    break;
                case "ship23Dragger":
                    sub23.width = 4 * res;
                    sub23.transform.localPosition = new Vector3(0, 0, 0);
                    break;

            }
        }
        else if (this.transform.localPosition.x < -w * (3f / 24f))
        {

            ship2.transform.localPosition = new Vector3(-w * (4f / 24f), this.transform.localPosition.y);
            switch (this.name)
            {

                case "ship21Dragger":
                    sub21.width = 4 * res;
                    sub21.transform.localPosition = new Vector3(0, 0, 0);
                    break;
                case "ship22Dragger":
                    sub22.width = 4 * res;
                    sub22.transform.localPosition = new Vector3(0, 0, 0);
                    break;
                case "ship23Dragger":
                    sub23.width = 4 * res;
                    sub23.transform.localPosition = new Vector3(0, 0, 0);
                    break;

            }

        }
        else if (this.transform.localPosition.x < -w * (1f / 24f))
        {

            ship2.transform.localPosition = new Vector3(-w * (2f / 24f), this.transform.localPosition.y);
            switch (this.name)
            {

                case "ship21Dragger":
                    sub21.width = 4 * res;
                    sub21.transform.localPosition = new Vector3(0, 0, 0);
                    break;
                case "ship22Dragger":
                    sub22.width = 4 * res;
                    sub22.transform.localPosition = new Vector3(0, 0, 0);
                    break;
                case "ship23Dragger":
                    sub23.width = 4 * res;
                    sub23.transform.localPosition = new Vector3(0, 0, 0);
                    break;

            }
        }
        else if (this.transform.localPosition.x < w * (1f / 24f))
        {

            // Ship centred on the grid's middle line for -w/24 <= x < w/24, -20 to 20 for w = 480.
            ship2.transform.localPosition = new Vector3(0, this.transform.localPosition.y);
            switch (this.name)
            {

                case "ship21Dragger":
                    sub21.width = 4 * res;
                    sub21.transform.localPosition = new Vector3(0, 0, 0);
                    break;
                case "ship22Dragger":
                    sub22.width = 4 * res;
                    sub22.transform.localPosition = new Vector3(0, 0, 0);
                    break;
                case "ship23Dragger":
                    sub23.width = 4 * res;
                    sub23.transform.localPosition = new Vector3(0, 0, 0);
                    break;

            }
        }
        else if (this.transform.localPosition.x < w * (3f / 24f))
        {

            // For w = 480, x from 20 to 60 puts the centre at 40, covering 0 to 80.
            ship2.transform.localPosition = new Vector3(w * (2f / 24f), this.transform.localPosition.y);
            switch (this.name)
            {

                case "ship21Dragger":
                    sub21.width = 4 * res;
                    sub21.transform.localPosition = new Vector3(0, 0, 0);
                    break;
                case "ship22Dragger":
                    sub22.width = 4 * res;
                    sub22.transform.localPosition = new Vector3(0, 0, 0);
                    break;
                case "ship23Dragger":
                    sub23.width = 4 * res;
                    sub23.transform.localPosition = new Vector3(0, 0, 0);
                    break;

            }
        }
        else if (this.transform.localPosition.x < w * (5f / 24f))
        {

            ship2.transform.localPosition = new Vector3(w * (4f / 24f), this.transform.localPosition.y);
            switch (this.name)
            {

                case "ship21Dragger":
                    sub21.width = 4 * res;
                    sub21.transform.localPosition = new Vector3(0, 0, 0);
                    break;
                case "ship22Dragger":
                    sub22.width = 4 * res;
                    sub22.transform.localPosition = new Vector3(0, 0, 0);
                    break;
                case "ship23Dragger":
                    sub23.width = 4 * res;
                    sub23.transform.localPosition = new Vector3(0, 0, 0);
                    break;

            }
        }
        else if (this.transform.localPosition.x < w * (7f / 24f))
        {

            ship2.transform.localPosition = new Vector3(w * (6f / 24f), this.transform.localPosition.y);
            switch (this.name)
            {

                case "ship21Dragger":
                    sub21.width = 4 * res;
                    sub21.transform.localPosition = new Vector3(0, 0, 0);
                    break;
                case "ship22Dragger":
                    sub22.width = 4 * res;
                    sub22.transform.localPosition = new Vector3(0, 0, 0);
                    break;
                case "ship23Dragger":
                    sub23.width = 4 * res;
                    sub23.transform.localPosition = new Vector3(0, 0, 0);
                    break;

            }
        }
        else if (this.transform.localPosition.x < w * (9f / 24f))
        {

            // For w = 480, x from 140 to 180 puts the centre at 160, covering 120 to 200.
            ship2.transform.localPosition = new Vector3(w * (8f / 24f), this.transform.localPosition.y);
            switch (this.name)
            {

                case "ship21Dragger":
                    sub21.width = 4 * res;
                    sub21.transform.localPosition = new Vector3(0, 0, 0);
                    break;
                case "ship22Dragger":
                    sub22.width = 4 * res;
                    sub22.transform.localPosition = new Vector3(0, 0, 0);
                    break;
                case "ship23Dragger":
                    sub23.width = 4 * res;
                    sub23.transform.localPosition = new Vector3(0, 0, 0);
                    break;

            }
        }
        else
        {
            // Right edge for every x from 9/24 w, centre 10/24 w, 200 for w = 480.
            ship2.transform.localPosition = new Vector3(w * (10f / 24f), this.transform.localPosition.y);
            switch (this.name)
            {

                case "ship21Dragger":
                    sub21.width = 3 * res;
                    sub21.transform.localPosition = new Vector3(-0.5f * res, 0, 0);
                    break;
                case "ship22Dragger":
                    sub22.width = 3 * res;
                    sub22.transform.localPosition = new Vector3(-0.5f * res, 0, 0);
                    break;
                case "ship23Dragger":
                    sub23.width = 3 * res;
                    sub23.transform.localPosition = new Vector3(-0.5f * res, 0, 0);
                    break;

            }





        }




        // The y pass matches the single-cell one, since a horizontal ship is one row tall; the
        // collider centre is again set here, after both offsets.
        if (this.transform.localPosition.y < -h * (6f / 16f))
        {
            ship2.transform.localPosition = new Vector3(ship2.transform.localPosition.x, -h * (7f / 16f));
            switch (this.name)
            {

                case "ship21Dragger":
                    // Bottom row: height trimmed to 2 res and shifted up 0.5 res, keeping the x
                    // offset from the first pass.
                    sub21.height = 2 * res;
                    sub21.transform.localPosition = new Vector3(sub21.transform.localPosition.x, 0.5f * res, 0);
                    // Negated full sprite offset: a right-edge ship on the bottom row has offset
                    // (-0.5 res, 0.5 res) and gets a centre of (0.5 res, -0.5 res).
                    sub21.GetComponent<BoxCollider2D>().center = -sub21.transform.localPosition;
                    break;
                case "ship22Dragger":
                    sub22.height = 2 * res;
                    sub22.transform.localPosition = new Vector3(sub22.transform.localPosition.x, 0.5f * res, 0);
                    sub22.GetComponent<BoxCollider2D>().center = -sub22.transform.localPosition;
                    break;
                case "ship23Dragger":
                    sub23.height = 2 * res;
                    sub23.transform.localPosition = new Vector3(sub23.transform.localPosition.x, 0.5f * res, 0);
                    sub23.GetComponent<BoxCollider2D>().center = -sub23.transform.localPosition;
                    break;

            }
        }
        else if (this.transform.localPosition.y < -h * (4f / 16f))
        {
            ship2.transform.localPosition = new Vector3(ship2.transform.localPosition.x, -h * (5f / 16f));
            switch (this.name)
            {

                case "ship21Dragger":
                    sub21.height = 3 * res;
                    sub21.transform.localPosition = new Vector3(sub21.transform.localPosition.x, 0, 0);
                    sub21.GetComponent<BoxCollider2D>().center = -sub21.transform.localPosition;
                    break;
                case "ship22Dragger":
                    sub22.height = 3 * res;
                    sub22.transform.localPosition = new Vector3(sub22.transform.localPosition.x, 0, 0);
                    sub22.GetComponent<BoxCollider2D>().center = -sub22.transform.localPosition;
                    break;
                case "ship23Dragger":
                    sub23.height = 3 * res;
                    sub23.transform.localPosition = new Vector3(sub23.transform.localPosition.x, 0, 0);
                    sub23.GetComponent<BoxCollider2D>().center = -sub23.transform.localPosition;
                    break;

            }
        }
        else if (this.transform.localPosition.y < -h * (2f / 16f))
        {
            ship2.transform.localPosition = new Vector3(ship2.transform.localPosition.x, -h * (3f / 16f));
            switch (this.name)
            {

                case "ship21Dragger":
                    sub21.height = 3 * res;
                    sub21.transform.localPosition = new Vector3(sub21.transform.localPosition.x, 0, 0);
                    sub21.GetComponent<BoxCollider2D>().center = -sub21.transform.localPosition;
                    break;
                case "ship22Dragger":
                    sub22.height = 3 * res;
                    sub22.transform.localPosition = new Vector3(sub22.transform.localPosition.x, 0, 0);
                    sub22.GetComponent<BoxCollider2D>().center = -sub22.transform.localPosition;
                    break;
                case "ship23Dragger":
                    sub23.height = 3 * res;
                    sub23.transform.localPosition = new Vector3(sub23.transform.localPosition.x, 0, 0);
                    sub23.GetComponent<BoxCollider2D>().center = -sub23.transform.localPosition;
                    break;

            }
        }
        else if (this.transform.localPosition.y < 0)
        {
            // Row just below the origin, centre -h/16, -20 for h = 320.
            ship2.transform.localPosition = new Vector3(ship2.transform.localPosition.x, -h * (1f / 16f));
            switch (this.name)
            {

                case "ship21Dragger":
                    sub21.height = 3 * res;
                    sub21.transform.localPosition = new Vector3(sub21.transform.localPosition.x, 0, 0);
                    sub21.GetComponent<BoxCollider2D>().center = -sub21.transform.localPosition;
                    break;
                case "ship22Dragger":
                    sub22.height = 3 * res;
                    sub22.transform.localPosition = new Vector3(sub22.transform.localPosition.x, 0, 0);
                    sub22.GetComponent<BoxCollider2D>().center = -sub22.transform.localPosition;
                    break;
                case "ship23Dragger":
                    sub23.height = 3 * res;
                    sub23.transform.localPosition = new Vector3(sub23.transform.localPosition.x, 0, 0);
                    sub23.GetComponent<BoxCollider2D>().center = -sub23.transform.localPosition;
                    break;

            }
        }
        else if (this.transform.localPosition.y < h * (2f / 16f))
        {
            ship2.transform.localPosition = new Vector3(ship2.transform.localPosition.x, h * (1f / 16f));
            switch (this.name)
            {

                case "ship21Dragger":
                    sub21.height = 3 * res;
                sub21.transform.localPosition = new Vector3(sub21.transform.localPosition.x, 0, 0);
                    sub21.GetComponent<BoxCollider2D>().center = -sub21.transform.localPosition;
                    break;
                case "ship22Dragger":
                    sub22.height = 3 * res;
                sub22.transform.localPosition = new Vector3(sub22.transform.localPosition.x, 0, 0);
                    sub22.GetComponent<BoxCollider2D>().center = -sub22.transform.localPosition;
                    break;
                case "ship23Dragger":
                    sub23.height = 3 * res;
                    sub23.transform.localPosition = new Vector3(sub23.transform.localPosition.x, 0, 0);
                    sub23.GetComponent<BoxCollider2D>().center = -sub23.transform.localPosition;
                    break;

            }
        }
        else if (this.transform.localPosition.y < h * (4f / 16f))
        {
            ship2.transform.localPosition = new Vector3(ship2.transform.localPosition.x, h * (3f / 16f));
            switch (this.name)
            {

                case "ship21Dragger":
                    sub21.height = 3 * res;
                sub21.transform.localPosition = new Vector3(sub21.transform.localPosition.x, 0, 0);
                    sub21.GetComponent<BoxCollider2D>().center = -sub21.transform.localPosition;
                    break;
                case "ship22Dragger":
                    sub22.height = 3 * res;
                sub22.transform.localPosition = new Vector3(sub22.transform.localPosition.x, 0, 0);
                    sub22.GetComponent<BoxCollider2D>().center = -sub22.transform.localPosition;
                    break;
                case "ship23Dragger":
                    sub23.height = 3 * res;
                    sub23.transform.localPosition = new Vector3(sub23.transform.localPosition.x, 0, 0);
                    sub23.GetComponent<BoxCollider2D>().center = -sub23.transform.localPosition;
                    break;

            }
        }
        else if (this.transform.localPosition.y < h * (6f / 16f))
        {
            ship2.transform.localPosition = new Vector3(ship2.transform.localPosition.x, h * (5f / 16f));
            switch (this.name)
            {

                case "ship21Dragger":
                    sub21.height = 3 * res;
                    sub21.transform.localPosition = new Vector3(sub21.transform.localPosition.x, 0, 0);
                    sub21.GetComponent<BoxCollider2D>().center = -sub21.transform.localPosition;
                    break;
                case "ship22Dragger":
                    sub22.height = 3 * res;
                    sub22.transform.localPosition = new Vector3(sub22.transform.localPosition.x, 0, 0);
                    sub22.GetComponent<BoxCollider2D>().center = -sub22.transform.localPosition;
                    break;
                case "ship23Dragger":
                    sub23.height = 3 * res;
                    sub23.transform.localPosition = new Vector3(sub23.transform.localPosition.x, 0, 0);
                    sub23.GetComponent<BoxCollider2D>().center = -sub23.transform.localPosition;
                    break;

            }
        }
        else
        {
            // Top row from 6/16 h upward; height trimmed to 2 res and shifted down 0.5 res.
            ship2.transform.localPosition = new Vector3(ship2.transform.localPosition.x, h * (7f / 16f));
            switch (this.name)
            {

                case "ship21Dragger":
                    sub21.height = 2 * res;
                    sub21.transform.localPosition = new Vector3(sub21.transform.localPosition.x, -0.5f * res, 0);
                    sub21.GetComponent<BoxCollider2D>().center = -sub21.transform.localPosition;
                    break;
                case "ship22Dragger":
                    sub22.height = 2 * res;
                    sub22.transform.localPosition = new Vector3(sub22.transform.localPosition.x, -0.5f * res, 0);
                    sub22.GetComponent<BoxCollider2D>().center = -sub22.transform.localPosition;
                    break;
                case "ship23Dragger":
                    sub23.height = 2 * res;
                    sub23.transform.localPosition = new Vector3(sub23.transform.localPosition.x, -0.5f * res, 0);
                    sub23.GetComponent<BoxCollider2D>().center = -sub23.transform.localPosition;
                    break;

            }
        }
    }

    /// <summary>
    /// Snaps a three-cell horizontal ship. With an odd length its centre is a column centre, so x
    /// targets are odd twenty-fourths from -9/24 w to 9/24 w, and thresholds sit on even
    /// twenty-fourths. The y pass matches the other horizontal snappers. The sub sprite is 5 res
    /// wide inside and 4 res at a side edge.
    /// </summary>
    private void ship3DropHorizontal(GameObject ship3)
    {

        // Left edge for x below -8/24 w, -160 for w = 480; the ship at -180 covers -240 to -120.
        if (this.transform.localPosition.x < -w * (8f / 24f))
        {
            ship3.transform.localPosition = new Vector3(-w * (9f / 24f), this.transform.localPosition.y);
            switch (this.name)
            {

                case "ship31Dragger":
                    // 4 res wide and shifted right by 0.5 res, trimming the res that would hang
                    // over the left edge.
                    sub31.width = 4 * res;
                    sub31.transform.localPosition = new Vector3(0.5f * res, 0, 0);
                    break;
                case "ship32Dragger":
                    sub32.width = 4 * res;
                    sub32.transform.localPosition = new Vector3(0.5f * res, 0, 0);
                    break;

            }

        }
        else if (this.transform.localPosition.x < -w * (6f / 24f))
        {

            // Example: x = -130 with w = 480 fails -160, passes -120, so the centre is -140,
            // covering -200 to -80.
            ship3.transform.localPosition = new Vector3(-w * (7f / 24f), this.transform.localPosition.y);
            switch (this.name)
            {

                case "ship31Dragger":
                    sub31.width = 5 * res;
                    sub31.transform.localPosition = new Vector3(0, 0, 0);
                    break;
                case "ship32Dragger":
                    sub32.width = 5 * res;
                    sub32.transform.localPosition = new Vector3(0, 0, 0);
                    break;

            }
        }
        else if (this.transform.localPosition.x < -w * (4f / 24f))
        {

            ship3.transform.localPosition = new Vector3(-w * (5f / 24f), this.transform.localPosition.y);
            switch (this.name)
            {

                case "ship31Dragger":
                    sub31.width = 5 * res;
                    sub31.transform.localPosition = new Vector3(0, 0, 0);
                    break;
                case "ship32Dragger":
                    sub32.width = 5 * res;
                    sub32.transform.localPosition = new Vector3(0, 0, 0);
                    break;

            }
        }
        else if (this.transform.localPosition.x < -w * (2f / 24f))
        {

            ship3.transform.localPosition = new Vector3(-w * (3f / 24f), this.transform.localPosition.y);
            switch (this.name)
            {

                case "ship31Dragger":
                    sub31.width = 5 * res;
                    sub31.transform.localPosition = new Vector3(0, 0, 0);
                    break;
                case "ship32Dragger":
                    sub32.width = 5 * res;
                    sub32.transform.localPosition = new Vector3(0, 0, 0);
                    break;

            }

        }
        else if (this.transform.localPosition.x < 0)
        {

            // Left of the origin down to -2/24 w; x = 0 itself goes to the next branch at +w/24.
            ship3.transform.localPosition = new Vector3(-w * (1f / 24f), this.transform.localPosition.y);
            switch (this.name)
            {

                case "ship31Dragger":
                    sub31.width = 5 * res;
                    sub31.transform.localPosition = new Vector3(0, 0, 0);
                    break;
                case "ship32Dragger":
                    sub32.width = 5 * res;
                    sub32.transform.localPosition = new Vector3(0, 0, 0);
                    break;

            }
        }
        else if (this.transform.localPosition.x < w * (2f / 24f))
        {

            ship3.transform.localPosition = new Vector3(w * (1f / 24f), this.transform.localPosition.y);
            switch (this.name)
            {

                case "ship31Dragger":
                    sub31.width = 5 * res;
                    sub31.transform.localPosition = new Vector3(0, 0, 0);
                    break;
                case "ship32Dragger":
                    sub32.width = 5 * res;
                    sub32.transform.localPosition = new Vector3(0, 0, 0);
                    break;

            }
        }
        else if (this.transform.localPosition.x < w * (4f / 24f))
        {

            // For w = 480, x from 40 to 80 gives centre 60, covering 0 to 120.
            ship3.transform.localPosition = new Vector3(w * (3f / 24f), this.transform.localPosition.y);
            switch (this.name)
            {

                case "ship31Dragger":
                    sub31.width = 5 * res;
                    sub31.transform.localPosition = new Vector3(0, 0, 0);
                    break;
                case "ship32Dragger":
                    sub32.width = 5 * res;
                    sub32.transform.localPosition = new Vector3(0, 0, 0);
                    break;

            }
        }
        else if (this.transform.localPosition.x < w * (6f / 24f))
        {

            ship3.transform.localPosition = new Vector3(w * (5f / 24f), this.transform.localPosition.y);
            switch (this.name)
            {

                case "ship31Dragger":
                    sub31.width = 5 * res;
                    sub31.transform.localPosition = new Vector3(0, 0, 0);
                    break;
                case "ship32Dragger":
                    sub32.width = 5 * res;
                    sub32.transform.localPosition = new Vector3(0, 0, 0);
                    break;

            }
        }
        else if (this.transform.localPosition.x < w * (8f / 24f))
        {

            // For w = 480, x from 120 to 160 gives centre 140, covering 80 to 200.
            ship3.transform.localPosition = new Vector3(w * (7f / 24f), this.transform.localPosition.y);
            switch (this.name)
            {

                case "ship31Dragger":
                    sub31.width = 5 * res;
                    sub31.transform.localPosition = new Vector3(0, 0, 0);
                    break;
                case "ship32Dragger":
                    sub32.width = 5 * res;
                    sub32.transform.localPosition = new Vector3(0, 0, 0);
                    break;

            }
        }
        else
        {
            // Right edge for every x from 8/24 w, centre 9/24 w, 180 for w = 480.
            ship3.transform.localPosition = new Vector3(w * (9f / 24f), this.transform.localPosition.y);
            switch (this.name)
            {

                case "ship31Dragger":
                    sub31.width = 4 * res;
                    sub31.transform.localPosition = new Vector3(-0.5f * res, 0, 0);
                    break;
                case "ship32Dragger":
                    sub32.width = 4 * res;
                    sub32.transform.localPosition = new Vector3(-0.5f * res, 0, 0);
                    break;

            }
        }




        // Rows as for the other one-row ships; the collider centre follows the sprite offset from
        // both passes.
        if (this.transform.localPosition.y < -h * (6f / 16f))
        {
            ship3.transform.localPosition = new Vector3(ship3.transform.localPosition.x, -h * (7f / 16f));
            switch (this.name)
            {

                case "ship31Dragger":
                    sub31.height = 2 * res;
                    sub31.transform.localPosition = new Vector3(sub31.transform.localPosition.x, 0.5f * res, 0);
                    sub31.GetComponent<BoxCollider2D>().center = -sub31.transform.localPosition;
                    break;
                case "ship32Dragger":
                    sub32.height = 2 * res;
                    sub32.transform.localPosition = new Vector3(sub32.transform.localPosition.x, 0.5f * res, 0);
                    sub32.GetComponent<BoxCollider2D>().center = -sub32.transform.localPosition;
                    break;
            }
        }
        else if (this.transform.localPosition.y < -h * (4f / 16f))
        {
            ship3.transform.localPosition = new Vector3(ship3.transform.localPosition.x, -h * (5f / 16f));
            switch (this.name)
            {

                case "ship31Dragger":
                    sub31.height = 3 * res;
                    sub31.transform.localPosition = new Vector3(sub31.transform.localPosition.x, 0, 0);
                    sub31.GetComponent<BoxCollider2D>().center = -sub31.transform.localPosition;
                    break;
                case "ship32Dragger":
                    sub32.height = 3 * res;
                    sub32.transform.localPosition = new Vector3(sub32.transform.localPosition.x, 0, 0);
                    sub32.GetComponent<BoxCollider2D>().center = -sub32.transform.localPosition;
                    break;
            }
        }
        else if (this.transform.localPosition.y < -h * (2f / 16f))
        {
            ship3.transform.localPosition = new Vector3(ship3.transform.localPosition.x, -h * (3f / 16f));
            switch (this.name)
            {

                case "ship31Dragger":
                    sub31.height = 3 * res;
                    sub31.transform.localPosition = new Vector3(sub31.transform.localPosition.x, 0, 0);
                    sub31.GetComponent<BoxCollider2D>().center = -sub31.transform.localPosition;
                    break;
                case "ship32Dragger":
                    sub32.height = 3 * res;
                    sub32.transform.localPosition = new Vector3(sub32.transform.localPosition.x, 0, 0);
                    sub32.GetComponent<BoxCollider2D>().center = -sub32.transform.localPosition;
                    break;
            }
        }
        else if (this.transform.localPosition.y < 0)
        {
            ship3.transform.localPosition = new Vector3(ship3.transform.localPosition.x, -h * (1f / 16f));
            switch (this.name)
            {

                case "ship31Dragger":
                    sub31.height = 3 * res;
                    sub31.transform.localPosition = new Vector3(sub31.transform.localPosition.x, 0, 0);
                    sub31.GetComponent<BoxCollider2D>().center = -sub31.transform.localPosition;
                    break;
                case "ship32Dragger":
                    sub32.height = 3 * res;
                    sub32.transform.localPosition = new Vector3(sub32.transform.localPosition.x, 0, 0);
                    sub32.GetComponent<BoxCollider2D>().center = -sub32.transform.localPosition;
                    break;

            }
        }
        else if (this.transform.localPosition.y < h * (2f / 16f))
        {
            ship3.transform.localPosition = new Vector3(ship3.transform.localPosition.x, h * (1f / 16f));
            switch (this.name)
            {

                case "ship31Dragger":
                    sub31.height = 3 * res;
                    sub31.transform.localPosition = new Vector3(sub31.transform.localPosition.x, 0, 0);
                    sub31.GetComponent<BoxCollider2D>().center = -sub31.transform.localPosition;
                    break;
                case "ship32Dragger":
                    sub32.height = 3 * res;
                    sub32.transform.localPosition = new Vector3(sub32.transform.localPosition.x, 0, 0);
                    sub32.GetComponent<BoxCollider2D>().center = -sub32.transform.localPosition;
                    break;
            }
        }
        else if (this.transform.localPosition.y < h * (4f / 16f))
        {
            ship3.transform.localPosition = new Vector3(ship3.transform.localPosition.x, h * (3f / 16f));
            switch (this.name)
            {

                
                case "ship31Dragger":
                    sub31.height = 3 * res;
                    sub31.transform.localPosition = new Vector3(sub31.transform.localPosition.x, 0, 0);
                    sub31.GetComponent<BoxCollider2D>().center = -sub31.transform.localPosition;
                    break;
                case "ship32Dragger":
                    sub32.height = 3 * res;
                    sub32.transform.localPosition = new Vector3(sub32.transform.localPosition.x, 0, 0);
                    sub32.GetComponent<BoxCollider2D>().center = -sub32.transform.localPosition;
                    break;
            }
        }
        else if (this.transform.localPosition.y < h * (6f / 16f))
        {
            ship3.transform.localPosition = new Vector3(ship3.transform.localPosition.x, h * (5f / 16f));
            switch (this.name)
            {

                case "ship31Dragger":
                    sub31.height = 3 * res;
                    sub31.transform.localPosition = new Vector3(sub31.transform.localPosition.x, 0, 0);
                    sub31.GetComponent<BoxCollider2D>().center = -sub31.transform.localPosition;
                    break;
                case "ship32Dragger":
                    sub32.height = 3 * res;
                    sub32.transform.localPosition = new Vector3(sub32.transform.localPosition.x, 0, 0);
                    sub32.GetComponent<BoxCollider2D>().center = -sub32.transform.localPosition;
                    break;
            }
        }
        else
        {
            // Top row for y from 6/16 h upward, centre 7/16 h, with the sprite trimmed and shifted
            // down.
            ship3.transform.localPosition = new Vector3(ship3.transform.localPosition.x, h * (7f / 16f));
            switch (this.name)
            {

                case "ship31Dragger":
                    sub31.height = 2 * res;
                    sub31.transform.localPosition = new Vector3(sub31.transform.localPosition.x, -0.5f * res, 0);
                    sub31.GetComponent<BoxCollider2D>().center = -sub31.transform.localPosition;
                    break;
                case "ship32Dragger":
                    sub32.height = 2 * res;
                    sub32.transform.localPosition = new Vector3(sub32.transform.localPosition.x, -0.5f * res, 0);
                    sub32.GetComponent<BoxCollider2D>().center = -sub32.transform.localPosition;
                    break;

            }
        }

    }

    /// <summary>
    /// Snaps the four-cell horizontal ship. Its centre sits on a column line, at even
    /// twenty-fourths from -8/24 w to 8/24 w, with thresholds on odd twenty-fourths. Only sub41 is
    /// touched, so there is no name switch, and the collider centre is set once at the end, after
    /// both passes.
    /// </summary>
    private void ship4DropHorizontal(GameObject ship4)
    {

        // Left edge for x below -7/24 w, -140 for w = 480; the ship at -160 covers -240 to -80.
        if (this.transform.localPosition.x < -w * (7f / 24f))
        {
            ship4.transform.localPosition = new Vector3(-w * (8f / 24f), this.transform.localPosition.y);
            // 5 res wide and shifted right by 0.5 res: -2 res to 3 res instead of -3 res to 3 res.
            sub41.width = 5 * res;
            sub41.transform.localPosition = new Vector3(0.5f * res, 0, 0);
        }
        else if (this.transform.localPosition.x < -w * (5f / 24f))
        {

            ship4.transform.localPosition = new Vector3(-w * (6f / 24f), this.transform.localPosition.y);
            sub41.width = 6 * res;
            sub41.transform.localPosition = new Vector3(0, 0, 0);
        }
        else if (this.transform.localPosition.x < -w * (3f / 24f))
        {

            ship4.transform.localPosition = new Vector3(-w * (4f / 24f), this.transform.localPosition.y);
            sub41.width = 6 * res;
            sub41.transform.localPosition = new Vector3(0, 0, 0);
        }
        else if (this.transform.localPosition.x < -w * (1f / 24f))
        {

            ship4.transform.localPosition = new Vector3(-w * (2f / 24f), this.transform.localPosition.y);
            sub41.width = 6 * res;
            sub41.transform.localPosition = new Vector3(0, 0, 0);
        }
        else if (this.transform.localPosition.x < w * (1f / 24f))
        {

            // Centred on the grid's middle line for -w/24 <= x < w/24.
            ship4.transform.localPosition = new Vector3(0, this.transform.localPosition.y);
            sub41.width = 6 * res;
            sub41.transform.localPosition = new Vector3(0, 0, 0);
        }
        else if (this.transform.localPosition.x < w * (3f / 24f))
        {

            // For w = 480, x from 20 to 60 gives centre 40, covering -40 to 120.
            ship4.transform.localPosition = new Vector3(w * (2f / 24f), this.transform.localPosition.y);
            sub41.width = 6 * res;
            sub41.transform.localPosition = new Vector3(0, 0, 0);
        }
        else if (this.transform.localPosition.x < w * (5f / 24f))
        {

            ship4.transform.localPosition = new Vector3(w * (4f / 24f), this.transform.localPosition.y);
            sub41.width = 6 * res;
            sub41.transform.localPosition = new Vector3(0, 0, 0);
        }
        else if (this.transform.localPosition.x < w * (7f / 24f))
        {

            // For w = 480, x from 100 to 140 gives centre 120, covering 40 to 200.
            ship4.transform.localPosition = new Vector3(w * (6f / 24f), this.transform.localPosition.y);
            sub41.width = 6 * res;
            sub41.transform.localPosition = new Vector3(0, 0, 0);
        }

        else
        {
            // Every x from 7/24 w upward, centre 8/24 w, 160 for w = 480, covering 80 to the edge
            // at 240.
            ship4.transform.localPosition = new Vector3(w * (8f / 24f), this.transform.localPosition.y);
            sub41.width = 5 * res;
            sub41.transform.localPosition = new Vector3(-0.5f * res, 0, 0);
        }







        // Rows as for the other horizontal ships; only the sprite's y part changes here and its x
        // from the first pass is kept.
        if (this.transform.localPosition.y < -h * (6f / 16f))
        {
            ship4.transform.localPosition = new Vector3(ship4.transform.localPosition.x, -h * (7f / 16f));
            sub41.height = 2 * res;
            sub41.transform.localPosition = new Vector3(sub41.transform.localPosition.x, 0.5f * res, 0);
        }
        else if (this.transform.localPosition.y < -h * (4f / 16f))
        {
            ship4.transform.localPosition = new Vector3(ship4.transform.localPosition.x, -h * (5f / 16f));
            sub41.height = 3 * res;
            sub41.transform.localPosition = new Vector3(sub41.transform.localPosition.x, 0, 0);
        }
        else if (this.transform.localPosition.y < -h * (2f / 16f))
        {
            ship4.transform.localPosition = new Vector3(ship4.transform.localPosition.x, -h * (3f / 16f));
            sub41.height = 3 * res;
            sub41.transform.localPosition = new Vector3(sub41.transform.localPosition.x, 0, 0);
        }
        else if (this.transform.localPosition.y < 0)
        {
            ship4.transform.localPosition = new Vector3(ship4.transform.localPosition.x, -h * (1f / 16f));
            sub41.height = 3 * res;
            sub41.transform.localPosition = new Vector3(sub41.transform.localPosition.x, 0, 0);
        }
        else if (this.transform.localPosition.y < h * (2f / 16f))
        {
            ship4.transform.localPosition = new Vector3(ship4.transform.localPosition.x, h * (1f / 16f));
            sub41.height = 3 * res;
            sub41.transform.localPosition = new Vector3(sub41.transform.localPosition.x, 0, 0);
        }
        else if (this.transform.localPosition.y < h * (4f / 16f))
        {
            ship4.transform.localPosition = new Vector3(ship4.transform.localPosition.x, h * (3f / 16f));
            sub41.height = 3 * res;
            sub41.transform.localPosition = new Vector3(sub41.transform.localPosition.x, 0, 0);
        }
        else if (this.transform.localPosition.y < h * (6f / 16f))
        {
            ship4.transform.localPosition = new Vector3(ship4.transform.localPosition.x, h * (5f / 16f));
            sub41.height = 3 * res;
            sub41.transform.localPosition = new Vector3(sub41.transform.localPosition.x, 0, 0);
        }
        else
        {
            ship4.transform.localPosition = new Vector3(ship4.transform.localPosition.x, h * (7f / 16f));
            sub41.height = 2 * res;
            sub41.transform.localPosition = new Vector3(sub41.transform.localPosition.x, -0.5f * res, 0);
        }
        // Runs after both passes so the negated offset holds the final x and y; an offset of (0.5
        // res, -0.5 res) gives (-0.5 res, 0.5 res).
        sub41.GetComponent<BoxCollider2D>().center = -sub41.transform.localPosition;
    }

    /// <summary>
    /// Snaps a two-cell ship turned 90 degrees. It is one column wide, so x follows the single-cell
    /// columns, and two rows tall, so y targets are even sixteenths of h from -6/16 to 6/16 with
    /// thresholds on odd sixteenths. Here a side edge trims the sprite's height and local y, and
    /// the top or bottom edge trims its width and local x.
    /// </summary>
    private void ship2DropVertical(GameObject ship2)
    {
        // Left edge column for x below -10/24 w, centre -11/24 w.
        if (this.transform.localPosition.x < -w * (10f / 24f))
        {
            ship2.transform.localPosition = new Vector3(-w * (11f / 24f), this.transform.localPosition.y);
            switch (this.name)
            {

                

                case "ship21Dragger":
                    // Trimmed in height and shifted in local y, mirroring the width and x used by
                    // the horizontal snappers; this matches a sprite turned 90 degrees with its
                    // ship, where local -y points along +x, away from the left edge.
                    sub21.height = 2 * res;
                    sub21.transform.localPosition = new Vector3(0, -0.5f * res, 0);
                    break;
                case "ship22Dragger":
                    sub22.height = 2 * res;
                    sub22.transform.localPosition = new Vector3(0, -0.5f * res, 0);
                    break;
                case "ship23Dragger":
                    sub23.height = 2 * res;
                    sub23.transform.localPosition = new Vector3(0, -0.5f * res, 0);
                    break;

            }

        }
        else if (this.transform.localPosition.x < -w * (8f / 24f))
        {

            // Example: x = -170 with w = 480 passes -200 but is below -160, so the ship goes to
            // the column centre -180.
            ship2.transform.localPosition = new Vector3(-w * (9f / 24f), this.transform.localPosition.y);
            switch (this.name)
            {

                

                case "ship21Dragger":
                    sub21.height = 3 * res;
                    sub21.transform.localPosition = new Vector3(0, 0, 0);
                    break;
                case "ship22Dragger":
                    sub22.height = 3 * res;
                    sub22.transform.localPosition = new Vector3(0, 0, 0);
                    break;
                case "ship23Dragger":
                    sub23.height = 3 * res;
                    sub23.transform.localPosition = new Vector3(0, 0, 0);
                    break;

            }
        }
        else if (this.transform.localPosition.x < -w * (6f / 24f))
        {

            ship2.transform.localPosition = new Vector3(-w * (7f / 24f), this.transform.localPosition.y);
            switch (this.name)
            {

                

                case "ship21Dragger":
                    sub21.height = 3 * res;
                    sub21.transform.localPosition = new Vector3(0, 0, 0);
                    break;
                case "ship22Dragger":
                    sub22.height =3 * res;
                    sub22.transform.localPosition = new Vector3(0, 0, 0);
                    break;
                case "ship23Dragger":
                    sub23.height = 3 * res;
                    sub23.transform.localPosition = new Vector3(0, 0, 0);
                    break;

            }
        }
        else if (this.transform.localPosition.x < -w * (4f / 24f))
        {

            ship2.transform.localPosition = new Vector3(-w * (5f / 24f), this.transform.localPosition.y);
            switch (this.name)
            {

                

                case "ship21Dragger":
                    sub21.height = 3 * res;
                    sub21.transform.localPosition = new Vector3(0, 0, 0);
                    break;
                case "ship22Dragger":
                    sub22.height = 3 * res;
                    sub22.transform.localPosition = new Vector3(0, 0, 0);
                    break;
                case "ship23Dragger":
                    sub23.height = 3 * res;
                    sub23.transform.localPosition = new Vector3(0, 0, 0);
                    break;

            }

        }
        else if (this.transform.localPosition.x < -w * (2f / 24f))
        {

            ship2.transform.localPosition = new Vector3(-w * (3f / 24f), this.transform.localPosition.y);
            switch (this.name)
            {

                

                case "ship21Dragger":
                    sub21.height = 3 * res;
                    sub21.transform.localPosition = new Vector3(0, 0, 0);
                    break;
                case "ship22Dragger":
                    sub22.height = 3 * res;
                    sub22.transform.localPosition = new Vector3(0, 0, 0);
                    break;
                case "ship23Dragger":
                    sub23.height = 3 * res;
                    sub23.transform.localPosition = new Vector3(0, 0, 0);
                    break;

            }
        }
        else if (this.transform.localPosition.x < 0)
        {

            // Column from -40 to 0 for w = 480, centre -20.
            ship2.transform.localPosition = new Vector3(-w * (1f / 24f), this.transform.localPosition.y);
            switch (this.name)
            {

                

                case "ship21Dragger":
                    sub21.height = 3 * res;
                    sub21.transform.localPosition = new Vector3(0, 0, 0);
                    break;
                case "ship22Dragger":
                    sub22.height = 3 * res;
                    sub22.transform.localPosition = new Vector3(0, 0, 0);
                    break;
                case "ship23Dragger":
                    sub23.height = 3 * res;
                    sub23.transform.localPosition = new Vector3(0, 0, 0);
                    break;

            }
        }
        else if (this.transform.localPosition.x < w * (2f / 24f))
        {

            ship2.transform.localPosition = new Vector3(w * (1f / 24f), this.transform.localPosition.y);
            switch (this.name)
            {

                

                case "ship21Dragger":
                    sub21.height = 3 * res;
                    sub21.transform.localPosition = new Vector3(0, 0, 0);
                    break;
                case "ship22Dragger":
                    sub22.height = 3 * res;
                    sub22.transform.localPosition = new Vector3(0, 0, 0);
                    break;
                case "ship23Dragger":
                    sub23.height = 3 * res;
                    sub23.transform.localPosition = new Vector3(0, 0, 0);
                    break;

            }
        }
        else if (this.transform.localPosition.x < w * (4f / 24f))
        {

            ship2.transform.localPosition = new Vector3(w * (3f / 24f), this.transform.localPosition.y);
            switch (this.name)
            {

                

                case "ship21Dragger":
                    sub21.height = 3 * res;
                    sub21.transform.localPosition = new Vector3(0, 0, 0);
                    break;
                case "ship22Dragger":
                    sub22.height = 3 * res;
                    sub22.transform.localPosition = new Vector3(0, 0, 0);
                    break;
                case "ship23Dragger":
                    sub23.height = 3 * res;
                    sub23.transform.localPosition = new Vector3(0, 0, 0);
                    break;

            }
        }
        else if (this.transform.localPosition.x < w * (6f / 24f))
        {

            ship2.transform.localPosition = new Vector3(w * (5f / 24f), this.transform.localPosition.y);
            switch (this.name)
            {

                

                case "ship21Dragger":
                    sub21.height = 3 * res;
                    sub21.transform.localPosition = new Vector3(0, 0, 0);
                    break;
                case "ship22Dragger":
                    sub22.height = 3 * res;
                    sub22.transform.localPosition = new Vector3(0, 0, 0);
                    break;
                case "ship23Dragger":
                    sub23.height = 3 * res;
                    sub23.transform.localPosition = new Vector3(0, 0, 0);
                    break;

            }
        }
        else if (this.transform.localPosition.x < w * (8f / 24f))
        {

            ship2.transform.localPosition = new Vector3(w * (7f / 24f), this.transform.localPosition.y);
            switch (this.name)
            {

                

                case "ship21Dragger":
                    sub21.height = 3 * res;
                    sub21.transform.localPosition = new Vector3(0, 0, 0);
                    break;
                case "ship22Dragger":
                    sub22.height = 3 * res;
                    sub22.transform.localPosition = new Vector3(0, 0, 0);
                    break;
                case "ship23Dragger":
                    sub23.height = 3 * res;
                    sub23.transform.localPosition = new Vector3(0, 0, 0);
                    break;

            }
        }
        else if (this.transform.localPosition.x < w * (10f / 24f))
        {

            // Column from 160 to 200 for w = 480, centre 180.
            ship2.transform.localPosition = new Vector3(w * (9f / 24f), this.transform.localPosition.y);
            switch (this.name)
            {

                

                case "ship21Dragger":
                    sub21.height = 3 * res;
                    sub21.transform.localPosition = new Vector3(0, 0, 0);
                    break;
                case "ship22Dragger":
                    sub22.height = 3 * res;
                    sub22.transform.localPosition = new Vector3(0, 0, 0);
                    break;
                case "ship23Dragger":
                    sub23.height = 3 * res;
                    sub23.transform.localPosition = new Vector3(0, 0, 0);
                    break;

            }
        }
        else
        {
            // Right edge for x from 10/24 w; the +0.5 res shift in local y matches a direction
            // along -x once turned.
            ship2.transform.localPosition = new Vector3(w * (11f / 24f), this.transform.localPosition.y);
            switch (this.name)
            {

               

                case "ship21Dragger":
                    sub21.height = 2 * res;
                    sub21.transform.localPosition = new Vector3(0, 0.5f * res, 0);
                    break;
                case "ship22Dragger":
                    sub22.height = 2 * res;
                    sub22.transform.localPosition = new Vector3(0, 0.5f * res, 0);
                    break;
                case "ship23Dragger":
                    sub23.height = 2 * res;
                    sub23.transform.localPosition = new Vector3(0, 0.5f * res, 0);
                    break;

            }
        }





        // y pass for the turned ship: bottom limit for y below -5/16 h, -100 for h = 320, puts the
        // centre at -6/16 h = -120, covering -160 to -80.
        if (this.transform.localPosition.y < -h * (5f / 16f))
        {
            ship2.transform.localPosition = new Vector3(ship2.transform.localPosition.x, -h * (6f / 16f));
            switch (this.name)
            {

                case "ship21Dragger":
                    // Width now runs along the ship's on-screen length, so the bottom trim is 3
                    // res wide with +0.5 res in local x, which matches a direction along +y once
                    // turned.
                    sub21.width = 3 * res;
                    sub21.transform.localPosition = new Vector3(0.5f * res, sub21.transform.localPosition.y, 0);
                    // Collider centre is the negated full offset, both parts now known; at the
                    // left bottom corner the offset (0.5 res, -0.5 res) gives (-0.5 res, 0.5 res).
                    sub21.GetComponent<BoxCollider2D>().center = -sub21.transform.localPosition;
                    break;
                case "ship22Dragger":
                    sub22.width = 3 * res;
                    sub22.transform.localPosition = new Vector3(0.5f * res, sub22.transform.localPosition.y, 0);
                    sub22.GetComponent<BoxCollider2D>().center = -sub22.transform.localPosition;
                    break;
                case "ship23Dragger":
                    sub23.width = 3 * res;
                    sub23.transform.localPosition = new Vector3(0.5f * res, sub23.transform.localPosition.y, 0);
                    sub23.GetComponent<BoxCollider2D>().center = -sub23.transform.localPosition;
                    break;

            }
        }
        else if (this.transform.localPosition.y < -h * (3f / 16f))
        {
            // Example: y = -70 for h = 320 fails -100, passes -60, so the centre goes to -80,
            // covering -120 to -40.
            ship2.transform.localPosition = new Vector3(ship2.transform.localPosition.x, -h * (4f / 16f));
            switch (this.name)
            {

                case "ship21Dragger":
                    sub21.width = 4 * res;
                    sub21.transform.localPosition = new Vector3(0, sub21.transform.localPosition.y, 0);
                    sub21.GetComponent<BoxCollider2D>().center = -sub21.transform.localPosition;
                    break;
                case "ship22Dragger":
                    sub22.width = 4 * res;
                    sub22.transform.localPosition = new Vector3(0, sub22.transform.localPosition.y, 0);
                    sub22.GetComponent<BoxCollider2D>().center = -sub22.transform.localPosition;
                    break;
                case "ship23Dragger":
                    sub23.width = 4 * res;
                    sub23.transform.localPosition = new Vector3(0, sub23.transform.localPosition.y, 0);
                    sub23.GetComponent<BoxCollider2D>().center = -sub23.transform.localPosition;
                    break;

            }
        }
        else if (this.transform.localPosition.y < -h * (1f / 16f))
        {
            ship2.transform.localPosition = new Vector3(ship2.transform.localPosition.x, -h * (2f / 16f));
            switch (this.name)
            {

                case "ship21Dragger":
                    sub21.width = 4 * res;
                    sub21.transform.localPosition = new Vector3(0, sub21.transform.localPosition.y, 0);
                    sub21.GetComponent<BoxCollider2D>().center = -sub21.transform.localPosition;
                    break;
                case "ship22Dragger":
                    sub22.width = 4 * res;
                    sub22.transform.localPosition = new Vector3(0, sub22.transform.localPosition.y, 0);
                    sub22.GetComponent<BoxCollider2D>().center = -sub22.transform.localPosition;
                    break;
                case "ship23Dragger":
                    sub23.width = 4 * res;
                    sub23.transform.localPosition = new Vector3(0, sub23.transform.localPosition.y, 0);
                    sub23.GetComponent<BoxCollider2D>().center = -sub23.transform.localPosition;
                    break;

            }
        }
        else if (this.transform.localPosition.y < (1f / 16f) * h)
        {
            // Centred on the grid's middle line for -h/16 <= y < h/16, -20 to 20 for h = 320.
            ship2.transform.localPosition = new Vector3(ship2.transform.localPosition.x, 0);
            switch (this.name)
            {

                case "ship21Dragger":
                    sub21.width = 4 * res;
                    sub21.transform.localPosition = new Vector3(0, sub21.transform.localPosition.y, 0);
                    sub21.GetComponent<BoxCollider2D>().center = -sub21.transform.localPosition;
                    break;
                case "ship22Dragger":
                    sub22.width = 4 * res;
                    sub22.transform.localPosition = new Vector3(0, sub22.transform.localPosition.y, 0);
                    sub22.GetComponent<BoxCollider2D>().center = -sub22.transform.localPosition;
                    break;
                case "ship23Dragger":
                    sub23.width = 4 * res;
                    sub23.transform.localPosition = new Vector3(0, sub23.transform.localPosition.y, 0);
                    sub23.GetComponent<BoxCollider2D>().center = -sub23.transform.localPosition;
                    break;

            }
        }
        else if (this.transform.localPosition.y < (3f / 16f) * h)
        {
            // For h = 320, y from 20 to 60 gives centre 40, covering 0 to 80.
            ship2.transform.localPosition = new Vector3(ship2.transform.localPosition.x, h * (2f / 16f));
            switch (this.name)
            {

                case "ship21Dragger":
                    sub21.width = 4 * res;
                    sub21.transform.localPosition = new Vector3(0, sub21.transform.localPosition.y, 0);
                    sub21.GetComponent<BoxCollider2D>().center = -sub21.transform.localPosition;
                    break;
                case "ship22Dragger":
                    sub22.width = 4 * res;
                    sub22.transform.localPosition = new Vector3(0, sub22.transform.localPosition.y, 0);
                    sub22.GetComponent<BoxCollider2D>().center = -sub22.transform.localPosition;
                    break;
                case "ship23Dragger":
                    sub23.width = 4 * res;
                    sub23.transform.localPosition = new Vector3(0, sub23.transform.localPosition.y, 0);
                    sub23.GetComponent<BoxCollider2D>().center = -sub23.transform.localPosition;
                    break;

            }
        }
        else if (this.transform.localPosition.y < (5f / 16f) * h)
        {
            ship2.transform.localPosition = new Vector3(ship2.transform.localPosition.x, h * (4f / 16f));
            switch (this.name)
            {

                case "ship21Dragger":
                    sub21.width = 4 * res;
                    sub21.transform.localPosition = new Vector3(0, sub21.transform.localPosition.y, 0);
                    sub21.GetComponent<BoxCollider2D>().center = -sub21.transform.localPosition;
                    break;
                case "ship22Dragger":
                    sub22.width = 4 * res;
                    sub22.transform.localPosition = new Vector3(0, sub22.transform.localPosition.y, 0);
                    sub22.GetComponent<BoxCollider2D>().center = -sub22.transform.localPosition;
                    break;
                case "ship23Dragger":
                    sub23.width = 4 * res;
                    sub23.transform.localPosition = new Vector3(0, sub23.transform.localPosition.y, 0);
                    sub23.GetComponent<BoxCollider2D>().center = -sub23.transform.localPosition;
                    break;

            }
        }
        else
        {
            // Top limit for y from 5/16 h, centre 6/16 h; 6f / 16f * h is the same value as h *
            // (6f / 16f).
            ship2.transform.localPosition = new Vector3(ship2.transform.localPosition.x, 6f / 16f * h);
            switch (this.name)
            {

                case "ship21Dragger":
                    sub21.width = 3 * res;
                    // -0.5 res in local x matches a shift along -y once turned, down from the top
                    // edge.
                    sub21.transform.localPosition = new Vector3(-0.5f * res, sub21.transform.localPosition.y, 0);
                    sub21.GetComponent<BoxCollider2D>().center = -sub21.transform.localPosition;
                    break;
                case "ship22Dragger":
                    sub22.width = 3 * res;
                    sub22.transform.localPosition = new Vector3(-0.5f * res, sub22.transform.localPosition.y, 0);
                    sub22.GetComponent<BoxCollider2D>().center = -sub22.transform.localPosition;
                    break;
                case "ship23Dragger":
                    sub23.width = 3 * res;
                    sub23.transform.localPosition = new Vector3(-0.5f * res, sub23.transform.localPosition.y, 0);
                    sub23.GetComponent<BoxCollider2D>().center = -sub23.transform.localPosition;
                    break;

            }
        }

    }

    /// <summary>
    /// Snaps a three-cell ship turned 90 degrees: x uses the single-cell columns, and y targets are
    /// odd sixteenths from -5/16 h to 5/16 h with thresholds on even sixteenths. The sub sprite is
    /// trimmed in height at a side edge and in width at the top or bottom, each by one res with a
    /// half-res shift inward.
    /// </summary>
    private void ship3DropVertical(GameObject ship3)
    {

        // Left edge column for x below -10/24 w, centre -11/24 w.
        if (this.transform.localPosition.x < -w * (10f / 24f))
        {
            ship3.transform.localPosition = new Vector3(-w * (11f / 24f), this.transform.localPosition.y);
            switch (this.name)
            {

                

                case "ship31Dragger":
                    sub31.height = 2 * res;
                    // The -0.5 res local y shift matches a direction along +x once turned, inward
                    // from the left edge.
                    sub31.transform.localPosition = new Vector3(0, -0.5f * res, 0);
                    break;
                case "ship32Dragger":
                    sub32.height = 2 * res;
                    sub32.transform.localPosition = new Vector3(0, -0.5f * res, 0);
                    break;

            }

        }
        else if (this.transform.localPosition.x < -w * (8f / 24f))
        {

            ship3.transform.localPosition = new Vector3(-w * (9f / 24f), this.transform.localPosition.y);
            switch (this.name)
            {

                

                case "ship31Dragger":
                    sub31.height = 3 * res;
                    sub31.transform.localPosition = new Vector3(0, 0, 0);
                    break;
                case "ship32Dragger":
                    sub32.height = 3 * res;
                    sub32.transform.localPosition = new Vector3(0, 0, 0);
                    break;

            }
        }
        else if (this.transform.localPosition.x < -w * (6f / 24f))
        {

            ship3.transform.localPosition = new Vector3(-w * (7f / 24f), this.transform.localPosition.y);
            switch (this.name)
            {

                

                case "ship31Dragger":
                    sub31.height = 3 * res;
                    sub31.transform.localPosition = new Vector3(0, 0, 0);
                    break;
                case "ship32Dragger":
                    sub32.height = 3 * res;
                    sub32.transform.localPosition = new Vector3(0, 0, 0);
                    break;

            }
        }
        else if (this.transform.localPosition.x < -w * (4f / 24f))
        {

            ship3.transform.localPosition = new Vector3(-w * (5f / 24f), this.transform.localPosition.y);
            switch (this.name)
            {

                

                case "ship31Dragger":
                    sub31.height = 3 * res;
                    sub31.transform.localPosition = new Vector3(0, 0, 0);
                    break;
                case "ship32Dragger":
                    sub32.height = 3 * res;
                    sub32.transform.localPosition = new Vector3(0, 0, 0);
                    break;

            }

        }
        else if (this.transform.localPosition.x < -w * (2f / 24f))
        {

            ship3.transform.localPosition = new Vector3(-w * (3f / 24f), this.transform.localPosition.y);
            switch (this.name)
            {

                

                case "ship31Dragger":
                    sub31.height = 3 * res;
                    sub31.transform.localPosition = new Vector3(0, 0, 0);
                    break;
                case "ship32Dragger":
                    sub32.height = 3 * res;
                    sub32.transform.localPosition = new Vector3(0, 0, 0);
                    break;

            }
        }
        else if (this.transform.localPosition.x < 0)
        {

            // Column from -40 to 0 for w = 480, centre -20; x = 0 goes to the next branch.
            ship3.transform.localPosition = new Vector3(-w * (1f / 24f), this.transform.localPosition.y);
            switch (this.name)
            {

                

                case "ship31Dragger":
                    sub31.height = 3 * res;
                    sub31.transform.localPosition = new Vector3(0, 0, 0);
                    break;
                case "ship32Dragger":
                    sub32.height = 3 * res;
                    sub32.transform.localPosition = new Vector3(0, 0, 0);
                    break;

            }
        }
        else if (this.transform.localPosition.x < w * (2f / 24f))
        {

            ship3.transform.localPosition = new Vector3(w * (1f / 24f), this.transform.localPosition.y);
            switch (this.name)
            {

                

                case "ship31Dragger":
                    sub31.height = 3 * res;
                    sub31.transform.localPosition = new Vector3(0, 0, 0);
                    break;
                case "ship32Dragger":
                    sub32.height = 3 * res;
                    sub32.transform.localPosition = new Vector3(0, 0, 0);
                    break;

            }
        }
        else if (this.transform.localPosition.x < w * (4f / 24f))
        {

            ship3.transform.localPosition = new Vector3(w * (3f / 24f), this.transform.localPosition.y);
            switch (this.name)
            {

                

                case "ship31Dragger":
                    sub31.height = 3 * res;
                    sub31.transform.localPosition = new Vector3(0, 0, 0);
                    break;
                case "ship32Dragger":
                    sub32.height = 3 * res;
                    sub32.transform.localPosition = new Vector3(0, 0, 0);
                    break;

            }
        }
        else if (this.transform.localPosition.x < w * (6f / 24f))
        {

            ship3.transform.localPosition = new Vector3(w * (5f / 24f), this.transform.localPosition.y);
            switch (this.name)
            {

                

                case "ship31Dragger":
                    sub31.height = 3 * res;
                    sub31.transform.localPosition = new Vector3(0, 0, 0);
                    break;
                case "ship32Dragger":
                    sub32.height = 3 * res;
                    sub32.transform.localPosition = new Vector3(0, 0, 0);
                    break;

            }
        }
        else if (this.transform.localPosition.x < w * (8f / 24f))
        {

            ship3.transform.localPosition = new Vector3(w * (7f / 24f), this.transform.localPosition.y);
            switch (this.name)
            {

                

                case "ship31Dragger":
                    sub31.height = 3 * res;
                    sub31.transform.localPosition = new Vector3(0, 0, 0);
                    break;
                case "ship32Dragger":
                    sub32.height = 3 * res;
                    sub32.transform.localPosition = new Vector3(0, 0, 0);
                    break;

            }
        }
        else if (this.transform.localPosition.x < w * (10f / 24f))
        {

            ship3.transform.localPosition = new Vector3(w * (9f / 24f), this.transform.localPosition.y);
            switch (this.name)
            {

                

                case "ship31Dragger":
                    sub31.height = 3 * res;
                    sub31.transform.localPosition = new Vector3(0, 0, 0);
                    break;
                case "ship32Dragger":
                    sub32.height = 3 * res;
                    sub32.transform.localPosition = new Vector3(0, 0, 0);
                    break;

            }
        }
        else
        {
            // Right edge for x from 10/24 w, centre 11/24 w, 220 for w = 480.
            ship3.transform.localPosition = new Vector3(w * (11f / 24f), this.transform.localPosition.y);
            switch (this.name)
            {

                

                case "ship31Dragger":
                    sub31.height = 2 * res;
                    sub31.transform.localPosition = new Vector3(0, 0.5f * res, 0);
                    break;
                case "ship32Dragger":
                    sub32.height = 2 * res;
                    sub32.transform.localPosition = new Vector3(0, 0.5f * res, 0);
                    break;

            }
        }





        // Bottom limit: y below -4/16 h, -80 for h = 320, gives centre -5/16 h = -100, covering
        // -160 to -40.
        if (this.transform.localPosition.y < -h * (4f / 16f))
        {
            ship3.transform.localPosition = new Vector3(ship3.transform.localPosition.x, -h * (5f / 16f));
            switch (this.name)
            {

                case "ship31Dragger":
                    sub31.width = 4 * res;
                    // 4 res wide with +0.5 res in local x, up on screen once turned; the collider
                    // centre follows.
                    sub31.transform.localPosition = new Vector3(0.5f * res, sub31.transform.localPosition.y, 0);
                    sub31.GetComponent<BoxCollider2D>().center = -sub31.transform.localPosition;
                    break;
                case "ship32Dragger":
                    sub32.width = 4 * res;
                    sub32.transform.localPosition = new Vector3(0.5f * res, sub32.transform.localPosition.y, 0);
                    sub32.GetComponent<BoxCollider2D>().center = -sub32.transform.localPosition;
                    break;
                
            }
        }
        else if (this.transform.localPosition.y < -h * (2f / 16f))
        {
            ship3.transform.localPosition = new Vector3(ship3.transform.localPosition.x, -h * (3f / 16f));
            switch (this.name)
            {

                case "ship31Dragger":
                    sub31.width = 5 * res;
                    sub31.transform.localPosition = new Vector3(0, sub31.transform.localPosition.y, 0);
                    sub31.GetComponent<BoxCollider2D>().center = -sub31.transform.localPosition;
                    break;
                case "ship32Dragger":
                    sub32.width = 5 * res;
                    sub32.transform.localPosition = new Vector3(0, sub32.transform.localPosition.y, 0);
                    sub32.GetComponent<BoxCollider2D>().center = -sub32.transform.localPosition;
                    break;
                
            }
        }
        else if (this.transform.localPosition.y < 0)
        {
            // Example: y = -10 for h = 320 fails -80 and -40, passes 0, so the centre is -20,
            // covering -80 to 40.
            ship3.transform.localPosition = new Vector3(ship3.transform.localPosition.x, -h * (1f / 16f));
            switch (this.name)
            {

                case "ship31Dragger":
                    sub31.width =5 * res;
                    sub31.transform.localPosition = new Vector3(0, sub31.transform.localPosition.y, 0);
                    sub31.GetComponent<BoxCollider2D>().center = -sub31.transform.localPosition;
                    break;
                case "ship32Dragger":
                    sub32.width =5 * res;
                    sub32.transform.localPosition = new Vector3(0, sub32.transform.localPosition.y, 0);
                    sub32.GetComponent<BoxCollider2D>().center = -sub32.transform.localPosition;
                    break;
                
            }
        }
        else if (this.transform.localPosition.y < h * (2f / 16f))
        {
            ship3.transform.localPosition = new Vector3(ship3.transform.localPosition.x, h * (1f / 16f));
            switch (this.name)
            {

                case "ship31Dragger":
                    sub31.width =5 * res;
                    sub31.transform.localPosition = new Vector3(0, sub31.transform.localPosition.y, 0);
                    sub31.GetComponent<BoxCollider2D>().center = -sub31.transform.localPosition;
                    break;
                case "ship32Dragger":
                    sub32.width = 5 * res;
                    sub32.transform.localPosition = new Vector3(0, sub32.transform.localPosition.y, 0);
                    sub32.GetComponent<BoxCollider2D>().center = -sub32.transform.localPosition;
                    break;
               
            }
        }
        else if (this.transform.localPosition.y < h * (4f / 16f))
        {
            // For h = 320, y from 40 to 80 gives centre 60, covering 0 to 120.
            ship3.transform.localPosition = new Vector3(ship3.transform.localPosition.x, h * (3f / 16f));
            switch (this.name)
            {

                case "ship31Dragger":
                    sub31.width = 5 * res;
                    sub31.transform.localPosition = new Vector3(0, sub31.transform.localPosition.y, 0);
                    sub31.GetComponent<BoxCollider2D>().center = -sub31.transform.localPosition;
                    break;
                case "ship32Dragger":
                    sub32.width = 5 * res;
                    sub32.transform.localPosition = new Vector3(0, sub32.transform.localPosition.y, 0);
                    sub32.GetComponent<BoxCollider2D>().center = -sub32.transform.localPosition;
                    break;
                
            }
        }
        else
        {
            // Top limit for y from 4/16 h, centre 5/16 h, 100 for h = 320, covering up to the top
            // edge at 160.
            ship3.transform.localPosition = new Vector3(ship3.transform.localPosition.x, h * (5f / 16f));
            switch (this.name)
            {

                
                case "ship31Dragger":
                    sub31.width = 4 * res;
                    // A -0.5 res shift in local x, down on screen once turned, trims the part
                    // above the grid.
                    sub31.transform.localPosition = new Vector3(-0.5f * res, sub31.transform.localPosition.y, 0);
                    sub31.GetComponent<BoxCollider2D>().center = -sub31.transform.localPosition;
                    break;
                case "ship32Dragger":
                    sub32.width = 4 * res;
                    sub32.transform.localPosition = new Vector3(-0.5f * res, sub32.transform.localPosition.y, 0);
                    sub32.GetComponent<BoxCollider2D>().center = -sub32.transform.localPosition;
                    break;
                
            }
        }

    }

    /// <summary>
    /// Snaps the four-cell ship when turned: single-cell columns for x, and even sixteenths from
    /// -4/16 h to 4/16 h for y with thresholds on odd sixteenths. Only sub41 changes, and the
    /// collider centre is set once, after both passes.
    /// </summary>
    private void ship4DropVertical(GameObject ship4)
    {
        // Left edge column; the sprite loses one res of height and shifts -0.5 res in local y,
        // which matches +x once turned.
        if (this.transform.localPosition.x < -w * (10f / 24f))
        {
            ship4.transform.localPosition = new Vector3(-w * (11f / 24f), this.transform.localPosition.y);
            sub41.height = 2 * res;
            sub41.transform.localPosition = new Vector3(0, -0.5f * res, 0);
        }
        else if (this.transform.localPosition.x < -w * (8f / 24f))
        {

            ship4.transform.localPosition = new Vector3(-w * (9f / 24f), this.transform.localPosition.y);
            sub41.height = 3 * res;
            sub41.transform.localPosition = new Vector3(0, 0, 0);
        }
        else if (this.transform.localPosition.x < -w * (6f / 24f))
        {

            ship4.transform.localPosition = new Vector3(-w * (7f / 24f), this.transform.localPosition.y);
            sub41.height = 3 * res;
            sub41.transform.localPosition = new Vector3(0, 0, 0);
        }
        else if (this.transform.localPosition.x < -w * (4f / 24f))
        {

            ship4.transform.localPosition = new Vector3(-w * (5f / 24f), this.transform.localPosition.y);
            sub41.height = 3 * res;
            sub41.transform.localPosition = new Vector3(0, 0, 0);
        }
        else if (this.transform.localPosition.x < -w * (2f / 24f))
        {

            ship4.transform.localPosition = new Vector3(-w * (3f / 24f), this.transform.localPosition.y);
            sub41.height = 3 * res;
            sub41.transform.localPosition = new Vector3(0, 0, 0);
        }
        else if (this.transform.localPosition.x < 0)
        {

            // Column from -40 to 0 for w = 480, centre -20.
            ship4.transform.localPosition = new Vector3(-w * (1f / 24f), this.transform.localPosition.y);
            sub41.height = 3 * res;
            sub41.transform.localPosition = new Vector3(0, 0, 0);
        }

        else if (this.transform.localPosition.x < w * (2f / 24f))
        {

            ship4.transform.localPosition = new Vector3(w * (1f / 24f), this.transform.localPosition.y);
            sub41.height = 3 * res;
            sub41.transform.localPosition = new Vector3(0, 0, 0);
        }
        else if (this.transform.localPosition.x < w * (4f / 24f))
        {

            ship4.transform.localPosition = new Vector3(w * (3f / 24f), this.transform.localPosition.y);
            sub41.height = 3 * res;
            sub41.transform.localPosition = new Vector3(0, 0, 0);
        }
        else if (this.transform.localPosition.x < w * (6f / 24f))
        {

            ship4.transform.localPosition = new Vector3(w * (5f / 24f), this.transform.localPosition.y);
            sub41.height = 3 * res;
            sub41.transform.localPosition = new Vector3(0, 0, 0);
        }
        else if (this.transform.localPosition.x < w * (8f / 24f))
        {

            ship4.transform.localPosition = new Vector3(w * (7f / 24f), this.transform.localPosition.y);
            sub41.height = 3 * res;
            sub41.transform.localPosition = new Vector3(0, 0, 0);
        }
        else if (this.transform.localPosition.x < w * (10f / 24f))
        {

            ship4.transform.localPosition = new Vector3(w * (9f / 24f), this.transform.localPosition.y);
            sub41.height = 3 * res;
            sub41.transform.localPosition = new Vector3(0, 0, 0);
        }
        else
        {
            // Right edge for x from 10/24 w, centre 220 for w = 480, with the sprite trimmed and
            // shifted inward.
            ship4.transform.localPosition = new Vector3(w * (11f / 24f), this.transform.localPosition.y);
            sub41.height = 2 * res;
            sub41.transform.localPosition = new Vector3(0, 0.5f * res, 0);
        }






        // Bottom limit for y below -3/16 h, -60 for h = 320; the centre -4/16 h = -80 covers -160
        // to 0.
        if (this.transform.localPosition.y < -h * (3f / 16f))
        {
            ship4.transform.localPosition = new Vector3(ship4.transform.localPosition.x, -h * (4f / 16f));
            sub41.width = 5 * res;
            // 5 res wide with +0.5 res in local x, up on screen, away from the bottom edge.
            sub41.transform.localPosition = new Vector3(0.5f * res, sub41.transform.localPosition.y, 0);
        }
        else if (this.transform.localPosition.y < -h * (1f / 16f))
        {
            // For h = 320, y from -60 to -20 gives centre -40, covering -120 to 40.
            ship4.transform.localPosition = new Vector3(ship4.transform.localPosition.x, -h * (2f / 16f));
            sub41.width = 6 * res;
            sub41.transform.localPosition = new Vector3(0, sub41.transform.localPosition.y, 0);
        }
        else if (this.transform.localPosition.y < h * (1f / 16f))
        {
            // Example: y = 10 with h = 320 fails -60 and -20, passes 20, so the ship is centred on
            // the grid's middle line, covering -80 to 80.
            ship4.transform.localPosition = new Vector3(ship4.transform.localPosition.x, 0);
            sub41.width = 6 * res;
            sub41.transform.localPosition = new Vector3(0, sub41.transform.localPosition.y, 0);
        }
        else if (this.transform.localPosition.y < h * (3f / 16f))
        {
            // For h = 320, y from 20 to 60 gives centre 40, covering -40 to 120.
            ship4.transform.localPosition = new Vector3(ship4.transform.localPosition.x, h * (2f / 16f));
            sub41.width = 6 * res;
            sub41.transform.localPosition = new Vector3(0, sub41.transform.localPosition.y, 0);
        }
        else
        {
            // Top limit for y from 3/16 h, centre 4/16 h, 80 for h = 320, covering 0 to the top
            // edge at 160.
            ship4.transform.localPosition = new Vector3(ship4.transform.localPosition.x, h * (4f / 16f));
            sub41.width = 5 * res;
            sub41.transform.localPosition = new Vector3(-0.5f * res, sub41.transform.localPosition.y, 0);
        }
        // Negated final offset: an offset of (-0.5 res, 0.5 res) at the top right corner gives
        // (0.5 res, -0.5 res).
        sub41.GetComponent<BoxCollider2D>().center = -sub41.transform.localPosition;
    }


    /// <summary>
    /// Called on release and after a turn. It moves this dragger onto its ship, renames the sub
    /// sprite "white", shrinks the sub collider back to the ship's own footprint and copies the
    /// ship's rotation, so the next press starts where the ship actually sits.
    /// </summary>
    public void returnDraggerToShip()
    {
        switch (this.name)
        {
            case "ship11Dragger":
                // The world position is copied, so the dragger lands on the ship whatever their
                // parents are.
                this.transform.position = ship11.transform.position;
                // The sprite name goes back to "white" after the drag's "no".
                sub11.spriteName = "white";
                // Single-cell footprint res by res, 42 by 42 at res 42, down from the 2.5 res
                // square dragIt set.
                sub11.GetComponent<BoxCollider2D>().size = new Vector2(res, res);
                // Copying the rotation keeps the dragger turned with its ship after OnClick.
                this.transform.localRotation = ship11.transform.localRotation;
                break;
            case "ship12Dragger":
                this.transform.position = ship12.transform.position;
                sub12.spriteName = "white";
                sub12.GetComponent<BoxCollider2D>().size = new Vector2(res, res);
                this.transform.localRotation = ship12.transform.localRotation;
                break;
            case "ship13Dragger":
                this.transform.position = ship13.transform.position;
                sub13.spriteName = "white";
                sub13.GetComponent<BoxCollider2D>().size = new Vector2(res, res);
                this.transform.localRotation = ship13.transform.localRotation;
                break;
            case "ship14Dragger":
                this.transform.position = ship14.transform.position;
                sub14.spriteName = "white";
                sub14.GetComponent<BoxCollider2D>().size = new Vector2(res, res);
                this.transform.localRotation = ship14.transform.localRotation;
                break;
            case "ship21Dragger":
                this.transform.position = ship21.transform.position;
                sub21.spriteName = "white";
                // Two-cell footprint, 84 by 42 at res 42.
                sub21.GetComponent<BoxCollider2D>().size = new Vector2(2 * res, res);
                this.transform.localRotation = ship21.transform.localRotation;
                break;
            case "ship22Dragger":
                this.transform.position = ship22.transform.position;
                sub22.spriteName = "white";
                sub22.GetComponent<BoxCollider2D>().size = new Vector2(2 * res, res);
                this.transform.localRotation = ship22.transform.localRotation;
                break;
            case "ship23Dragger":
                this.transform.position = ship23.transform.position;
                sub23.spriteName = "white";
                sub23.GetComponent<BoxCollider2D>().size = new Vector2(2 * res, res);
                this.transform.localRotation = ship23.transform.localRotation;
                break;
            case "ship31Dragger":
                this.transform.position = ship31.transform.position;
                sub31.spriteName = "white";
                // Three-cell footprint, 126 by 42 at res 42.
                sub31.GetComponent<BoxCollider2D>().size = new Vector2(3 * res, res);
                this.transform.localRotation = ship31.transform.localRotation;
                break;
            case "ship32Dragger":
                this.transform.position = ship32.transform.position;
                sub32.spriteName = "white";
                sub32.GetComponent<BoxCollider2D>().size = new Vector2(3 * res, res);
                this.transform.localRotation = ship32.transform.localRotation;
                break;
            case "ship41Dragger":
                this.transform.position = ship41.transform.position;
                sub41.spriteName = "white";
                // Four-cell footprint, 168 by 42 at res 42.
                sub41.GetComponent<BoxCollider2D>().size = new Vector2(4 * res, res);
                this.transform.localRotation = ship41.transform.localRotation;
                break;

        }
    }

    /// <summary>
    /// Sets the ship's local rotation to 90 degrees about z, replacing any rotation it had instead
    /// of adding to it, so repeated calls leave it at 90.
    /// </summary>
    public void rotateTo90Deg(GameObject ship)
    {
        ship.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 90));
    }

    /// <summary>
    /// Resets the local rotation to identity, the orientation the snappers assume when the vertical
    /// flag is false.
    /// </summary>
    public void rotateTo0Deg(GameObject ship)
    {
        ship.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 0));
    }

    /// <summary>
    /// Shows the play button while all its conditions hold and hides it otherwise, checking every
    /// 0.1 s without end. Each dragger instance runs its own copy against the same button, each
    /// reading the same static flags and ship positions.
    /// </summary>
    private System.Collections.IEnumerator checkIt()
    {
        // The grid's right edge in local x, integer half the width.
        int ww = grid.width / 2;
        while (true)
        {
            // True if any of the ten static DragDropTrigger flags is set.
            bool anyOverlap = DragDropTrigger.s11 || DragDropTrigger.s12 || DragDropTrigger.s13 || DragDropTrigger.s14 || DragDropTrigger.s21 || DragDropTrigger.s22 || DragDropTrigger.s23 || DragDropTrigger.s31 || DragDropTrigger.s32 || DragDropTrigger.s41;
            // True only if every one of the ten ships has a local x left of the grid's right edge;
            // ships still at their start positions from transShips fail this.
            bool allOnGrid = (ship11.transform.localPosition.x < ww && ship12.transform.localPosition.x < ww && ship13.transform.localPosition.x < ww && ship14.transform.localPosition.x < ww && ship21.transform.localPosition.x < ww && ship22.transform.localPosition.x < ww && ship23.transform.localPosition.x < ww && ship31.transform.localPosition.x < ww && ship32.transform.localPosition.x < ww && ship41.transform.localPosition.x < ww);
            if (!anyOverlap && allOnGrid)
            {
                // Cancelling first keeps tweens from every instance and from earlier passes from
                // piling up on the button before a new one starts.
                LeanTween.cancel(playBut.gameObject);
                // Grows to full size over 0.1 s, the same as the loop's period, so one tween can
                // finish before the next pass restarts it.
                LeanTween.scale(playBut.gameObject, new Vector3(1, 1, 1), 0.1f).setEase(LeanTweenType.easeOutSine);
                
                
            }
            else
            {
                // Shrinks x and y to zero while z stays 1, the same hidden scale Start sets.
                LeanTween.cancel(playBut.gameObject);
                LeanTween.scale(playBut.gameObject, new Vector3(0, 0, 1), 0.1f).setEase(LeanTweenType.easeInSine);

                

            }
            // Loop period; the tween is restarted on every pass even when the state has not
            // changed.
            yield return new WaitForSeconds(0.1f);
            
        }
    }

    /// <summary>
    /// Places this dragger and its ship together in the area right of the grid at start. x is based
    /// on 0.7 of the grid width plus half of ship41's height, and within each group of ships every
    /// ship sits 20 further left and 20 lower; y is built from sixteenths of the grid height plus
    /// fixed pixel offsets. Afterwards every sub sprite is renamed "no", not only this one's.
    /// </summary>
    private void transShips()
    {

        // Multiplies the grid width, so the column of ships starts at 0.7 w, 336 for w = 480.
        float deltaX = 0.7f;
        // Used both as the 20-pixel step between ships along x and along y.
        float deltaY = 20;
        // Fixed vertical shift applied to every ship.
        float menuY = -50;
        // Fixed offset added to every y; some ships add a further -30 or +10.
        float gridY = 20;

        // Only this dragger's own case runs, so each instance positions one ship.
        switch (this.name)
        {
            case "ship41Dragger":

                // With w = 480: x41 = 20 + 336 + half of ship41's height, the right-most start of
                // all ships, since the others add at most 10 to 336.
                float x41 = deltaY + deltaX * grid.width + 0.5f * ship41.height;
                // grid.height * 7 / 16 is integer arithmetic: 140 for h = 320, and for h = 330 it
                // truncates 144.375 to 144. With h = 320, y41 = 20 + 140 - 50 = 110.
                float y41 = gridY + grid.height * 7 / 16 + menuY;

                // The chained assignment gives ship and dragger the same local position, so both
                // start together.
                ship41.transform.localPosition = this.transform.localPosition = new Vector3(x41, y41);
                break;
            case "ship32Dragger":

                // Every x here uses ship41's height, not this ship's own; x32 = 10 + 336 plus half
                // of it for w = 480.
                float x32 = deltaY / 2 + deltaX * grid.width + 0.5f * ship41.height;
                // y32 = 20 + 60 + 40 - 50 = 70 for h = 320.
                float y32 = gridY + grid.height * 3 / 16 + 2 * deltaY + menuY;

                ship32.transform.localPosition = this.transform.localPosition = new Vector3(x32, y32);
                break;
            case "ship31Dragger":

                // One step left of ship32: 326 plus half of ship41's height for w = 480.
                float x31 = deltaY / 2 + deltaX * grid.width + 0.5f * ship41.height - deltaY;
                // 30 lower than ship32: 20 - 30 + 60 + 40 - 50 = 40 for h = 320.
                float y31 = gridY - 30 + grid.height * 3 / 16 + 2 * deltaY + menuY;

                ship31.transform.localPosition = this.transform.localPosition = new Vector3(x31, y31);
                break;
            case "ship23Dragger":

                // The two-cell group starts at 336 plus half of ship41's height for w = 480 and
                // steps 20 left per ship.
                float x23 = deltaX * grid.width + 0.5f * ship41.height;
                // Integer grid.height * 1 / 16 is 20 for h = 320, so y23 = 20 - 30 - 20 + 80 - 50
                // = 0.
                float y23 = gridY - 30 - grid.height * 1 / 16 + 4 * deltaY + menuY;

                ship23.transform.localPosition = this.transform.localPosition = new Vector3(x23, y23);
                break;
            case "ship22Dragger":

                // One step left of ship23 and one lower: x 316, y -20, plus the shared half-height
                // term in x.
                float x22 = deltaX * grid.width + 0.5f * ship41.height - deltaY;
                float y22 = gridY - 30 - grid.height * 1 / 16 + 3 * deltaY + menuY;

                ship22.transform.localPosition = this.transform.localPosition = new Vector3(x22, y22);
                break;
            case "ship21Dragger":

                // Two steps left and two lower: x 296, y -40.
                float x21 = deltaX * grid.width + 0.5f * ship41.height - 2 * deltaY;
                float y21 = gridY - 30 - grid.height * 1 / 16 + 2 * deltaY + menuY;

                ship21.transform.localPosition = this.transform.localPosition = new Vector3(x21, y21);
                break;
            case "ship14Dragger":

                // The single-cell group starts at x 336 again for w = 480.
                float x14 = deltaX * grid.width + 0.5f * ship41.height;
                // grid.height * 5 / 16 is 100 for h = 320, so y14 = 20 + 10 - 100 + 40 - 50 = -80.
                float y14 = gridY + 10 - grid.height * 5 / 16 + 2 * deltaY + menuY;

                ship14.transform.localPosition = this.transform.localPosition = new Vector3(x14, y14);
                break;
            case "ship13Dragger":

                // x 316, y -100: one step left of ship14 and one lower.
                float x13 = deltaX * grid.width + 0.5f * ship41.height - deltaY;
                float y13 = gridY + 10 - grid.height * 5 / 16 + deltaY + menuY;

                ship13.transform.localPosition = this.transform.localPosition = new Vector3(x13, y13);
                break;
            case "ship12Dragger":

                // x 296, y -120.
                float x12 = deltaX * grid.width + 0.5f * ship41.height - 2 * deltaY;
                float y12 = gridY + 10 - grid.height * 5 / 16 + menuY;

                ship12.transform.localPosition = this.transform.localPosition = new Vector3(x12, y12);
                break;
            case "ship11Dragger":

                // Three steps left of ship14: 276 for w = 480, still right of the grid edge at
                // 240, so snapOnGrid leaves every ship at its start.
                float x11 = deltaX * grid.width + 0.5f * ship41.height - 3 * deltaY;
                // y11 = 20 + 10 - 100 - 20 - 50 = -140 for h = 320, the lowest start.
                float y11 = gridY + 10 - grid.height * 5 / 16 - deltaY + menuY;

                ship11.transform.localPosition = this.transform.localPosition = new Vector3(x11, y11);
                break;

        }






        // Every instance renames all ten sub sprites, not only its own, so all of them start as
        // "no" whichever Start runs last.
        sub41.spriteName = sub32.spriteName = sub31.spriteName = sub23.spriteName = sub22.spriteName = sub21.spriteName = sub14.spriteName = sub13.spriteName = sub12.spriteName = sub11.spriteName = "no";
    }
}

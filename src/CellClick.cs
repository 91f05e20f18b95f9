/*
 * On click, splits the numeric object name, such as 305, into j = 5 and i = 3 for player1.
 */
using UnityEngine;

public class CellClick : MonoBehaviour {
	
	
	void Start () {
	
	
	}
	
	
	void Update () {
	
	
	}
	
	void OnClick() {
		
		int j = System.Convert.ToInt32(this.name)  % 100;
		int i = System.Convert.ToInt32(this.name)  /100;


		
		GameLoadCPU.instance.player1(j, i);

	}
}

/*
 * On click, subtracts 10000 from the numeric object name and splits the rest, so 10305 gives j = 5
 * and i = 3 for player2.
 */
using UnityEngine;

public class CellClick2 : MonoBehaviour {
	
	
	void Start () {
	
	
	}
	
	
	void Update () {
	
	
	}
	
	void OnClick() {
		
		int j = (System.Convert.ToInt32(this.name) - 10000)  % 100;
		int i = (System.Convert.ToInt32(this.name) - 10000) /100;


		
		GameLoadCPU.instance.player2(j, i);
	}
}

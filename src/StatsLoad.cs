/*
 * On start, fills three UI labels with game, win and loss counts from PlayerPrefs, where a missing
 * key reads as 0; the labels are not refreshed afterwards.
 */
using UnityEngine;

public class StatsLoad : MonoBehaviour 
{
	public StatsLoad()
    {
    }
	
	void Start ()
    {
		var allgames = GameObject.Find("StatsAllCountLabel").GetComponent<UILabel>();
		allgames.text = PlayerPrefs.GetInt("games_count").ToString();
		
		var wins = GameObject.Find("StatsWinCountLabel").GetComponent<UILabel>();
		wins.text = PlayerPrefs.GetInt("win_count_cpu").ToString();
		
		var loses = GameObject.Find("StatsLoseCountLabel").GetComponent<UILabel>();
		loses.text = PlayerPrefs.GetInt("lose_count_cpu").ToString();
	}
	
	void Update ()
    {	
	}
}

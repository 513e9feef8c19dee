/*
 * Keeps player names and shows them one per line on this object's label; a null name becomes
 * "Player n", where n is the new count.
 */
using System.Collections.Generic;
using UnityEngine;

public class SelectPlayerListItems : MonoBehaviour {

	private List<string> players = new List<string>();

	public void addPlayer(string playerName){
		players.Add(playerName ?? "Player " + (players.Count + 1));
		showPlayers();
	}

	public void removePlayer(int index){
		if(players.Count > 0){
			// A negative index removes the last name.
			players.RemoveAt(index < 0 ? players.Count - 1 : index);
			showPlayers();
		}
	}

	private void showPlayers(){
		GetComponent<UILabel>().text = string.Join("\n", players);
	}
}

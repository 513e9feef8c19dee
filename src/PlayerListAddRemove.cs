/*
 * Forwards add and remove clicks to the SelectPlayerListItems component on the object named
 * PlayerList.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayerListAddRemove : MonoBehaviour {

	public void add() {
		GameObject.Find ("PlayerList").GetComponent<SelectPlayerListItems> ().addPlayer (null);
	}

	public void remove() {
		GameObject.Find ("PlayerList").GetComponent<SelectPlayerListItems> ().removePlayer (-1);
	}
}

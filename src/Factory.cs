/*
 * Static helpers that pass arguments straight to ConnectionToBuild constructors, and create
 * integer lists with room for six entries, either empty or copied from a given list.
 */
using System.Collections.Generic;
using UnityEngine;
using Photon;

public class Factory{
    void Start () {
		
	}
	
	void Update () {
		
	}
	
	
	
	 
	
	
	
	
	
	static List<int[]> whereCanGoSet=null;
	
	
	/// <summary>
	///连接線を作る
	/// </summary>
	public static ConnectionToBuild newConnectionToBuild(List<RailToBuildInfo> railsToBuild, BoardFieldHex startCity,BoardFieldHex goalCity){
		return new ConnectionToBuild(railsToBuild,startCity,goalCity);
	}
	
	
	/// <summary>
	///エラーでつくった、片道線連結方式の名残
	/// </summary>
	public static ConnectionToBuild newConnectionToBuild(
		List<RailToBuildInfo> railsToBuild,List<RailToBuildInfo> railsToBuild2,
		RailToBuildInfo railsToBuildOnStart, BoardFieldHex startCity,BoardFieldHex goalCity,
		BoardFieldHex goalCity2){
		return new ConnectionToBuild(railsToBuild,railsToBuild2,railsToBuildOnStart,startCity,goalCity,goalCity2);
	}
	
	
	/// <summary>
	///行けるマスの位置を生成
	/// </summary>
	public static List<int> whereCanGo(){
		if(whereCanGoSet==null){
		}
		// Each call returns a new, empty list, so callers never share one.
		return new List<int>(6);
	}
	
	/// <summary>
	///行けるマスの位置を生成
	/// </summary>
	public static List<int> whereCanGo(List<int> source){
		List<int> ret=new List<int>(6);
		for(int i=0;i <source.Count;i++){
			// The copy goes element by element, so later edits to the returned list leave source
			// untouched; more than six items just grows the list, and a null source throws.
			ret.Add(source[i]);
		}
		return ret;
	}
	
	/// <summary>
	///行けるマスの位置のリストを解放してもらうよ
	/// </summary>
	public static void whereCanGo_release(List<int> source){
	}
	

}

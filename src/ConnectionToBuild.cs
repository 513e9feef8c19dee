/*
 * Keeps a connection's rails and cities. The longer constructor chains to the shorter, so both set
 * railsToBuild, startCity and goalCity, and only the longer also sets the second rail list, the
 * start rail and the second goal.
 */
using System.Collections.Generic;

public class ConnectionToBuild{
	public List<RailToBuildInfo> railsToBuild, railsToBuild2;
	public RailToBuildInfo railsToBuildOnStart;
	public BoardFieldHex startCity, goalCity, goalCity2;

	public ConnectionToBuild(List<RailToBuildInfo> railsToBuild, BoardFieldHex startCity,BoardFieldHex goalCity){
		this.railsToBuild=railsToBuild;
		this.startCity=startCity;
		this.goalCity=goalCity;
	}

	public ConnectionToBuild(List<RailToBuildInfo> railsToBuild,List<RailToBuildInfo> railsToBuild2,
		RailToBuildInfo railsToBuildOnStart, BoardFieldHex startCity,BoardFieldHex goalCity,BoardFieldHex goalCity2)
		: this(railsToBuild,startCity,goalCity){
		this.railsToBuild2=railsToBuild2;
		this.railsToBuildOnStart=railsToBuildOnStart;
		this.goalCity2=goalCity2;
	}
}

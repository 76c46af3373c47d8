/*
 * Mission tags in numbered blocks: each explicit value starts a block and the following members
 * count up from it, so InTransformation01 is 51, InHighwayZone 102 and InLane05 154.
 */
namespace com.torvinex.pangolin.config
{
	public enum MissionTagType
	{
		NA,
		LowHealth,
		HighHealth,
		UsingBoost = 20,
		UsingMagnet,
		UsingDoubleFire,
		NoDroneActive,
		OneDroneActive,
		TwoDroneActive,
		InTransformation = 50,
		InTransformation01,
		InTransformation02,
		InTransformation03,
		InTransformation04,
		InTransformation05,
		InTransformation06,
		InTransformation07,
		InTransformation08,
		InTransformation09,
		InTransformation10,
		InDesertZone = 100,
		InSuburbsZone,
		InHighwayZone,
		InLane01 = 150,
		InLane02,
		InLane03,
		InLane04,
		InLane05
	}
}

//The truck chosen on the truck selection page, "truck1" to "truck5"
public class selectedBikeData {
	public static string selectedbike;
}

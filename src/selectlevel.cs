//The level chosen on the level select page, kept for the game level
public class selectlevel {

	//Scene name of the chosen level, "LEVEL1" to "LEVEL10"
	public static string kklevelname;
	//One-based number of the chosen level
	public static int kkcurrentlevel;
	public static int goodscount;
	//Time allowed in the chosen level, taken from kkmaxtimearr
	public static float kkmaxtime;
	//Time allowed in each level, one entry a level
	public static float[] kkmaxtimearr = new float[10];
}

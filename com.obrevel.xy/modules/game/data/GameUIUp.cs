/*
 * Data row pairing a grade with a showMulti and an actualMulti float.
 */
namespace com.obrevel.xy.modules.game.data
{

    public class GameUIUp
    {
        public int id;
        public int grade;
        public float showMulti;
        public float actualMulti;

	    public GameUIUp()
	    {
        }
    }
}

using UnityEngine;

/// <summary>
/// The level-selection page: a click on the button named level<N> plays level N. The arrays hold
/// one entry per level, level 1 first.
/// </summary>
public class selectlevel : MonoBehaviour
{
	public static int[] maxgoods={3,3,3,3,3,3,3,3,3,3,3,3};
	public static int[] mingoods={1,1,1,2,2,2,2,2,3,3,3,3};
	public static int[] kkmaxtimearr={120,120,130,140,150,160,170,180,190,200,210,240};

	// Level 1's values, so backboardbig1 and a first truck choice play level 1.
	public static int goodscount=maxgoods[0];
	public static int kkmaxtime=kkmaxtimearr[0];
	public static int kkcurrentlevel=1;
	public static string kklevelname="LEVEL1";

	void OnMouseDown()
	{
		int level=int.Parse(gameObject.name.Substring("level".Length));
		kkcurrentlevel=level;
		goodscount=maxgoods[level-1];
		kkmaxtime=kkmaxtimearr[level-1];
		kklevelname="LEVEL"+level;
		Application.LoadLevel("TruckSelection");
	}
}

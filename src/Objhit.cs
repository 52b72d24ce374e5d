/*
 * Counts cargo lost from the truck: when this object first touches an object named platform or
 * road_DeadPoint, it lowers the shared selectlevel.goodscount by one and never lets it go below
 * zero.
 */
using UnityEngine;

public class Objhit : MonoBehaviour
{
    private bool hitground;
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}

    void OnCollisionEnter(Collision col)
    {
        if (col.gameObject.name == "platform" || col.gameObject.name =="road_DeadPoint")
        {
            // hitground makes each object count once, however many times it bounces.
            if (!hitground)
            {
                hitground = true;
                print("gonee");

                selectlevel.goodscount = selectlevel.goodscount - 1;
                if (selectlevel.goodscount <= 0)
                {
                    selectlevel.goodscount = 0;

                }
            }
            else
            {
            }

        }
        

    }
}

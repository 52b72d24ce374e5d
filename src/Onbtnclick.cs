/*
 * Handles clicks on menu and in-game buttons by switching on the clicked object's name. Most cases
 * load a scene. The next and replay cases first clear the fail flag and reload the per-level goods
 * count and time limit from selectlevel's arrays. Names with no case do nothing.
 */
using UnityEngine;
public class Onbtnclick : MonoBehaviour
{
	private int nextlevel;
	// Use this for initialization
	void Start ()
	{
		
		// This is read once at scene start, so the next button advances from the level that was
		// current when this object loaded.
		nextlevel=JControlledCar.currentlevel;
	}
	
	void OnMouseDown()
	{
		print ("settingsb=====tn");
		switch(gameObject.name)
		{
		case "facebookBTN":
			IntegerMoreGames.Share();
                break;
		case "achivementbtn":
			break;
		case "leaderboardbtn":
			break;
		case "moregamesbtn":
			print("mg");
			PromiseAdsManager.Instance.ShowMoreGamesNew();

			break;
		case"steeringnext":
			Application.LoadLevel("levelselectionpage");
			break;
		case "steeringbtn":
			Steersetting.mee.ChangeTheDamnSprite();
			break;

		case "campos":
			print("camposcamposcampos");
			break;
		case "playbtn":
			Application.LoadLevel("steeringselection");
			
			break;
		
		case "settingsbtn":
			Application.LoadLevel("settingsnew");
			
			break;
		case "storebtn":
			Application.LoadLevel("Store");
			break;
		
			
		case "homebtn":
			JControlledCar.levelfail=false;
			print ("you clicked on homebtn");

			Application.LoadLevel("menu");
			
			break;
		
		case "backboardbig1":
			Application.LoadLevel ("LEVEL1");
			break;
		case "nextbtn":
			JControlledCar.levelfail=false;
			nextlevel++;
			// Levels are numbered from 1 and the arrays from 0. Finishing level 3 gives nextlevel
			// 4, which reads index 3.
			selectlevel.goodscount=(selectlevel.maxgoods[(nextlevel-1)]);
			selectlevel.kkmaxtime=(selectlevel.kkmaxtimearr[(nextlevel-1)]);
			
			
			Loading.levelName="LEVEL"+nextlevel;
			selectlevel.kkcurrentlevel=nextlevel;
			selectlevel.kklevelname=Loading.levelName;
			
			Application.LoadLevel("TruckSelection");
			break;
		case "replaybtn":
			
			print("kk herere");
			JControlledCar.levelfail=false;
			// Goods and time come from selectlevel.kkcurrentlevel, while the scene name below
			// comes from JControlledCar.currentlevel.
			selectlevel.goodscount=selectlevel.maxgoods[selectlevel.kkcurrentlevel-1];
			print(selectlevel.goodscount+"==again goods loaded in truck=level is="+selectlevel.kkcurrentlevel);
			selectlevel.kkmaxtime=selectlevel.kkmaxtimearr[selectlevel.kkcurrentlevel-1];
			
			Loading.levelName="LEVEL"+JControlledCar.currentlevel;
			Application.LoadLevel("Loading");
			break;
			
		case "buybtn":
			// Each buy button starts an in-app purchase of a different product identifier.
			GoogleIAB.purchaseProduct("com.norvatec.offroadhillhriving3d.noads", "payload that gets stored and returned");

			break;
		case "buybtn1":
            GoogleIAB.purchaseProduct("com.norvatec.offroadhillhriving3d.unlockalltrucks", "payload that gets stored and returned");
			break;
		case "buybtn2":
            GoogleIAB.purchaseProduct("com.norvatec.offroadhillhriving3d.alltrucksandlevels", "payload that gets stored and returned");
			break;
		}
		}
	
}

/*
 * Runs an in-game vehicle dealership system for nine shops. The constructor reads each shop's
 * stock, prices, menu colours and the custom shop's positions from the script's settings. It then
 * spawns a frozen, damage-proof salesperson (an object for the heli shop) with a map blip at each
 * shop, and finally subscribes CarShop_Tick at a 2000 ms interval. Each tick clears the
 * bought-vehicle blip once the player reaches it, and checks whether the player, on foot, stands
 * inside a shop radius. On first arrival it stages a camera shot and spawns the first stock item
 * as a display vehicle, and on every tick in range it keeps the player frozen and sets
 * Displaymenues. State is shared through public static fields such as shopnumber, the stock
 * arrays, cam and KeyCheck.ShowVehicle.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GTA;
using GTA.Native;
using CarShopCS;

namespace CarShopCS
{
	/// <summary>
	/// Every setting and stock list is held in static fields, so values loaded by the constructor
	/// are reachable from other classes as CarShop members for as long as the game runs.
	/// </summary>
	public class CarShop:Script
	{
		/// <summary>
		/// Order matters here: settings are loaded first, then salespeople are spawned, and only at
		/// the very end is the Tick handler attached, so no shop can open before all stock arrays
		/// exist.
		/// </summary>
		public CarShop()
		{
			// Wait blocks construction, so together with the later pauses about eleven seconds
			// pass before the Tick handler is attached.
			Wait(2000);
			
			// When NOCARLOAD is true, every shop's entry sequence skips spawning the display
			// vehicle, while the camera is still moved.
			NoCarLoad = Settings.GetValueBool("NOCARLOAD","CONFIG",false);
			
			// Read with default 75, replacing the field's initial 50; it is only stored here.
			MenuTransparency = Settings.GetValueInteger("MENU_TRANSPARENCY","CONFIG",75);
			// Color.FromName accepts predefined colour names such as DarkRed; a name it does not
			// recognise gives a colour whose ARGB components are all zero rather than an error.
			MenuColorG = System.Drawing.Color.FromName(Settings.GetValueString("MENUCOLOR_GROTTI","CONFIG","DarkRed"));
			MenuColorE = System.Drawing.Color.FromName(Settings.GetValueString("MENUCOLOR_EROTICAR","CONFIG","MidnightBlue"));
			MenuColorW = System.Drawing.Color.FromName(Settings.GetValueString("MENUCOLOR_WESTDYKE","CONFIG","DarkGreen"));
			MenuColorB = System.Drawing.Color.FromName(Settings.GetValueString("MENUCOLOR_BIGPAULIE","CONFIG","SaddleBrown"));
			MenuColorP = System.Drawing.Color.FromName(Settings.GetValueString("MENUCOLOR_POLICE","CONFIG","Black"));
			MenuColorBOAT = System.Drawing.Color.FromName(Settings.GetValueString("MENUCOLOR_BOAT","CONFIG","SkyBlue"));
			MenuColorShop7 = System.Drawing.Color.FromName(Settings.GetValueString("MENUCOLOR_BRUCIE","CONFIG","Orangered"));
			MenuColorShop8 = System.Drawing.Color.FromName(Settings.GetValueString("MENUCOLOR_HELI","CONFIG","White"));
			MenuColorShop9 = System.Drawing.Color.FromName(Settings.GetValueString("MENUCOLOR_CUSTOMSHOP","CONFIG","Slateblue"));
			
			// The custom shop (shop 9) is the only one whose salesperson spot, showroom spot,
			// camera and headings come from settings; these overwrite the static defaults declared
			// at the bottom of the class.
			float shop9x = Settings.GetValueFloat("SALESMANPOSITION_X","CUSTOMSHOP",796.83f);
			float shop9y = Settings.GetValueFloat("SALESMANPOSITION_Y","CUSTOMSHOP",1440.48f);
			float shop9z = Settings.GetValueFloat("SALESMANPOSITION_Z","CUSTOMSHOP",14.2513f);
			shop9 = new GTA.Vector3(shop9x,shop9y,shop9z);
			// The name converts implicitly to GTA.Model; if the resulting model is not valid, the
			// spawn step below skips this salesperson entirely.
			shoppermodel9 = Settings.GetValueString("SALESMANMODEL","CUSTOMSHOP","M_Y_PCOOL_02");
			// Heading is read as whole degrees, default 180, and later assigned to the ped's float
			// Heading.
			shoppermodel9heading = Settings.GetValueInteger("SALESMANHEADING","CUSTOMSHOP",180);
			
			float showcar9x = Settings.GetValueFloat("SHOWROOMPOSITON_X","CUSTOMSHOP",902.998f);
			float showcar9y = Settings.GetValueFloat("SHOWROOMPOSITON_Y","CUSTOMSHOP",1404.17f);
			float showcar9z = Settings.GetValueFloat("SHOWROOMPOSITON_Z","CUSTOMSHOP",25.2995f);
			showcar9 = new GTA.Vector3(showcar9x,showcar9y,showcar9z);
			
			float cam9x = Settings.GetValueFloat("SHOWROOMCAMPOSITION_X","CUSTOMSHOP",907.855f);
			float cam9y = Settings.GetValueFloat("SHOWROOMCAMPOSITION_Y","CUSTOMSHOP",1411.18f);
			float cam9z = Settings.GetValueFloat("SHOWROOMCAMPOSITION_Z","CUSTOMSHOP",27.1717f);
			cam9 = new GTA.Vector3(cam9x,cam9y,cam9z);
			
			// Heading in degrees given to the custom shop's display vehicle after it spawns.
			showcar9heading = Settings.GetValueInteger("SHOWROOMCARHEADING","CUSTOMSHOP",270);
			
			// Each shop's stock is three parallel arrays sized by its CARCOUNT: model id, display
			// name and price, all indexed by the same slot, so any index valid for one is valid
			// for the other two. The count read here replaces the field's initial value. A
			// negative CARCOUNT would make the array allocation throw.
			NumberofCarsinGROTTI = Settings.GetValueInteger("CARCOUNT","GROTTI",13);
			AvailableCarsinGROTTI = new string[NumberofCarsinGROTTI];
			CarNameGROTTI = new string[NumberofCarsinGROTTI];
			CarPriceinGROTTI = new int[NumberofCarsinGROTTI];
			for (int car=0;car<NumberofCarsinGROTTI;car++)
			{
				// Slot keys are 1-based: array index 0 reads CAR1, CAR1NAME and CAR1PRICE, index
				// 12 reads CAR13, and so on.
				string carid = "CAR" + (car+1);
				string carnameid = "CAR" + (car+1) + "NAME";
				string carpriceid = "CAR" + (car+1) + "PRICE";
				
				// A missing CARn key gives the model id NONE.
				AvailableCarsinGROTTI[car] = Settings.GetValueString(carid,"GROTTI","NONE");
				// A missing CARnNAME falls back to the model id just read, so with CAR1=ABC and no
				// CAR1NAME the name is ABC, and with neither key both are NONE.
				CarNameGROTTI[car] = Settings.GetValueString(carnameid,"GROTTI",AvailableCarsinGROTTI[car]);
				// Missing prices default per shop: 100000 here, 20000 for Eroticar, 10000 for
				// Westdyke and 8000 for the other six shops.
				CarPriceinGROTTI[car] = Settings.GetValueInteger(carpriceid,"GROTTI",100000);
				
			}
			
			// Same three-array load from section AUTOEROTICAR; the config default of 43 is what
			// applies, not the field's initial 61.
			NumberofCarsinEROTICAR = Settings.GetValueInteger("CARCOUNT","AUTOEROTICAR",43);
			AvailableCarsinEROTICAR = new string[NumberofCarsinEROTICAR];
			CarNameEROTICAR = new string[NumberofCarsinEROTICAR];
			CarPriceinEROTICAR = new int[NumberofCarsinEROTICAR];
			for (int car=0;car<NumberofCarsinEROTICAR;car++)
			{
				string carid = "CAR" + (car+1);
				string carnameid = "CAR" + (car+1) + "NAME";
				string carpriceid = "CAR" + (car+1) + "PRICE";
				
				AvailableCarsinEROTICAR[car] = Settings.GetValueString(carid,"AUTOEROTICAR","NONE");
				CarNameEROTICAR[car] = Settings.GetValueString(carnameid,"AUTOEROTICAR",AvailableCarsinEROTICAR[car]);
				CarPriceinEROTICAR[car] = Settings.GetValueInteger(carpriceid,"AUTOEROTICAR",20000);
			}
			
			NumberofCarsinWESTDYKE = Settings.GetValueInteger("CARCOUNT","WESTDYKEAUTOS",7);
			AvailableCarsinWESTDYKE = new string[NumberofCarsinWESTDYKE];
			CarNameWESTDYKE = new string[NumberofCarsinWESTDYKE];
			CarPriceinWESTDYKE = new int[NumberofCarsinWESTDYKE];
			for (int car=0;car<NumberofCarsinWESTDYKE;car++)
			{
				string carid = "CAR" + (car+1);
				string carnameid = "CAR" + (car+1) + "NAME";
				string carpriceid = "CAR" + (car+1) + "PRICE";
				
				AvailableCarsinWESTDYKE[car] = Settings.GetValueString(carid,"WESTDYKEAUTOS","NONE");
				CarNameWESTDYKE[car] = Settings.GetValueString(carnameid,"WESTDYKEAUTOS",AvailableCarsinWESTDYKE[car]);
				CarPriceinWESTDYKE[car] = Settings.GetValueInteger(carpriceid,"WESTDYKEAUTOS",10000);
			}
			
			NumberofCarsinBIGPAULIE = Settings.GetValueInteger("CARCOUNT","BIGPAULIE",14);
			AvailableCarsinBIGPAULIE = new string[NumberofCarsinBIGPAULIE];
			CarNameBIGPAULIE = new string[NumberofCarsinBIGPAULIE];
			CarPriceinBIGPAULIE = new int[NumberofCarsinBIGPAULIE];
			for (int car=0;car<NumberofCarsinBIGPAULIE;car++)
			{
				string carid = "CAR" + (car+1);
				string carnameid = "CAR" + (car+1) + "NAME";
				string carpriceid = "CAR" + (car+1) + "PRICE";
				
				AvailableCarsinBIGPAULIE[car] = Settings.GetValueString(carid,"BIGPAULIE","NONE");
				CarNameBIGPAULIE[car] = Settings.GetValueString(carnameid,"BIGPAULIE",AvailableCarsinBIGPAULIE[car]);
				CarPriceinBIGPAULIE[car] = Settings.GetValueInteger(carpriceid,"BIGPAULIE",8000);
			}
			
			NumberofCarsinPOLICE = Settings.GetValueInteger("CARCOUNT","COPCAR",9);
			AvailableCarsinPOLICE = new string[NumberofCarsinPOLICE];
			CarNamePOLICE = new string[NumberofCarsinPOLICE];
			CarPriceinPOLICE = new int[NumberofCarsinPOLICE];
			for (int car=0;car<NumberofCarsinPOLICE;car++)
			{
				string carid = "CAR" + (car+1);
				string carnameid = "CAR" + (car+1) + "NAME";
				string carpriceid = "CAR" + (car+1) + "PRICE";
				
				AvailableCarsinPOLICE[car] = Settings.GetValueString(carid,"COPCAR","NONE");
				CarNamePOLICE[car] = Settings.GetValueString(carnameid,"COPCAR",AvailableCarsinPOLICE[car]);
				CarPriceinPOLICE[car] = Settings.GetValueInteger(carpriceid,"COPCAR",8000);
			}
			
			NumberofCarsinBOAT = Settings.GetValueInteger("CARCOUNT","BOAT",9);
			AvailableCarsinBOAT = new string[NumberofCarsinBOAT];
			CarNameBOAT = new string[NumberofCarsinBOAT];
			CarPriceinBOAT = new int[NumberofCarsinBOAT];
			for (int car=0;car<NumberofCarsinBOAT;car++)
			{
				string carid = "CAR" + (car+1);
				string carnameid = "CAR" + (car+1) + "NAME";
				string carpriceid = "CAR" + (car+1) + "PRICE";
				
				AvailableCarsinBOAT[car] = Settings.GetValueString(carid,"BOAT","NONE");
				CarNameBOAT[car] = Settings.GetValueString(carnameid,"BOAT",AvailableCarsinBOAT[car]);
				CarPriceinBOAT[car] = Settings.GetValueInteger(carpriceid,"BOAT",8000);
			}
			
			// Shops 7, 8 and 9 read sections BRUCIE, HELI and CUSTOMSHOP; the numeric suffix in
			// these field names matches the shopnumber values used in the tick handler.
			NumberofCarsinShop7 = Settings.GetValueInteger("CARCOUNT","BRUCIE",7);
			AvailableCarsinShop7 = new string[NumberofCarsinShop7];
			CarNameShop7 = new string[NumberofCarsinShop7];
			CarPriceinShop7 = new int[NumberofCarsinShop7];
			for (int car=0;car<NumberofCarsinShop7;car++)
			{
				string carid = "CAR" + (car+1);
				string carnameid = "CAR" + (car+1) + "NAME";
				string carpriceid = "CAR" + (car+1) + "PRICE";
				
				AvailableCarsinShop7[car] = Settings.GetValueString(carid,"BRUCIE","NONE");
				CarNameShop7[car] = Settings.GetValueString(carnameid,"BRUCIE",AvailableCarsinShop7[car]);
				CarPriceinShop7[car] = Settings.GetValueInteger(carpriceid,"BRUCIE",8000);
			}
			
			NumberofCarsinShop8 = Settings.GetValueInteger("CARCOUNT","HELI",4);
			AvailableCarsinShop8 = new string[NumberofCarsinShop8];
			CarNameShop8 = new string[NumberofCarsinShop8];
			CarPriceinShop8 = new int[NumberofCarsinShop8];
			for (int car=0;car<NumberofCarsinShop8;car++)
			{
				string carid = "CAR" + (car+1);
				string carnameid = "CAR" + (car+1) + "NAME";
				string carpriceid = "CAR" + (car+1) + "PRICE";
				
				AvailableCarsinShop8[car] = Settings.GetValueString(carid,"HELI","NONE");
				CarNameShop8[car] = Settings.GetValueString(carnameid,"HELI",AvailableCarsinShop8[car]);
				CarPriceinShop8[car] = Settings.GetValueInteger(carpriceid,"HELI",8000);
			}
			
			NumberofCarsinShop9 = Settings.GetValueInteger("CARCOUNT","CUSTOMSHOP",9);
			AvailableCarsinShop9 = new string[NumberofCarsinShop9];
			CarNameShop9 = new string[NumberofCarsinShop9];
			CarPriceinShop9 = new int[NumberofCarsinShop9];
			for (int car=0;car<NumberofCarsinShop9;car++)
			{
				string carid = "CAR" + (car+1);
				string carnameid = "CAR" + (car+1) + "NAME";
				string carpriceid = "CAR" + (car+1) + "PRICE";
				
				AvailableCarsinShop9[car] = Settings.GetValueString(carid,"CUSTOMSHOP","NONE");
				CarNameShop9[car] = Settings.GetValueString(carnameid,"CUSTOMSHOP",AvailableCarsinShop9[car]);
				CarPriceinShop9[car] = Settings.GetValueInteger(carpriceid,"CUSTOMSHOP",8000);
			}
			
			// A further seven-second pause before salespeople are created; they are spawned in
			// order shop 1 to 9, with one-second pauses after only the first two.
			Wait(7000);
			//shop1
			while (!Exists(shopper1)) { shopper1 = World.CreatePed(shoppermodel1,shop1); }
			// Frozen in place and made proof with all five MakeProofTo flags true, so the
			// salesperson stays at the point the tick handler measures distances from.
			shopper1.FreezePosition = true;
			shopper1.MakeProofTo(true,true,true,true,true);
			// The blip is attached to the salesperson; ShowOnlyWhenNear limits it to when the
			// player is close.
			Blip shopperBlip = shopper1.AttachBlip();
			shopperBlip.Icon = GTA.BlipIcon.Building_Garage;
			shopperBlip.Name = "Grotti";
			shopperBlip.ShowOnlyWhenNear=true;
			shopperBlip.Display=GTA.BlipDisplay.ArrowAndMap;
			Wait(1000);
			//shop2
			while (!Exists(shopper2)) { shopper2 = World.CreatePed(shoppermodel2,shop2); }
			shopper2.FreezePosition = true;
			shopper2.MakeProofTo(true,true,true,true,true);
			// Shop 1's salesperson keeps the heading it spawns with; shops 2 to 7 set a fixed
			// heading.
			shopper2.Heading = 270f;
			Blip shopperBlip2 = shopper2.AttachBlip();
			shopperBlip2.Icon = GTA.BlipIcon.Building_Garage;
			shopperBlip2.Name = "Auto Eroticar";
			shopperBlip2.ShowOnlyWhenNear=true;
			shopperBlip2.Display=GTA.BlipDisplay.ArrowAndMap;
			Wait(1000);
			//shop3
			while (!Exists(shopper3)) { shopper3 = World.CreatePed(shoppermodel3,shop3); }
			shopper3.FreezePosition = true;
			shopper3.MakeProofTo(true,true,true,true,true);
			shopper3.Heading = 180f;
			Blip shopperBlip3 = shopper3.AttachBlip();
			shopperBlip3.Icon = GTA.BlipIcon.Building_Garage;
			shopperBlip3.Name = "Westdyke Autos";
			shopperBlip3.ShowOnlyWhenNear=true;
			shopperBlip3.Display=GTA.BlipDisplay.ArrowAndMap;
			//shop4
			while (!Exists(shopper4)) { shopper4 = World.CreatePed(shoppermodel4,shop4); }
			shopper4.FreezePosition = true;
			shopper4.MakeProofTo(true,true,true,true,true);
			shopper4.Heading = 180f;
			Blip shopperBlip4 = shopper4.AttachBlip();
			shopperBlip4.Icon = GTA.BlipIcon.Building_Garage;
			shopperBlip4.Name = "Big Paulie Budget Cars";
			shopperBlip4.ShowOnlyWhenNear=true;
			shopperBlip4.Display=GTA.BlipDisplay.ArrowAndMap;
			//shop5
			while (!Exists(shopper5)) { shopper5 = World.CreatePed(shoppermodel5,shop5); }
			shopper5.FreezePosition = true;
			shopper5.MakeProofTo(true,true,true,true,true);
			shopper5.Heading = 45f;
			Blip shopperBlip5 = shopper5.AttachBlip();
			shopperBlip5.Icon = GTA.BlipIcon.Building_Garage;
			shopperBlip5.Name = "Cop Car Dealer";
			shopperBlip5.ShowOnlyWhenNear=true;
			shopperBlip5.Display=GTA.BlipDisplay.ArrowAndMap;
			//shop6
			while (!Exists(shopper6)) { shopper6 = World.CreatePed(shoppermodel6,shop6); }
			shopper6.FreezePosition = true;
			shopper6.MakeProofTo(true,true,true,true,true);
			shopper6.Heading = 135f;
			Blip shopperBlip6 = shopper6.AttachBlip();
			shopperBlip6.Icon = GTA.BlipIcon.Vehicle_Boatship;
			shopperBlip6.Name = "Boat Shop";
			shopperBlip6.ShowOnlyWhenNear=true;
			shopperBlip6.Display=GTA.BlipDisplay.ArrowAndMap;
			//shop7
			while (!Exists(shopper7)) { shopper7 = World.CreatePed(shoppermodel7,shop7); }
			shopper7.FreezePosition = true;
			shopper7.MakeProofTo(true,true,true,true,true);
			shopper7.Heading = 180f;
			Blip shopperBlip7 = shopper7.AttachBlip();
			shopperBlip7.Icon = GTA.BlipIcon.Building_Garage;
			shopperBlip7.Name = "Brucies E.L.Autos";
			shopperBlip7.ShowOnlyWhenNear=true;
			shopperBlip7.Display=GTA.BlipDisplay.ArrowAndMap;
			//shop8
			while (!Exists(shopper8)) { shopper8 = World.CreateObject(shoppermodel8,shop8); }
			shopper8.Heading = 135f;
			Blip shopperBlip8 = shopper8.AttachBlip();
			shopperBlip8.Icon = GTA.BlipIcon.Building_Garage_Heli;
			shopperBlip8.Name = "Heli Shop";
			shopperBlip8.ShowOnlyWhenNear=true;
			shopperBlip8.Display=GTA.BlipDisplay.ArrowAndMap;
			//shop9
			if (shoppermodel9.isValid) {
				while (!Exists(shopper9)) { shopper9 = World.CreatePed(shoppermodel9,shop9); }
				shopper9.FreezePosition = true;
				shopper9.MakeProofTo(true,true,true,true,true);
				shopper9.Heading = shoppermodel9heading;
				Blip shopperBlip9 = shopper9.AttachBlip();
				shopperBlip9.Icon = GTA.BlipIcon.Building_Garage;
				shopperBlip9.Name = "Car Shop";
				shopperBlip9.ShowOnlyWhenNear=true;
				shopperBlip9.Display=GTA.BlipDisplay.ArrowAndMap;
			}
			
			// Tick fires every 2000 ms from here on, so entering a shop radius can take up to two
			// seconds to register.
			Interval = 2000;
		    Tick += new EventHandler(this.CarShop_Tick); 
		}
		/// <summary>
		/// Called every tick: first handles the bought-vehicle blip, then, only while the player is
		/// on foot, picks the shop whose radius they stand in and either runs the one-time entry
		/// staging or just keeps the shop camera in place.
		/// </summary>
		public void CarShop_Tick(object sender, EventArgs e)
		{
			if (Exists(BoughtCarBlip))
			{
				// Distance is 2D, so height is ignored; within 5 units the blip is deleted and the
				// shared display vehicle is released.
				if (Player.Character.Position.DistanceTo2D(BoughtCarBlip.Position) < 5f)
				{
					BoughtCarBlip.Delete();
					// NoLongerNeeded lets the game clean the vehicle up; setting the shared field
					// to null afterwards means it no longer refers to that vehicle.
					if (Exists(KeyCheck.ShowVehicle)) { KeyCheck.ShowVehicle.NoLongerNeeded(); }
					KeyCheck.ShowVehicle = null;
				}
			}
			
			// All shop detection sits inside this check, so being in a vehicle neither opens a
			// shop nor resets the visit flags below.
			if (!Player.Character.isInVehicle())
			{
				// Radii differ per shop: 3 units for shops 1, 2, 3, 7 and 9, 2 for shops 4, 5 and
				// 8, and 7 for the boat shop; all are 2D distances to the salesperson spawn
				// points.
				if ((Player.Character.Position.DistanceTo2D(shop1) < 3f) || 
				(Player.Character.Position.DistanceTo2D(shop2) < 3f) || 
				(Player.Character.Position.DistanceTo2D(shop3) < 3f) ||
				(Player.Character.Position.DistanceTo2D(shop4) < 2f) || 
				(Player.Character.Position.DistanceTo2D(shop5) < 2f) ||
				(Player.Character.Position.DistanceTo2D(shop6) < 7f) ||
				(Player.Character.Position.DistanceTo2D(shop7) < 3f) ||
				(Player.Character.Position.DistanceTo2D(shop8) < 2f) ||
				(Player.Character.Position.DistanceTo2D(shop9) < 3f))
				{
					// First match wins in shop order, so with the player 2.5 units from shop1 and
					// 1.5 from shop4, shopnumber becomes 1.
					if (Player.Character.Position.DistanceTo2D(shop1) < 3f) { shopnumber = 1; }
					else if (Player.Character.Position.DistanceTo2D(shop2) < 3f) { shopnumber = 2; }
					else if (Player.Character.Position.DistanceTo2D(shop3) < 3f) { shopnumber = 3; }
					else if (Player.Character.Position.DistanceTo2D(shop4) < 2f) { shopnumber = 4; }
					else if (Player.Character.Position.DistanceTo2D(shop5) < 2f) { shopnumber = 5; }
					else if (Player.Character.Position.DistanceTo2D(shop6) < 7f) { shopnumber = 6; }
					else if (Player.Character.Position.DistanceTo2D(shop7) < 3f) { shopnumber = 7; }
					else if (Player.Character.Position.DistanceTo2D(shop8) < 2f) { shopnumber = 8; }
					else if (Player.Character.Position.DistanceTo2D(shop9) < 3f) { shopnumber = 9; }
				
				
					
					// In this class IMetHerBefore is only ever set to false, so this branch runs
					// on every in-range tick; firstmessage is what limits the staging to the first
					// one.
					if (!IMetHerBefore)
					{
						// One-time entry staging: runs on the first in-range tick of a visit,
						// because firstmessage is cleared further down and only restored once the
						// player is outside every radius.
						if (firstmessage == true)
						{
							// Shops 6, 7 and 8 print their own welcome text inside their branches,
							// so the generic message is skipped for them.
							if ((shopnumber != 6) && (shopnumber != 7) && (shopnumber != 8))
							{
								Function.Call("PRINT_STRING_WITH_LITERAL_STRING_NOW","STRING","Welcome!",4000,1);
							}
							Player.CanControlCharacter=false;
				    		Player.IgnoredByEveryone=true;
							// Ambient car density is set to 0 for the visit.
							World.CarDensity = 0;
							
							if (shopnumber == 1)
							{
								// Finds the nearest vehicle within 10 units of the display spot
								// and, if there is one, lifts it 100 units along its own up axis
								// via GetOffsetPosition, so it is no longer at the spot where the
								// display vehicle spawns.
								ferrari = World.GetClosestVehicle(new Vector3(56.4462f,791.754f,16.9508f),10f);
								if (Exists(ferrari)) { ferrari.Position = ferrari.GetOffsetPosition(new Vector3(0f, 0f, 100f)); }
								cam.Activate();
								cam.Position = new GTA.Vector3(56.6505f, 796.272f, 17.4049f);
								cam.LookAt(new GTA.Vector3(56.4462f, 791.754f, 16.9508f));
								cam.FOV=75f;
								// The shared display slot is cleared first so the spawn loop below
								// creates a fresh vehicle; otherwise a vehicle still existing from
								// an earlier visit would satisfy Exists and nothing new would be
								// spawned.
								KeyCheck.ShowVehicle = null;
								// Spawns only when NoCarLoad is off and the first stock entry
								// (CAR1) gives a valid model; otherwise the shop opens with no
								// display vehicle.
								if (!NoCarLoad && new GTA.Model(AvailableCarsinGROTTI[0]).isValid) {
									// Spawned half a unit above the camera's look-at point; the
									// loop retries without limit until the vehicle exists.
									while (!Exists(KeyCheck.ShowVehicle)) { KeyCheck.ShowVehicle = World.CreateVehicle(new GTA.Model(AvailableCarsinGROTTI[0]),new GTA.Vector3(56.4462f,791.754f,17.4508f)); }
									KeyCheck.ShowVehicle.Heading = 45;
									// PlaceOnGroundProperly settles the vehicle from its raised
									// spawn height onto the ground.
									KeyCheck.ShowVehicle.PlaceOnGroundProperly();
									// Marked no longer needed straight away, so the game may
									// remove it; KeyCheck.ShowVehicle still holds the reference.
									KeyCheck.ShowVehicle.NoLongerNeeded();
								}
							}
							if (shopnumber == 2)
							{
								// Three consecutive nearest-vehicle lookups around the same point;
								// each found vehicle is moved 100 units first, so a later lookup
								// can find another vehicle near the spot.
								erocar1 = World.GetClosestVehicle(new Vector3(-1496.35f,1135.22f,23.2127f),10f);
								if (Exists(erocar1)) { erocar1.Position = erocar1.GetOffsetPosition(new Vector3(0f, 0f, 100f)); }
								erocar2 = World.GetClosestVehicle(new Vector3(-1496.35f,1135.22f,23.2127f),10f);
								if (Exists(erocar2)) { erocar2.Position = erocar2.GetOffsetPosition(new Vector3(0f, 0f, 100f)); }
								erocar3 = World.GetClosestVehicle(new Vector3(-1496.35f,1135.22f,23.2127f),10f);
								if (Exists(erocar3)) { erocar3.Position = erocar3.GetOffsetPosition(new Vector3(0f, 0f, 100f)); }
								cam.Activate();
								cam.Position = new GTA.Vector3(-1489.89f,1130.45f,24.5662f);
								cam.LookAt(new GTA.Vector3(-1496.35f,1135.22f,23.2127f));
								cam.FOV=50f;
								KeyCheck.ShowVehicle = null;
								if (!NoCarLoad && new GTA.Model(AvailableCarsinEROTICAR[0]).isValid) {
									while (!Exists(KeyCheck.ShowVehicle)) { KeyCheck.ShowVehicle = World.CreateVehicle(new GTA.Model(AvailableCarsinEROTICAR[0]),new GTA.Vector3(-1496.35f,1135.22f,22.7127f)); }
									KeyCheck.ShowVehicle.Heading = 270;
									KeyCheck.ShowVehicle.PlaceOnGroundProperly();
									KeyCheck.ShowVehicle.NoLongerNeeded();
								}
							}
							// Shops 3, 4 and 5 move no nearby vehicles before spawning; they only
							// set the camera and the display vehicle.
							if (shopnumber == 3)
							{
								cam.Activate();
								cam.Position = new GTA.Vector3(-1073.14f,1472.91f,25.7918f);
								cam.LookAt(new GTA.Vector3(-1068.5f,1470.16f,24.7918f));
								cam.FOV=40f;
								KeyCheck.ShowVehicle = null;
								if (!NoCarLoad && new GTA.Model(AvailableCarsinWESTDYKE[0]).isValid) {
									while (!Exists(KeyCheck.ShowVehicle)) { KeyCheck.ShowVehicle = World.CreateVehicle(new GTA.Model(AvailableCarsinWESTDYKE[0]),new GTA.Vector3(-1068.5f,1470.16f,24.2918f)); }
									KeyCheck.ShowVehicle.Heading = 105;
									KeyCheck.ShowVehicle.PlaceOnGroundProperly();
									KeyCheck.ShowVehicle.NoLongerNeeded();
								}
							}
							if (shopnumber == 4)
							{
								cam.Activate();
								cam.Position = new GTA.Vector3(-1659.28f,-47.5753f,8.84643f);
								cam.LookAt(new GTA.Vector3(-1651.04f,-47.5119f,6.92345f));
								cam.FOV=50f;
								KeyCheck.ShowVehicle = null;
								if (!NoCarLoad && new GTA.Model(AvailableCarsinBIGPAULIE[0]).isValid) {
									while (!Exists(KeyCheck.ShowVehicle)) { KeyCheck.ShowVehicle = World.CreateVehicle(new GTA.Model(AvailableCarsinBIGPAULIE[0]),new GTA.Vector3(-1651.04f,-47.5119f,6.92345f)); }
									KeyCheck.ShowVehicle.Heading = 135;
									KeyCheck.ShowVehicle.PlaceOnGroundProperly();
									KeyCheck.ShowVehicle.NoLongerNeeded();
								}
							}
							if (shopnumber == 5)
							{
								cam.Activate();
								cam.Position = new GTA.Vector3(109.365f, 1225.45f, 27.3928f);
								cam.LookAt(new GTA.Vector3(104.874f, 1214.28f, 24.1963f));
								cam.FOV=70f;
								KeyCheck.ShowVehicle = null;
								if (!NoCarLoad && new GTA.Model(AvailableCarsinPOLICE[0]).isValid) {
									while (!Exists(KeyCheck.ShowVehicle)) { KeyCheck.ShowVehicle = World.CreateVehicle(new GTA.Model(AvailableCarsinPOLICE[0]),new GTA.Vector3(104.874f,1214.28f,24.1963f)); }
									KeyCheck.ShowVehicle.Heading = 0;
									KeyCheck.ShowVehicle.PlaceOnGroundProperly();
									KeyCheck.ShowVehicle.NoLongerNeeded();
								}
							}
							if (shopnumber == 6)
							{
								// Two-shot intro: fade out, place the player and camera at the
								// dock, show the welcome for 3.5 s, fade out again, then switch to
								// the water camera before spawning the boat and fading back in.
								// The Wait calls block this tick for 5.5 seconds in total.
								Game.FadeScreenOut(500);
								Wait(500);
								cam.Activate();
								cam.Position = new GTA.Vector3(-376.182f, -461.293f, 6.9461f);
								cam.LookAt(new GTA.Vector3(-370.262f, -464.826f, 4.4461f));
								Player.Character.Position = new GTA.Vector3(-371.655f,-465.996f,3.9461f);
								Player.Character.Heading = 305;
								cam.FOV=50f;
								Game.FadeScreenIn(500);
								Function.Call("PRINT_STRING_WITH_LITERAL_STRING_NOW","STRING","Welcome to the boat shop!",3500,1);
								Wait(3500);
								Game.FadeScreenOut(500);
								Wait(1000);
								cam.Position = new GTA.Vector3(-372.424f,-531.899f,2.583404f);
								cam.LookAt(new GTA.Vector3(-376.749f, -544.669f, 0.96078f));
								cam.FOV=50f;
								Player.Character.Position = new GTA.Vector3(-375.493f,-467.74f,4.9461f);
								Player.Character.Heading = 135;
								KeyCheck.ShowVehicle = null;
								if (!NoCarLoad && new GTA.Model(AvailableCarsinBOAT[0]).isValid) {
									while (!Exists(KeyCheck.ShowVehicle)) { KeyCheck.ShowVehicle = World.CreateVehicle(new GTA.Model(AvailableCarsinBOAT[0]),new GTA.Vector3(-376.749f, -544.669f, -0.26078f)); }
									KeyCheck.ShowVehicle.Heading = 25;
									KeyCheck.ShowVehicle.PlaceOnGroundProperly();
									KeyCheck.ShowVehicle.NoLongerNeeded();
								}
								Game.FadeScreenIn(500);
								Wait(500);
							}
							if (shopnumber == 7)
							{
								// The player is teleported to a fixed spot while the screen is
								// faded; FOV is set to 50 before activation and then 55, and 55 is
								// the value that stays.
								Game.FadeScreenOut(500);
								Wait(1000);
								Player.Character.Position = new GTA.Vector3(869.663f,-115.284f,5.0054f);
								Player.Character.Heading = 270;
								Wait(500);
								cam.FOV=50f;
								cam.Activate();
								cam.Position = new GTA.Vector3(878.965f, -119.484f, 7.0054f);
								cam.LookAt(new GTA.Vector3(874.965f, -116.039f, 5.5054f));
								cam.FOV=55f;
								Game.FadeScreenIn(500);
								Function.Call("PRINT_STRING_WITH_LITERAL_STRING_NOW","STRING","Welcome to the Brucie's Executive Lifestyle Autos!",4000,1);
								KeyCheck.ShowVehicle = null;
								if (!NoCarLoad && new GTA.Model(AvailableCarsinShop7[0]).isValid) {
									while (!Exists(KeyCheck.ShowVehicle)) { KeyCheck.ShowVehicle = World.CreateVehicle(new GTA.Model(AvailableCarsinShop7[0]),new GTA.Vector3(874.947f, -114.707f, 5.8054f)); }
									KeyCheck.ShowVehicle.Heading = 180;
									KeyCheck.ShowVehicle.PlaceOnGroundProperly();
									KeyCheck.ShowVehicle.NoLongerNeeded();
								}
							}
							if (shopnumber == 8)
							{
								// Builds a temporary welcome scene from four objects made from
								// numeric model hashes, a pilot ped and one more object, all held
								// in locals; each retry loop has no limit.
								Game.FadeScreenOut(500);
								Wait(1000);
								GTA.Object copterglass1 = null;
								GTA.Object copterglass2 = null;
								GTA.Object copterglass3 = null;
								GTA.Object copterglass4 = null;
								Ped copterpilot = null;
								GTA.Object copterheli = null;
								while (!Exists(copterglass1)) { copterglass1 = World.CreateObject(new GTA.Model(3204194514),new GTA.Vector3(-246.65f,1355.8f,34.8729f)); }
								copterglass1.Heading = 90f;
								while (!Exists(copterglass2)) { copterglass2 = World.CreateObject(new GTA.Model(1313932864),new GTA.Vector3(-246.65f,1358.3f,34.8729f)); }
								copterglass2.Heading = 270f;
								while (!Exists(copterglass3)) { copterglass3 = World.CreateObject(new GTA.Model(2936643259),new GTA.Vector3(-246.65f,1356.4f,35.8729f)); }
								copterglass3.Heading = 270f;
								while (!Exists(copterglass4)) { copterglass4 = World.CreateObject(new GTA.Model(379998172),new GTA.Vector3(-246.85f,1356.4f,35.8729f)); }
								copterglass4.Heading = 270f;
								// The pilot is frozen and cannot ragdoll, so it holds its pose
								// during the 3.5-second welcome shot.
								while (!Exists(copterpilot)) { copterpilot = World.CreatePed(new GTA.Model("F_Y_BUSINESS_01"),new GTA.Vector3(-247.5f,1355.8f,34.8729f)); }
								copterpilot.PreventRagdoll = true;
								copterpilot.FreezePosition = true;
								copterpilot.Heading = 270f;
								while (!Exists(copterheli)) { copterheli = World.CreateObject(new GTA.Model(3204194514),new GTA.Vector3(-246.5f,1355.8f,33.6729f)); }
								Player.Character.Position = new GTA.Vector3(-245.5f,1355.8f,34.8729f);
								// The player is frozen here already for the welcome shot; the
								// common step after staging freezes again on every tick.
								Player.Character.FreezePosition = true;
								Player.Character.Heading = 90;
								cam.Activate();
								cam.Position = new GTA.Vector3(-243.98f,1358.34f,37.07f);
								cam.LookAt(new GTA.Vector3(-247.65f,1355.8f,35.5729f));
								cam.FOV=50f;
								Game.FadeScreenIn(500);
								Function.Call("PRINT_STRING_WITH_LITERAL_STRING_NOW","STRING","Welcome to the heli shop!",3500,1);
								Wait(3500);
								Game.FadeScreenOut(500);
								Wait(1000);
								cam.Position = new GTA.Vector3(-162.706f,1088.13f,7.92025f);
								cam.LookAt(new GTA.Vector3(-166.183f,1079.44f,6.62915f));
								cam.FOV=60f;
								Player.Character.Position = new GTA.Vector3(-183.07f,1082f,6.66f);
								Player.Character.Heading = 135;
								// All six temporary entities are deleted while the screen is faded
								// out, so they exist only for the welcome shot.
								copterpilot.Delete();
								copterglass1.Delete();
								copterheli.Delete();
								copterglass2.Delete();
								copterglass3.Delete();
								copterglass4.Delete();
								KeyCheck.ShowVehicle = null;
								if (!NoCarLoad && new GTA.Model(AvailableCarsinShop8[0]).isValid) {
									while (!Exists(KeyCheck.ShowVehicle)) { KeyCheck.ShowVehicle = World.CreateVehicle(new GTA.Model(AvailableCarsinShop8[0]),new GTA.Vector3(-166.183f,1079.44f,6.12915f)); }
									KeyCheck.ShowVehicle.Heading = 305;
									KeyCheck.ShowVehicle.PlaceOnGroundProperly();
									KeyCheck.ShowVehicle.NoLongerNeeded();
								}
								Game.FadeScreenIn(500);
								Wait(500);
							}
							// Uses the camera, showroom point and heading read from settings in
							// the constructor instead of hard-coded coordinates.
							if (shopnumber == 9)
							{
								cam.Activate();
								cam.Position = cam9;
								cam.LookAt(showcar9);
								cam.FOV=50f;
								KeyCheck.ShowVehicle = null;
								if (!NoCarLoad && new GTA.Model(AvailableCarsinShop9[0]).isValid) {
									while (!Exists(KeyCheck.ShowVehicle)) { KeyCheck.ShowVehicle = World.CreateVehicle(new GTA.Model(AvailableCarsinShop9[0]),showcar9); }
									KeyCheck.ShowVehicle.Heading = showcar9heading;
									KeyCheck.ShowVehicle.PlaceOnGroundProperly();
									KeyCheck.ShowVehicle.NoLongerNeeded();
								}
							}
						}
						// Runs on every in-range tick, including the first: Displaymenues marks a
						// shop as open, the player stays frozen and ignored, and firstmessage is
						// cleared so the staging above runs once per visit.
						Displaymenues = true;
						Player.CanControlCharacter=false;
						Player.Character.FreezePosition = true;
				    	Player.IgnoredByEveryone=true;
						firstmessage = false;
						
							// The camera is re-applied each tick with the same values as the entry
							// staging, keeping the shot in place; the boat and heli shops use
							// their second, showroom shot here.
							if (shopnumber == 1)
							{
								cam.Activate();
								cam.Position = new GTA.Vector3(56.6505f, 796.272f, 17.4049f);
								cam.LookAt(new GTA.Vector3(56.4462f, 791.754f, 16.9508f));
								cam.FOV=75f;
							}
							else if (shopnumber == 2)
							{
								cam.Activate();
								cam.Position = new GTA.Vector3(-1489.89f,1130.45f,24.5662f);
								cam.LookAt(new GTA.Vector3(-1496.35f,1135.22f,23.2127f));
								cam.FOV=50f;
							}
							else if (shopnumber == 3)
							{
								cam.Activate();
								cam.Position = new GTA.Vector3(-1073.14f,1472.91f,25.7918f);
								cam.LookAt(new GTA.Vector3(-1068.5f,1470.16f,24.7918f));
								cam.FOV=40f;
							}
							else if (shopnumber == 4)
							{
								cam.Activate();
								cam.Position = new GTA.Vector3(-1659.28f,-47.5753f,8.84643f);
								cam.LookAt(new GTA.Vector3(-1651.04f,-47.5119f,6.92345f));
								cam.FOV=50f;
							}
							else if (shopnumber == 5)
							{
								cam.Activate();
								cam.Position = new GTA.Vector3(109.365f, 1225.45f, 27.3928f);
								cam.LookAt(new GTA.Vector3(104.874f, 1214.28f, 24.1963f));
								cam.FOV=70f;
							}
							else if (shopnumber == 6)
							{
								cam.Activate();
								cam.Position = new GTA.Vector3(-372.424f,-531.899f,2.583404f);
								cam.LookAt(new GTA.Vector3(-376.749f, -544.669f, 0.96078f));
								cam.FOV=50f;
							}
							else if (shopnumber == 7)
							{
								cam.Activate();
								cam.Position = new GTA.Vector3(878.965f, -119.484f, 7.0054f);
								cam.LookAt(new GTA.Vector3(874.965f, -116.039f, 5.5054f));
								cam.FOV=55f;
							}
							else if (shopnumber == 8)
							{
								cam.Activate();
								cam.Position = new GTA.Vector3(-162.706f,1088.13f,7.92025f);
								cam.LookAt(new GTA.Vector3(-166.183f,1079.44f,6.62915f));
								cam.FOV=60f;
							}
							else
							{
								// Any shopnumber other than 1 to 8 gets the custom shop camera,
								// which covers shop 9.
								cam.Activate();
								cam.Position = cam9;
								cam.LookAt(showcar9);
								cam.FOV=50f;
							}
					}
				}
				else
				{
					// Reached only on foot and outside every radius; re-arms the entry staging for
					// the next approach, while Displaymenues and the camera are left unchanged
					// here.
					IMetHerBefore=false;
					firstmessage=true;
				}
			}
		}
		/// <summary>
		/// IMetHerBefore gates all in-range handling in the tick handler, and firstmessage gates
		/// the one-time staging within it.
		/// </summary>
		public static bool IMetHerBefore = false;
		/// <summary>
		/// Set true on every in-range tick; this class does not set it back to false.
		/// </summary>
		public static bool Displaymenues=false;
		public static bool firstmessage = true;
		public static bool dontdisplaynotice=false;
		/// <summary>
		/// Number 1 to 9 of the shop last entered; it selects the camera shot, display spot and
		/// which stock array's first entry is spawned.
		/// </summary>
		public static int shopnumber = 1;
		
		/// <summary>
		/// Salesperson spawn points, which also serve as the centres of the trigger radii in the
		/// tick handler; shop9 is overwritten from settings at startup.
		/// </summary>
		public static Vector3 shop1 = new GTA.Vector3(54.5523f,799.218f,14.1631f);
		public static Vector3 shop2 = new GTA.Vector3(-1498.78f,1118.88f,22.2138f);
		public static Vector3 shop3 = new GTA.Vector3(-1076.23f,1473.14f,23.7918f);
		public static Vector3 shop4 = new GTA.Vector3(-1683.86f,-12.7804f,11.0387f);
		public static Vector3 shop5 = new GTA.Vector3(94.7011f,1204.9f,23.1963f);
		public static Vector3 shop6 = new GTA.Vector3(-370.262f, -464.826f, 3.9461f);
		public static Vector3 shop7 = new GTA.Vector3(865.683f, -120.067f, 5.0054f);
		public static Vector3 shop8 = new GTA.Vector3(-250.704f, 1355.99f, 23.4369f);
		public static Vector3 shop9 = new GTA.Vector3(796.83f, 1440.48f, 13.2513f);
		
		/// <summary>
		/// Defaults only; the constructor replaces all three from the CUSTOMSHOP section.
		/// </summary>
		public static Vector3 showcar9 = new GTA.Vector3(902.998f, 1404.17f, 25.2995f);
		public static int showcar9heading = 270;
		public static Vector3 cam9 = new GTA.Vector3(907.855f, 1411.18f, 27.1717f);
		
		/// <summary>
		/// Salesperson models convert implicitly from model names; shoppermodel8 is built from a
		/// numeric hash and spawned as an object.
		/// </summary>
		GTA.Model shoppermodel1 = "F_Y_BUSINESS_01";
		GTA.Model shoppermodel2 = "F_Y_WAITRESS_01";
		GTA.Model shoppermodel3 = "M_Y_PCOOL_01";
		GTA.Model shoppermodel4 = "M_M_PITALIAN_01";
		GTA.Model shoppermodel5 = "M_M_FATCOP_01";
		GTA.Model shoppermodel6 = "M_O_SUITED";
		GTA.Model shoppermodel7 = "M_Y_MECHANIC_02";
		GTA.Model shoppermodel8 = 1732200556;
		GTA.Model shoppermodel9 = "M_Y_PCOOL_02";
		
		/// <summary>
		/// One scripted camera shared by every shop; each entry activates it and sets its position,
		/// target and FOV.
		/// </summary>
		public static Camera cam = new GTA.Camera();
		/// <summary>
		/// Vehicles moved out of the Grotti and Eroticar display spots; each holds only the result
		/// of the latest lookup.
		/// </summary>
		public static Vehicle ferrari = null;
		public static Vehicle erocar1 = null;
		public static Vehicle erocar2 = null;
		public static Vehicle erocar3 = null;
		
		/// <summary>
		/// Stock arrays stay null until the constructor fills them; after loading, each
		/// NumberofCarsin field equals the length of its shop's arrays.
		/// </summary>
		public static string[] AvailableCarsinGROTTI = null;
		public static string[] CarNameGROTTI = null;
		public static int[] CarPriceinGROTTI = null;
		public static int NumberofCarsinGROTTI = 13;
		
		public static string[] AvailableCarsinEROTICAR = null;
		public static string[] CarNameEROTICAR = null;
		public static int[] CarPriceinEROTICAR = null;
		public static int NumberofCarsinEROTICAR = 61;
		
		public static string[] AvailableCarsinWESTDYKE = null;
		public static string[] CarNameWESTDYKE = null;
		public static int[] CarPriceinWESTDYKE = null;
		public static int NumberofCarsinWESTDYKE = 7;
		
		public static string[] AvailableCarsinBIGPAULIE = null;
		public static string[] CarNameBIGPAULIE = null;
		public static int[] CarPriceinBIGPAULIE = null;
		public static int NumberofCarsinBIGPAULIE = 14;
		
		public static string[] AvailableCarsinPOLICE = null;
		public static string[] CarNamePOLICE = null;
		public static int[] CarPriceinPOLICE = null;
		public static int NumberofCarsinPOLICE = 9;
		
		public static string[] AvailableCarsinBOAT = null;
		public static string[] CarNameBOAT = null;
		public static int[] CarPriceinBOAT = null;
		public static int NumberofCarsinBOAT = 8;
		
		public static string[] AvailableCarsinShop7 = null;
		public static string[] CarNameShop7 = null;
		public static int[] CarPriceinShop7 = null;
		public static int NumberofCarsinShop7 = 8;
		
		public static string[] AvailableCarsinShop8 = null;
		public static string[] CarNameShop8 = null;
		public static int[] CarPriceinShop8 = null;
		public static int NumberofCarsinShop8 = 8;
		
		public static string[] AvailableCarsinShop9 = null;
		public static string[] CarNameShop9 = null;
		public static int[] CarPriceinShop9 = null;
		public static int NumberofCarsinShop9 = 8;
		
		/// <summary>
		/// Shop 9 salesperson heading in degrees, replaced by SALESMANHEADING at startup.
		/// </summary>
		public static int shoppermodel9heading = 90;
		/// <summary>
		/// Set from NOCARLOAD; when true, no shop spawns a display vehicle on entry.
		/// </summary>
		public static bool NoCarLoad = false;
		
		
		/// <summary>
		/// One menu colour per shop, in shop order G, E, W, B, P, BOAT, Shop7, Shop8, Shop9; all
		/// are set only from settings.
		/// </summary>
		public static System.Drawing.Color MenuColorG;
		public static System.Drawing.Color MenuColorE;
		public static System.Drawing.Color MenuColorW;
		public static System.Drawing.Color MenuColorB;
		public static System.Drawing.Color MenuColorP;
		public static System.Drawing.Color MenuColorBOAT;
		public static System.Drawing.Color MenuColorShop7;
		public static System.Drawing.Color MenuColorShop8;
		public static System.Drawing.Color MenuColorShop9;
		
		/// <summary>
		/// Overwritten at startup with MENU_TRANSPARENCY, default 75.
		/// </summary>
		public static int MenuTransparency = 50;
		
		/// <summary>
		/// Deleted by the tick handler once the player is within 5 units of it in 2D.
		/// </summary>
		public static GTA.Blip BoughtCarBlip = null;
		
		/// <summary>
		/// Salesperson handles, kept so the spawn loops can test Exists; shopper8 is an object, the
		/// rest are peds.
		/// </summary>
		GTA.Ped shopper1 = null;
		GTA.Ped shopper2 = null;
		GTA.Ped shopper3 = null;
		GTA.Ped shopper4 = null;
		GTA.Ped shopper5 = null;
		GTA.Ped shopper6 = null;
		GTA.Ped shopper7 = null;
		GTA.Object shopper8 = null;
		GTA.Ped shopper9 = null;
	}
}

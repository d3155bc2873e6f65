/*
 * Runs the key handling for an in-game car shop menu. The constructor waits, loads the key
 * bindings and the custom shop's delivery spot from the script settings, then subscribes the key
 * handler. On each key press the handler picks the current shop's car list, prices, display spot
 * and delivery spot from CarShop.shopnumber. Only while CarShop.Displaymenues is true does it act
 * on the key: it moves the selection held in Menus.selectedmenu and Menus.pages and respawns the
 * display vehicle, or it ends the visit with a purchase or a cancel. Both endings give control
 * back to the player, reset the menu, and block until the player is away from every shop point
 * before CarShop.dontdisplaynotice is cleared.
 */
using System;
using System.Windows.Forms;

using GTA;
using GTA.Native;

namespace CarShopCS
{
    /// <summary>
    /// A Script subclass whose only work after construction is done inside the KeyDown handler
    /// registered by the constructor.
    /// </summary>
    public class KeyCheck : Script
    {
        /// <summary>
        /// The one vehicle currently on display, shared across key presses. Each reload deletes it
        /// before spawning the next one, and a purchase moves it to the delivery spot instead of
        /// deleting it.
        /// </summary>
        public static Vehicle ShowVehicle = null;
        /// <summary>
        /// Delivery spot for shop 9. The constructor replaces this default with the CUSTOMSHOP
        /// settings, and the handler reads it as that shop's bought-car position.
        /// </summary>
        public static Vector3 boughtcar9 = new Vector3(778.527f, 1471.22f, 14.2513f);
        /// <summary>
        /// Heading in degrees for a car bought at shop 9, loaded from the BOUGHTCARHEADING setting
        /// with a default of 0.
        /// </summary>
        public static int boughtcar9heading = 0;
        /// <summary>
        /// Default key bindings. The constructor overwrites each one from the CONFIG section,
        /// falling back to these same keys.
        /// </summary>
        public static Keys KeyUpper = Keys.NumPad8;
        public static Keys KeyDowner = Keys.NumPad2;
        public static Keys KeyNext = Keys.NumPad6;
        public static Keys KeyPrev = Keys.NumPad4;
        public static Keys KeyColor = Keys.NumPad5;
        public static Keys KeyBuy = Keys.NumPad9;
        public static Keys KeyCansel = Keys.NumPad0;
        public static float boughtcar9x = 778.527f;
        public static float boughtcar9y = 1471.22f;
        public static float boughtcar9z = 14.2513f;
        /// <summary>
        /// Rebuilds the per-shop setup on every key press before checking the key, so a change to
        /// CarShop.shopnumber takes effect on the next press with no other reset.
        /// </summary>
        private void BasicKeyExample_KeyDown(object sender, GTA.KeyEventArgs e)
        {
            // Display spots where the selected model is spawned for shops 1 to 8. Shop 9 takes its
            // display spot from CarShop instead.
            Vector3 showcar1 = new Vector3(56.4462f, 791.754f, 17.1508f);  // GROTTI
            Vector3 showcar2 = new Vector3(-1496.35f, 1135.22f, 22.7127f);  // EROTICAR
            Vector3 showcar3 = new Vector3(-1068.5f, 1470.16f, 24.6918f);  // WESTDYKE
            Vector3 showcar4 = new Vector3(-1651.04f, -47.5119f, 6.92345f);  // BIGPAULIE
            Vector3 showcar5 = new Vector3(104.874f, 1214.28f, 24.1963f);  // POLICE
            Vector3 showcar6 = new Vector3(-376.749f, -544.669f, -0.26078f);  // BOAT
            Vector3 showcar7 = new Vector3(874.947f, -114.707f, 5.8054f);  // HUNTLEY
            Vector3 showcar8 = new Vector3(-166.183f, 1079.44f, 6.62915f);  // DIRTYDOG
            

            // Spots where a bought car is moved for shops 1 to 8. For BOAT and DIRTYDOG these
            // equal the display spot, so the car stays where it was shown.
            Vector3 boughtcar1 = new Vector3(15.839f, 855.916f, 15.185f);  // GROTTI
            Vector3 boughtcar2 = new Vector3(-1480.84f, 1093.57f, 24.5543f);  // EROTICAR
            Vector3 boughtcar3 = new Vector3(-1098.49f, 1464.08f, 26.0678f);  // WESTDYKE
            Vector3 boughtcar4 = new Vector3(-1666.07f, -60.8945f, 7.90313f);  // BIGPAULIE
            Vector3 boughtcar5 = new Vector3(71.4072f, 1247.65f, 16.0059f);  // POLICE
            Vector3 boughtcar6 = new Vector3(-376.749f, -544.669f, -0.26078f);  // BOAT
            Vector3 boughtcar7 = new Vector3(866.339f, -81.8197f, 5.71471f);  // HUNTLEY
            Vector3 boughtcar8 = new Vector3(-166.183f, 1079.44f, 6.62915f);  // DIRTYDOG

            // These starting values are kept only when CarShop.shopnumber is outside 1 to 9,
            // because every listed shop overwrites them.
            Vector3 carposition = new Vector3(56.4462f, 791.754f, 17.9508f);  // SHOWCASE GROTTI
            Vector3 boughtcarposition = new Vector3(15.839f, 855.916f, 13.185f); // SHOWCASE GROTTI

            // These stay null when no shop number from 1 to 9 matches.
            String[] availablecars = null; int[] carprices = null;
            int numberofpages = 0; int lastcarinlastpage = 0;
            int carheading = 0; int boughtcarheading = 0;
            if (CarShop.shopnumber == 1)
            {
                availablecars = CarShop.AvailableCarsinGROTTI;  // GROTTI
                carprices = CarShop.CarPriceinGROTTI;  // GROTTI
                // Splits the list into pages of 20. numberofpages is the index of the last page,
                // and lastcarinlastpage is the last valid entry on it. With 45 cars: (45-1)/20 = 2
                // and 45-40-1 = 4, so page 2 holds entries 0 to 4, which are cars 40 to 44. With
                // exactly 20 cars: 19/20 = 0 and 20-0-1 = 19. With an empty list, integer division
                // gives 0 and the entry is -1.
                numberofpages = (availablecars.Length - 1) / 20; lastcarinlastpage = availablecars.Length - 20 * numberofpages - 1;
                carposition = showcar1;  // GROTTI
                boughtcarposition = boughtcar1;  // GROTTI
                // Headings are in degrees. The first applies to the displayed car and the second
                // to the car once it is bought.
                carheading = 45; boughtcarheading = 270;
            }
            else if (CarShop.shopnumber == 2)
            {
                availablecars = CarShop.AvailableCarsinEROTICAR;  // EROTICAR
                carprices = CarShop.CarPriceinEROTICAR;  // EROTICAR
                numberofpages = (availablecars.Length - 1) / 20; lastcarinlastpage = availablecars.Length - 20 * numberofpages - 1;
                carposition = showcar2;  // EROTICAR
                boughtcarposition = boughtcar2;  // EROTICAR
                carheading = 270; boughtcarheading = 90;
            }
            else if (CarShop.shopnumber == 3)
            {
                availablecars = CarShop.AvailableCarsinWESTDYKE;  // WESTDYKE
                carprices = CarShop.CarPriceinWESTDYKE;  // WESTDYKE
                numberofpages = (availablecars.Length - 1) / 20; lastcarinlastpage = availablecars.Length - 20 * numberofpages - 1;
                carposition = showcar3;  // WESTDYKE
                boughtcarposition = boughtcar3;  // WESTDYKE
                carheading = 105; boughtcarheading = 180;
            }
            else if (CarShop.shopnumber == 4)
            {
                availablecars = CarShop.AvailableCarsinBIGPAULIE;  // BIGPAULIE
                carprices = CarShop.CarPriceinBIGPAULIE;  // BIGPAULIE
                numberofpages = (availablecars.Length - 1) / 20; lastcarinlastpage = availablecars.Length - 20 * numberofpages - 1;
                carposition = showcar4;  // BIGPAULIE
                boughtcarposition = boughtcar4;  // BIGPAULIE
                carheading = 135; boughtcarheading = 90;
            }
            else if (CarShop.shopnumber == 5)
            {
                availablecars = CarShop.AvailableCarsinPOLICE;  // POLICE
                carprices = CarShop.CarPriceinPOLICE;  // POLICE
                numberofpages = (availablecars.Length - 1) / 20; lastcarinlastpage = availablecars.Length - 20 * numberofpages - 1;
                carposition = showcar5;  // POLICE
                boughtcarposition = boughtcar5;  // POLICE
                carheading = 0; boughtcarheading = 270;
            }
            else if (CarShop.shopnumber == 6)
            {
                availablecars = CarShop.AvailableCarsinBOAT;  // BOAT
                carprices = CarShop.CarPriceinBOAT;  // BOAT
                numberofpages = (availablecars.Length - 1) / 20; lastcarinlastpage = availablecars.Length - 20 * numberofpages - 1;
                carposition = showcar6;  // BOAT
                boughtcarposition = boughtcar6;  // BOAT
                carheading = 25; boughtcarheading = 25;
            }
            else if (CarShop.shopnumber == 7)
            {
                availablecars = CarShop.AvailableCarsinShop7;  // HUNTLEY
                carprices = CarShop.CarPriceinShop7;  // HUNTLEY
                numberofpages = (availablecars.Length - 1) / 20; lastcarinlastpage = availablecars.Length - 20 * numberofpages - 1;
                carposition = showcar7;  // HUNTLEY
                boughtcarposition = boughtcar7;  // HUNTLEY
                carheading = 180; boughtcarheading = 117;
            }
            else if (CarShop.shopnumber == 8)
            {
                availablecars = CarShop.AvailableCarsinShop8;  // DIRTYDOG
                carprices = CarShop.CarPriceinShop8;  // DIRTYDOG
                numberofpages = (availablecars.Length - 1) / 20; lastcarinlastpage = availablecars.Length - 20 * numberofpages - 1;
                carposition = showcar8;  // DIRTYDOG
                boughtcarposition = boughtcar8;  // DIRTYDOG
                carheading = 305; boughtcarheading = 305;
            }
            else if (CarShop.shopnumber == 9)
            {
                availablecars = CarShop.AvailableCarsinShop9;
                carprices = CarShop.CarPriceinShop9;
                numberofpages = (availablecars.Length - 1) / 20; lastcarinlastpage = availablecars.Length - 20 * numberofpages - 1;
                // Shop 9 reads its display spot and heading from CarShop, and its delivery spot
                // and heading from this class's settings-loaded fields.
                carposition = CarShop.showcar9;	// SHOW9
                boughtcarposition = boughtcar9;	// PLAYER9
                carheading = CarShop.showcar9heading;
                boughtcarheading = boughtcar9heading;
            }
		
            // Every key is ignored unless the shop menu is currently showing.
            if (CarShop.Displaymenues == true)
            {
                // Cancel removes the display car, releases the shop's extra props, restores the
                // player and leaves the shop.
                if (e.Key == KeyCansel)  //CANSEL
                {
                    // Exists covers both a null reference and a vehicle that was already removed
                    // from the world.
                    if (Exists(ShowVehicle)) {
						ShowVehicle.Delete();
					}
                    
                    CarShop.Displaymenues = false;

                    if (CarShop.shopnumber == 1)
                    {
                        // Moves shop 1's extra vehicle 100 units down along its own vertical axis
                        // before releasing it with NoLongerNeeded, so the game may clean it up.
                        CarShop.ferrari.Position = CarShop.ferrari.GetOffsetPosition(new Vector3(0, 0, -100));

                        CarShop.ferrari.NoLongerNeeded();
                    }

                    else if (CarShop.shopnumber == 2)
                    {
                        CarShop.erocar1.Position = CarShop.erocar1.GetOffsetPosition(new Vector3(0, 0, -100));
                        CarShop.erocar2.Position = CarShop.erocar2.GetOffsetPosition(new Vector3(0, 0, -100));
                        CarShop.erocar3.Position = CarShop.erocar3.GetOffsetPosition(new Vector3(0, 0, -100));

                        CarShop.erocar1.NoLongerNeeded();
                        CarShop.erocar2.NoLongerNeeded();
                        CarShop.erocar3.NoLongerNeeded();
                    }

                    else if (CarShop.shopnumber == 7)
                    {
                        // Shops 7 and 8 set the player to a fixed spot and heading on leaving. The
                        // buy path uses the same spot for shop 7 but a different one for shop 8.
                        Player.Character.Position = new Vector3(863.320f, -119.89f, 5.0054f);
                        Player.Character.Heading = 90.0f;
                    }

                    else if (CarShop.shopnumber == 8)
                    {
                        Player.Character.Position = new Vector3(-250.704f, 1355.99f, 24.6369f);
                        Player.Character.Heading = 135.0f;
                    }

				    // Gives control back and resets the menu to the first entry of the first page,
				    // so the next visit starts there.
				    Player.CanControlCharacter = true;
				    Player.Character.FreezePosition = false;
					Player.IgnoredByEveryone = false;
                    CarShop.IMetHerBefore = true;
                    CarShop.firstmessage = false;
                    CarShop.cam.Deactivate();
                    Menus.selectedmenu = 0;
					Menus.pages = 0;
                    // Native call that shows the literal text at once for 4000 milliseconds.
                    Function.Call("PRINT_STRING_WITH_LITERAL_STRING_NOW", "STRING", "See you.", 4000, 1);
                    // The flag stays set while the loop polls once a second, until the player is
                    // at least 3 units away from every shop point in 2D (4 units for shop 7). The
                    // handler does not return before then.
                    CarShop.dontdisplaynotice = true;
                    while (Player.Character.Position.DistanceTo2D(CarShop.shop1) < 3.0f
                        || Player.Character.Position.DistanceTo2D(CarShop.shop2) < 3.0f
                        || Player.Character.Position.DistanceTo2D(CarShop.shop3) < 3.0f
                        || Player.Character.Position.DistanceTo2D(CarShop.shop4) < 3.0f
                        || Player.Character.Position.DistanceTo2D(CarShop.shop5) < 3.0f
                        || Player.Character.Position.DistanceTo2D(CarShop.shop6) < 3.0f
                        || Player.Character.Position.DistanceTo2D(CarShop.shop7) < 4.0f
                        || Player.Character.Position.DistanceTo2D(CarShop.shop8) < 3.0f
                        || Player.Character.Position.DistanceTo2D(CarShop.shop9) < 3.0f)
                    {
                        Wait(1000);
                    }
                    CarShop.dontdisplaynotice = false;
                    // Sets traffic density to 1.0 once the player has left.
                    World.CarDensity = 1.0f;
                }

                // Respawns the selected model at the display spot without changing the selection.
                // The 500 ms fade out, wait and fade in cover the swap.
                if (e.Key == KeyColor)  //COLOR
                {
                    Game.FadeScreenOut(500);
                    Wait(500);
                    Game.FadeScreenIn(500);

					if (Exists(ShowVehicle)){
                        ShowVehicle.Delete();
					}

                    // The list index is selectedmenu + pages * 20, so page 2, entry 4 gives 44. A
                    // model that is not valid leaves no display vehicle.
                    if (new Model (availablecars[Menus.selectedmenu + Menus.pages * 20]).isValid)
                    {
                        // Calls CreateVehicle again and again until Exists reports the vehicle,
                        // with no limit on attempts.
                        while (!Exists(ShowVehicle))
                        {
                            ShowVehicle = GTA.World.CreateVehicle(new Model (availablecars[Menus.selectedmenu + Menus.pages * 20]), carposition);
                        }
                        ShowVehicle.Heading = carheading;
                        // Grounds the vehicle after its heading is set, at the display spot's
                        // height.
                        ShowVehicle.PlaceOnGroundProperly();
                    }
                }

                // Up moves one entry back. From entry 0 it wraps to the bottom of the page:
                // lastcarinlastpage on the last page, 19 on any other. With 45 cars on page 2, Up
                // from 0 goes to entry 4.
                if (e.Key == KeyUpper)  //UPPER
                {
                    CarShop.firstmessage = false;
                    if (Menus.selectedmenu != 0)
                    {
                        Menus.selectedmenu -= 1;
                    }
                    else if (Menus.pages == numberofpages)
                    {
                        Menus.selectedmenu = lastcarinlastpage;
                    }
                    else
                    {
                        Menus.selectedmenu = 19;
                    }
                    // With NoCarLoad set, the selection still moves but no model is spawned. Only
                    // an existing display vehicle is removed.
                    if (CarShop.NoCarLoad == false)
                    {
                        Game.FadeScreenOut(500);
                        Wait(500);
                        Game.FadeScreenIn(500);

						if (Exists(ShowVehicle))
                        {
                            ShowVehicle.Delete();
						}

                        if (new Model (availablecars[Menus.selectedmenu + Menus.pages * 20]).isValid)
                        {
                            while (!Exists(ShowVehicle))
                            {
                                ShowVehicle = GTA.World.CreateVehicle(new Model (availablecars[Menus.selectedmenu + Menus.pages * 20]), carposition);
                            }
                            ShowVehicle.Heading = carheading;
                            ShowVehicle.PlaceOnGroundProperly();
                        }
                    }
                    else if (Exists(ShowVehicle))
                    {
                        ShowVehicle.Delete();
                    }
                }

                // Down moves one entry forward. It wraps to 0 after the last entry of the last
                // page or after entry 19 of any other page, so it never goes past the list's end.
                if (e.Key == KeyDowner)  //DOWNER
                {
                    CarShop.firstmessage = false;
                    if (Menus.pages == numberofpages && Menus.selectedmenu == lastcarinlastpage)
                    {
                        Menus.selectedmenu = 0;
                    }
                    else if (Menus.selectedmenu == 19)
                    {
                        Menus.selectedmenu = 0;
                    }
                    else
                    {
                        Menus.selectedmenu += 1;
                    }
                    if (CarShop.NoCarLoad == false)
                    {
                        Game.FadeScreenOut(500);
                        Wait(500);
                        Game.FadeScreenIn(500);

						if (Exists(ShowVehicle))
                        {
                            ShowVehicle.Delete();
						}

                        if (new Model (availablecars[Menus.selectedmenu + Menus.pages * 20]).isValid)
                        {
                            while (!Exists(ShowVehicle))
                            {
                                ShowVehicle=  GTA.World.CreateVehicle(new Model (availablecars[Menus.selectedmenu + Menus.pages * 20]), carposition);
                            }
                            ShowVehicle.Heading = carheading;
                            ShowVehicle.PlaceOnGroundProperly();
                            // Marks the new display vehicle as no longer needed while ShowVehicle
                            // still refers to it. Later presses check it with Exists before
                            // deleting it.
                            ShowVehicle.NoLongerNeeded();
                        }
                    }
                    else if (Exists(ShowVehicle))
                    {
                        ShowVehicle.Delete();
                    }
                }

                // Prev always jumps to entry 0 and goes back one page, wrapping from page 0 to the
                // last page, so the index stays within the list.
                if (e.Key == KeyPrev)  //PREV
                {
                    CarShop.firstmessage = false;
                    Menus.selectedmenu = 0;
                    if (Menus.pages != 0)
                    {
                        Menus.pages -= 1;
                    }
                    else
                    {
                        Menus.pages = numberofpages;
                    }
                    if (CarShop.NoCarLoad == false)
                    {
                        Game.FadeScreenOut(500);
                        Wait(500);
                        Game.FadeScreenIn(500);

						if (Exists(ShowVehicle))
                        {
                            ShowVehicle.Delete();
						}

                        if (new Model (availablecars[Menus.selectedmenu + Menus.pages * 20]).isValid)
                        {
                            while (!Exists(ShowVehicle))
                            {
                                ShowVehicle = GTA.World.CreateVehicle(new Model (availablecars[Menus.selectedmenu + Menus.pages * 20]), carposition);
                            }
                            ShowVehicle.Heading = carheading;
                            ShowVehicle.PlaceOnGroundProperly();
                            ShowVehicle.NoLongerNeeded();
                        }
                    }
                    else if (Exists(ShowVehicle))
                    {
                        ShowVehicle.Delete();
                    }
                }

                // Next always jumps to entry 0 and goes forward one page, wrapping from the last
                // page back to page 0.
                if (e.Key == KeyNext)  //NEXT
                {
                    CarShop.firstmessage = false;
                    Menus.selectedmenu = 0;
                    if (Menus.pages != numberofpages)
                    {
                        Menus.pages += 1;
                    }
                    else
                    {
                        Menus.pages = 0;
                    }
                    if (CarShop.NoCarLoad == false)
                    {
                        Game.FadeScreenOut(500);
                        Wait(500);
                        Game.FadeScreenIn(500);

						if (Exists(ShowVehicle))
                        {
                            ShowVehicle.Delete();
						}

                        if (new Model (availablecars[Menus.selectedmenu + Menus.pages * 20]).isValid)
                        {
                            while (!Exists(ShowVehicle))
                            {
                                ShowVehicle=  GTA.World.CreateVehicle(new Model (availablecars[Menus.selectedmenu + Menus.pages * 20]), carposition);
                            }
                            ShowVehicle.Heading = carheading;
                            ShowVehicle.PlaceOnGroundProperly();
                            ShowVehicle.NoLongerNeeded();
                        }
                    }
                    else if (Exists(ShowVehicle))
                    {
                        ShowVehicle.Delete();
                    }
                }

                // Buy compares money against the price at the same index as the selection. The
                // prices array must line up entry for entry with the car names.
                if (e.Key == KeyBuy)  //BUY
                {
                    // When money is short, the handler only prints a message and leaves the menu
                    // open.
                    if (Player.Money < carprices[Menus.selectedmenu + Menus.pages * 20])
                    {
                        Function.Call("PRINT_STRING_WITH_LITERAL_STRING_NOW", "STRING", "You have not enough money!", 4000, 1);
                    }
                    else
                    {
						// A purchase needs a spawned display vehicle. Otherwise the player is
						// asked to select a car and nothing is charged.
						if (Exists(ShowVehicle)) {
							CarShop.cam.Deactivate();
							// The display vehicle itself becomes the bought car: it is moved to
							// the delivery spot, turned, grounded and given a yellow blip kept in
							// CarShop.BoughtCarBlip.
							ShowVehicle.Position = boughtcarposition;
							ShowVehicle.Heading = boughtcarheading;
							ShowVehicle.PlaceOnGroundProperly();
							CarShop.BoughtCarBlip = ShowVehicle.AttachBlip();
							CarShop.BoughtCarBlip.Color = BlipColor.Yellow;
							if (CarShop.shopnumber == 1)
							{
								// Releases the shop's extra props in the same way as the cancel
								// path.
								CarShop.ferrari.Position = CarShop.ferrari.GetOffsetPosition(new Vector3(0, 0, -100));
                                
								CarShop.ferrari.NoLongerNeeded();
							}
							else if (CarShop.shopnumber == 2)
							{
								CarShop.erocar1.Position = CarShop.erocar1.GetOffsetPosition(new Vector3(0, 0, -100));
								CarShop.erocar2.Position = CarShop.erocar2.GetOffsetPosition(new Vector3(0, 0, -100));
								CarShop.erocar3.Position = CarShop.erocar3.GetOffsetPosition(new Vector3(0, 0, -100));
								CarShop.erocar1.NoLongerNeeded();
								CarShop.erocar2.NoLongerNeeded();
								CarShop.erocar3.NoLongerNeeded();
							}
							else if (CarShop.shopnumber == 7)
							{
								Player.Character.Position = new Vector3(863.320f, -119.89f, 5.0054f);
								Player.Character.Heading = 90.0f;
							}
							else if (CarShop.shopnumber == 8)
							{
								// For shop 8 the player is set next to the delivery spot rather
								// than at the exit point used on cancel.
								Player.Character.Position = new Vector3(-183.07f, 1082.0f, 5.76f);
								Player.Character.Heading = 270.0f;
							}
							// Restores the player in the same way as cancel. The camera was
							// already deactivated above, before the car was moved.
							CarShop.Displaymenues = false;
							Player.CanControlCharacter = true;
                            Player.Character.FreezePosition = false;
							Player.IgnoredByEveryone = false;
							CarShop.IMetHerBefore = true;
							CarShop.firstmessage = false;
							Function.Call("PRINT_STRING_WITH_LITERAL_STRING_NOW", "STRING", "Thank you!", 4000, 1);
							// The price has to be deducted before the next lines reset
							// selectedmenu and pages, since it is looked up with them.
							Player.Money -= carprices[Menus.selectedmenu + Menus.pages * 20];
							Menus.selectedmenu = 0;
							Menus.pages = 0;
							CarShop.dontdisplaynotice = true;
							// While the player stays within 4 units of any shop point, the blip is
							// hidden and shown every 300 ms, a 600 ms blink cycle. Afterwards it
							// is left visible.
							while (Player.Character.Position.DistanceTo2D(CarShop.shop1) < 4.0f
								|| Player.Character.Position.DistanceTo2D(CarShop.shop2) < 4.0f
								|| Player.Character.Position.DistanceTo2D(CarShop.shop3) < 4.0f
								|| Player.Character.Position.DistanceTo2D(CarShop.shop4) < 4.0f
								|| Player.Character.Position.DistanceTo2D(CarShop.shop5) < 4.0f
								|| Player.Character.Position.DistanceTo2D(CarShop.shop6) < 4.0f
								|| Player.Character.Position.DistanceTo2D(CarShop.shop7) < 4.0f
								|| Player.Character.Position.DistanceTo2D(CarShop.shop8) < 4.0f
								|| Player.Character.Position.DistanceTo2D(CarShop.shop9) < 4.0f)
							{
								Wait(300);
								CarShop.BoughtCarBlip.Display = BlipDisplay.Hidden;
								Wait(300);
								CarShop.BoughtCarBlip.Display = BlipDisplay.Both;
							}
							CarShop.BoughtCarBlip.Display = BlipDisplay.Both;
							CarShop.dontdisplaynotice = false;
							// Sets traffic density to 1.0 once the player has left, as on cancel.
							World.CarDensity = 1.0f;
						
						} else {
							// Reached when Buy is pressed with no display vehicle present, for
							// example after NoCarLoad removed it.
							Function.Call("PRINT_STRING_WITH_LITERAL_STRING_NOW", "STRING", "Please select the car.", 4000, 1);
						
						}

                    }
                }
            }

        }

        /// <summary>
        /// Waits 11000 ms before reading settings and hooking the key event, so no keys are handled
        /// before then.
        /// </summary>
        public KeyCheck()
        {
            Wait(11000);
            // Each binding is read from the CONFIG section of the script's settings, with the
            // matching built-in default when the key is absent.
            KeyUpper = Settings.GetValueKey("KEY_UP", "CONFIG", Keys.NumPad8);  // UP
            KeyDowner = Settings.GetValueKey("KEY_DOWN", "CONFIG", Keys.NumPad2);  // DOWN
            KeyNext = Settings.GetValueKey("KEY_NEXT", "CONFIG", Keys.NumPad6);  // NEXT
            KeyPrev = Settings.GetValueKey("KEY_PREV", "CONFIG", Keys.NumPad4);  // PREV
            KeyColor = Settings.GetValueKey("KEY_COLOR", "CONFIG", Keys.NumPad5);  // COLOR
            KeyBuy = Settings.GetValueKey("KEY_BUY", "CONFIG", Keys.NumPad9);  // BUY
            KeyCansel = Settings.GetValueKey("KEY_CANSEL", "CONFIG", Keys.NumPad0);  // CANSEL
            // Reads the shop 9 delivery coordinates from the CUSTOMSHOP section and combines them
            // into boughtcar9, which the handler uses.
            float boughtcar9x = Settings.GetValueFloat("BOUGHTCARPOSITION_X", "CUSTOMSHOP", 778.527f);
            float boughtcar9y = Settings.GetValueFloat("BOUGHTCARPOSITION_Y", "CUSTOMSHOP", 1471.22f);
            float boughtcar9z = Settings.GetValueFloat("BOUGHTCARPOSITION_Z", "CUSTOMSHOP", 14.2513f);
            boughtcar9 = new Vector3(boughtcar9x, boughtcar9y, boughtcar9z);
            boughtcar9heading = Settings.GetValueInteger("BOUGHTCARHEADING", "CUSTOMSHOP", 0);


            // Sets the script interval to 2000 ms.
            Interval = 2000;
            // The handler is attached last, after every binding and the shop 9 position are
            // loaded, so the first press already sees the configured values.
            KeyDown += new GTA.KeyEventHandler(BasicKeyExample_KeyDown);
        }
    }
}

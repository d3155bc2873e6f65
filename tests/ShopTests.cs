/*
 * Runs the CarShop mod end to end through the console host and checks what it prints. Each test
 * builds an ini text, or passes null for the shipped one, and hands it to HostRun with commands
 * that run in order. Frames and Worlds then cut the output at each frame and world command, and
 * Selected picks the highlighted menu row out of a frame. Most runs open with Ready, a move onto a
 * salesman and a Tick, so that the shop is open before any key is pressed.
 */
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace CarShopCS.Tests
{
    // Each test starts a fresh host, since the mod keeps its state in static fields. The mod's
    // start-up waits end at 11000 ms; CarShop's tick then comes every 2000 ms.
    public class ShopTests
    {
        /// <summary>
        /// Fade follows each key that changes the showroom car before a frame or world is checked,
        /// so the new car is there by then.
        /// </summary>
        const string Ready = "wait 11000", Tick = "wait 2000", Fade = "wait 500";
        /// <summary>
        /// Grotti puts the player on the spot where the Grotti blip's salesman stands, as checked
        /// below; Away takes him back to the origin, where the host's player starts.
        /// </summary>
        const string Grotti = "move 54.5523 799.218 14.1631", Eroticar = "move -1498.78 1118.88 22.2138", Away = "move 0 0 0";
        /// <summary>
        /// The first Grotti car stands 0.5 above the display car that the host puts at z 16.9508;
        /// cars shown after a key stand 0.2 above it, at 17.1508.
        /// </summary>
        const string GrottiShowroom = @"TURISMO at \(56.4462, 791.754, 17.4508\)";

        /// <summary>
        /// An ini given to HostRun replaces the shipped one whole, so any setting outside these two
        /// sections, or not named in them, takes the mod's default.
        /// </summary>
        static string Ini(string config, string grotti)
        {
            return "[CONFIG]\n" + config + "\n[GROTTI]\n" + grotti + "\n";
        }

        // A Grotti of count cars, "Car 1" to "Car <count>"; 22 make a page of 20 and one of 2.
        static string Cars(int count)
        {
            // For count 2 this gives an empty [CONFIG], then CARCOUNT=2, CAR1=MODEL1, CAR1NAME=Car
            // 1, CAR1PRICE=1 and the same three lines for car 2.
            return Ini("", "CARCOUNT=" + count + "\n" + string.Concat(Enumerable.Range(1, count)
                .Select(n => "CAR" + n + "=MODEL" + n + "\nCAR" + n + "NAME=Car " + n + "\nCAR" + n + "PRICE=" + n + "\n")));
        }

        static readonly string twentyTwoCars = Cars(22);
        // The shipped ini with NOCARLOAD on.
        static readonly string noCarLoad = File.ReadAllText(HostRun.Shipped).Replace("NOCARLOAD=false", "NOCARLOAD=true");
        // A Grotti whose first car is misspelled, so that the game lacks its model.
        const string Misspelled = "nomodel TURISMOO";
        /// <summary>
        /// Runs with this ini pass Misspelled before Ready, so the game lacks the model from the
        /// start.
        /// </summary>
        static readonly string misspelledFirst = Ini("", "CARCOUNT=2\nCAR1=TURISMOO\nCAR2=INFERNUS");

        /// <summary>
        /// Each piece runs from one frame command to the next marker, so it also holds what later
        /// commands print, such as a world listing after it; text before the first frame is
        /// dropped.
        /// </summary>
        static string[] Frames(string output) { return output.Split(new[] { "frame at " }, 0).Skip(1).ToArray(); }
        /// <summary>
        /// The same cut at each world listing's first line, so worlds[i] is the i-th world
        /// command's output plus any lines printed before the next one.
        /// </summary>
        static string[] Worlds(string output) { return output.Split(new[] { "time " }, 0).Skip(1).ToArray(); }
        /// <summary>
        /// The highlighted row is the name drawn at x 50 in Aqua; rows step 16 down from y 56, so y
        /// 104 is the fourth. With no such row this gives an empty string.
        /// </summary>
        static string Selected(string frame) { return Regex.Match(frame, "text \"([^\"]*)\" at \\(50, [0-9.]+\\) colour Aqua").Groups[1].Value; }

        [Fact]
        public void Start_puts_nine_salesmen_at_their_shops_with_blips()
        {
            string world = HostRun.Run(null, Ready, "world");
            // Grotti, Heli Shop and the seven names below make the nine.
            Assert.Equal(9, Regex.Matches(world, "^blip ", RegexOptions.Multiline).Count);
            Assert.Matches(@"blip ""Grotti"" icon Building_Garage colour none display ArrowAndMap on ped \d+ F_Y_BUSINESS_01 at \(54.5523, 799.218, 14.1631\)", world);
            // This shop's salesman is an object made from a model hash, so its model prints as a
            // number.
            Assert.Matches(@"blip ""Heli Shop"" icon Building_Garage_Heli .* on object \d+ 1732200556 at", world);
            foreach (string shop in new[] { "Auto Eroticar", "Westdyke Autos", "Big Paulie Budget Cars", "Cop Car Dealer", "Boat Shop", "Brucies E.L.Autos", "Car Shop" })
                Assert.Contains("blip \"" + shop + "\"", world);

            // A misspelled salesman for the ninth shop: the other eight still stand, and the shops open.
            world = HostRun.Run("[CUSTOMSHOP]\nSALESMANMODEL=M_Y_PCOOL_2\n", "nomodel M_Y_PCOOL_2", Ready, Grotti, Tick, "world");
            // Because nomodel comes before Ready, the ninth salesman is never created and gets no
            // blip; Grotti, which has no entries in this ini, still opens on its defaults.
            Assert.Equal(8, Regex.Matches(world, "^blip ", RegexOptions.Multiline).Count);
            Assert.Contains("control no, frozen yes", world);
        }

        [Fact]
        public void Entering_a_shop_greets_the_player_and_shows_the_first_car_and_the_menu()
        {
            string output = HostRun.Run(null, Ready, Grotti, Tick, "world", "frame");
            Assert.Contains("text on screen: Welcome!", output);
            Assert.Contains("control no, frozen yes", output);
            Assert.Contains("camera on at (56.6505, 796.272, 17.4049) looking at (56.4462, 791.754, 16.9508)", output);
            Assert.Matches(GrottiShowroom, output);
            // Lifted by exactly 100, from z 16.9508 to 116.9508.
            Assert.Contains("TURISMO at (56.4462, 791.754, 116.9508)", output);  // the game's display car, lifted away
            Assert.Contains("text \"Grotti Turismo\"", Frames(output).Single());

            // A first car that the game lacks: the shop opens with the menu and no car.
            output = HostRun.Run(misspelledFirst, Misspelled, Ready, Grotti, Tick, "world", "frame");
            Assert.Contains("control no, frozen yes", output);
            // No vehicle stands at showroom height; the display car, at 16.9508 or lifted to
            // 116.9508, doesn't match this text.
            Assert.DoesNotContain("791.754, 17.", output);
            // With no CAR1NAME the menu shows the model name itself, still highlighted.
            Assert.Equal("TURISMOO", Selected(Frames(output).Single()));
        }

        [Theory]
        [InlineData("move -370.262 -464.826 3.9461", "Welcome to the boat shop!", "player at (-375.493, -467.74, 4.9461)", "camera on at (-372.424, -531.899, 2.5834)", "DINGHY at (-376.749, -544.669, -0.2608)")]
        [InlineData("move 865.683 -120.067 5.0054", "Welcome to the Brucie's Executive Lifestyle Autos!", "player at (869.663, -115.284, 5.0054)", "camera on at (878.965, -119.484, 7.0054)", "HUNTLEY at (874.947, -114.707, 5.8054)")]
        [InlineData("move -250.704 1355.99 23.4369", "Welcome to the heli shop!", "player at (-183.07, 1082, 6.66)", "camera on at (-162.706, 1088.13, 7.9203)", "MAVERICK at (-166.183, 1079.44, 6.1292)")]
        public void The_boat_Brucie_and_heli_shops_take_the_player_to_their_showroom(string shop, string welcome, string player, string camera, string car)
        {
            // These shops leave the player somewhere other than the spot he was moved to, and the
            // run waits 6000 ms more after the tick before it lists the world.
            string output = HostRun.Run(null, Ready, shop, Tick, "wait 6000", "world");
            Assert.Contains("text on screen: " + welcome, output);
            Assert.Contains(player, output);
            Assert.Contains(camera, output);
            Assert.Contains(car, output);
            Assert.Contains("control no, frozen yes", output);
        }

        [Fact]
        public void The_menu_lists_the_page_and_the_down_key_selects_and_shows_the_next_car()
        {
            string[] frames = Frames(HostRun.Run(null, Ready, Grotti, Tick, "frame", "key NumPad2", Fade, "frame", "world"));
            // The default menu background: alpha 75 on red 139, green 0, blue 0; the alpha keeps
            // it from printing as a named colour.
            Assert.Contains("rectangle at (200, 216) size 340 x 336 colour argb(75,139,0,0)", frames[0]);
            // Name at x 50 and price at x 270 share the row's y; the highlighted row is Aqua, the
            // others White.
            Assert.Contains("text \"Grotti Turismo\" at (50, 56) colour Aqua\ntext \"$180000\" at (270, 56) colour Aqua", frames[0]);
            Assert.Contains("text \"Invetero Coquette\" at (50, 104) colour White\ntext \"$120000\" at (270, 104) colour White", frames[0]);
            Assert.Equal("Pegassi Infernus", Selected(frames[1]));
            Assert.Contains("text \"Grotti Turismo\" at (50, 56) colour White", frames[1]);
            // frames[1] takes in the world listing typed after it, where the new car stands at z
            // 17.1508.
            Assert.Contains("INFERNUS at (56.4462, 791.754, 17.1508)", frames[1]);

            // A car that the game lacks: none stands in the showroom, none is sold, and the next one shows.
            string output = HostRun.Run(Ini("", "CARCOUNT=3\nCAR1=TURISMO\nCAR2=INFERNUSS\nCAR3=COMET"), "nomodel INFERNUSS", Ready, Grotti, Tick,
                "money 999999", "key NumPad2", Fade, "key NumPad9", "world", "key NumPad2", Fade, "world");
            // NumPad2 moves to the lacking INFERNUSS, NumPad9 tries to buy it and the first world
            // is listed; a second NumPad2 moves on to COMET.
            string[] worlds = Worlds(output);
            Assert.Contains("text on screen: Please select the car.", output);
            Assert.DoesNotContain("791.754, 17.", worlds[0]);
            // The price wasn't taken and the shop is still open.
            Assert.Contains("money $999999, control no", worlds[0]);
            Assert.Contains("COMET at (56.4462, 791.754, 17.1508)", worlds[1]);
        }

        [Fact]
        public void The_selection_wraps_at_the_ends_of_each_page()
        {
            // From Car 1, up wraps to Car 20, the end of page one rather than of the list, and
            // down returns to Car 1; on page two, up from Car 21 wraps to Car 22 and down comes
            // back to Car 21.
            string[] frames = Frames(HostRun.Run(twentyTwoCars, Ready, Grotti, Tick,
                "key NumPad8", Fade, "frame", "key NumPad2", Fade, "frame",
                "key NumPad6", Fade, "key NumPad8", Fade, "frame", "key NumPad2", Fade, "frame", "world"));
            Assert.Equal(new[] { "Car 20", "Car 1", "Car 22", "Car 21" }, frames.Select(Selected));
            Assert.Contains("MODEL21 at", frames[3]);
        }

        [Fact]
        public void The_pages_turn_and_wrap_around()
        {
            // Down to Car 2, right turns to page two at Car 21, right again wraps to page one at
            // Car 1, and left wraps back to Car 21.
            string[] frames = Frames(HostRun.Run(twentyTwoCars, Ready, Grotti, Tick,
                "key NumPad2", Fade, "key NumPad6", Fade, "frame", "key NumPad6", Fade, "frame", "key NumPad4", Fade, "frame"));
            Assert.Equal(new[] { "Car 21", "Car 1", "Car 21" }, frames.Select(Selected));
            // Only names start with "Car", since prices print as dollar amounts: page two has 2
            // rows, page one 20.
            Assert.Equal(2, Regex.Matches(frames[0], "text \"Car").Count);
            Assert.Equal(20, Regex.Matches(frames[1], "text \"Car").Count);
        }

        [Fact]
        public void A_shop_of_exactly_twenty_cars_has_one_page_to_turn_and_wrap_to()
        {
            string output = HostRun.Run(Cars(20), Ready, Grotti, Tick, "key NumPad6", Fade, "frame", "key NumPad8", Fade, "frame", "world");
            string[] frames = Frames(output);
            // ScriptThread prints " stopped: " when a script throws, so turning to the only page
            // must not throw.
            Assert.DoesNotContain(" stopped: ", output);
            Assert.Equal(new[] { "Car 1", "Car 20" }, frames.Select(Selected));
            Assert.Equal(20, Regex.Matches(frames[0], "text \"Car").Count);
            Assert.Contains("MODEL20 at", frames[1]);
        }

        [Fact]
        public void The_colour_key_puts_a_new_car_of_the_same_model_in_the_showroom()
        {
            string[] worlds = Worlds(HostRun.Run(null, Ready, Grotti, Tick, "world", "key NumPad5", Fade, "world"));
            // The id of the car first in the showroom, at z 17.4508; the colour key's car stands
            // at 17.1508.
            string before = Regex.Match(worlds[0], @"vehicle (\d+) " + GrottiShowroom).Groups[1].Value;
            string after = Regex.Match(worlds[1], @"vehicle (\d+) TURISMO at \(56.4462, 791.754, 17.1508\)").Groups[1].Value;
            Assert.NotEqual("", after);
            Assert.NotEqual(before, after);
            // The trailing space keeps an id such as 1 from matching 12; the old car has been
            // deleted.
            Assert.DoesNotContain("vehicle " + before + " ", worlds[1]);

            // For a car that the game lacks, the key makes none, and the keys still work.
            string output = HostRun.Run(misspelledFirst, Misspelled, Ready, Grotti, Tick, "key NumPad5", Fade, "key NumPad2", Fade, "world");
            Assert.Contains("INFERNUS at (56.4462, 791.754, 17.1508)", output);
        }

        [Fact]
        public void Buying_delivers_the_car_to_the_lot_with_a_blip_that_goes_when_the_player_reaches_it()
        {
            // Buys at once with 200000 against the 180000 price, leaves, then moves to the
            // delivered car, 0.185 below it.
            string output = HostRun.Run(null, Ready, Grotti, Tick, "money 200000", "key NumPad9", "world",
                Away, "wait 1000", "move 15.839 855.916 15", Tick, "world");
            string[] worlds = Worlds(output);
            Assert.Contains("text on screen: Thank you!", output);
            // 200000 less 180000 leaves 20000, and buying hands control back.
            Assert.Contains("money $20000, control yes, frozen no", worlds[0]);
            Assert.Contains("camera off", worlds[0]);
            // The backreference ties the Yellow blip to the bought car's id.
            Assert.Matches(@"vehicle (\d+) TURISMO at \(15.839, 855.916, 15.185\) heading 270 .*\n(.*\n)*blip """" icon none colour Yellow display Both on vehicle \1 ", worlds[0]);
            Assert.Contains("TURISMO at (56.4462, 791.754, 16.9508)", worlds[0]);
            // The delivery blip is gone once the player reaches the car.
            Assert.DoesNotContain("colour Yellow display", worlds[1]);

            // With no car loaded, a visit before the player reaches the bought car leaves the showroom empty.
            output = HostRun.Run(noCarLoad, Ready, Grotti, Tick, "key NumPad5", Fade, "money 200000", "key NumPad9", Away, Tick,
                Grotti, Tick, "key NumPad0", Away, Tick, "move 15.839 855.916 15", Tick, "world");
            // Colour key, buy, leave, come back, leave with NumPad0, then reach the car: no script
            // may throw along the way.
            Assert.DoesNotContain(" stopped: ", output);
            Assert.DoesNotContain("colour Yellow display", Worlds(output).Single());
        }

        [Fact]
        public void Buying_takes_the_price_only_from_a_player_who_has_it()
        {
            string output = HostRun.Run(null, Ready, Grotti, Tick, "money 179999", "key NumPad9", "world", "money 180000", "key NumPad9", "world");
            string[] worlds = Worlds(output);
            // Refused at 179999, one below the price, before the first world listing; sold at
            // exactly 180000 after it.
            Assert.Matches("text on screen: You have not enough money!.*\n(.*\n)*time .*\n(.*\n)*text on screen: Thank you!", output);
            Assert.Contains("money $179999, control no, frozen yes", worlds[0]);
            Assert.Matches(GrottiShowroom, worlds[0]);
            // 180000 less the 180000 price leaves 0.
            Assert.Contains("money $0, control yes", worlds[1]);
        }

        [Fact]
        public void With_no_car_loaded_the_showroom_stays_empty_and_buying_asks_for_a_car()
        {
            // With NOCARLOAD on, moving down to Infernus and buying asks for a car instead.
            string output = HostRun.Run(noCarLoad, Ready, Grotti, Tick, "money 999999", "key NumPad2", Fade, "key NumPad9", "world", "frame");
            Assert.Contains("text on screen: Please select the car.", output);
            Assert.DoesNotContain("791.754, 17.", output);
            Assert.Contains("money $999999, control no", output);
            Assert.Equal("Pegassi Infernus", Selected(Frames(output).Single()));

            // A car that the colour key shows goes when the selection moves: none is sold at another's price.
            output = HostRun.Run(noCarLoad, Ready, Grotti, Tick, "money 999999", "key NumPad5", Fade, "key NumPad2", Fade, "key NumPad9", "world");
            // The money stays: the car that the colour key showed went when the selection moved.
            Assert.Contains("text on screen: Please select the car.", output);
            Assert.Contains("money $999999, control no", output);
        }

        [Theory]
        [InlineData(Grotti, "TURISMO at (56.4462, 791.754, 16.9508)")]
        [InlineData(Eroticar, "INFERNUS at (-1496.35, 1135.22, 23.2127)|COMET at (-1492.5, 1132, 23.2127)|BANSHEE at (-1500, 1138.5, 23.2127)")]
        public void Leaving_puts_the_display_cars_back_and_gives_control_back_and_a_return_is_greeted(string shop, string displayCars)
        {
            // worlds[0] is listed inside the shop and worlds[1] after NumPad0; then the player
            // leaves and comes back.
            string output = HostRun.Run(null, Ready, shop, Tick, "world", "key NumPad0", "world", Away, Tick, shop, Tick);
            string[] worlds = Worlds(output);
            Assert.Contains("text on screen: See you.", output);
            foreach (string car in displayCars.Split('|'))
            {
                Assert.DoesNotContain(car, worlds[0]);
                Assert.Contains(car, worlds[1]);
            }
            // Only the host's four display cars remain, so no showroom car is left behind.
            Assert.Equal(4, worlds[1].Split('\n').Count(line => line.StartsWith("vehicle ")));
            Assert.Contains("control yes, frozen no", worlds[1]);
            Assert.Contains("camera off", worlds[1]);
            // One greeting on entry and one on the return.
            Assert.Equal(2, Regex.Matches(output, "text on screen: Welcome!").Count);
        }

        [Fact]
        public void The_keys_and_the_menu_colour_come_from_the_ini()
        {
            string ini = Ini("MENU_TRANSPARENCY=200\nMENUCOLOR_GROTTI=Gold\nKEY_DOWN=Down", "CARCOUNT=2\nCAR1=TURISMO\nCAR2=INFERNUS");
            // With KEY_DOWN set to Down, NumPad2 doesn't move the selection, so the first frame
            // still highlights TURISMO.
            string[] frames = Frames(HostRun.Run(ini, Ready, Grotti, Tick, "key NumPad2", Fade, "frame", "key Down", Fade, "frame"));
            // Gold is red 255, green 215, blue 0, here with the ini's alpha of 200.
            Assert.Contains("colour argb(200,255,215,0)", frames[0]);
            Assert.Equal(new[] { "TURISMO", "INFERNUS" }, frames.Select(Selected));
        }

        [Fact]
        public void The_ninth_shop_stands_shows_and_delivers_where_the_ini_says()
        {
            string ini = "[CUSTOMSHOP]\nCARCOUNT=1\nCAR1=SABREGT\nCAR1PRICE=100\nSALESMANMODEL=M_Y_BUSINESS_01\n"
                + "SALESMANPOSITION_X=100\nSALESMANPOSITION_Y=200\nSALESMANPOSITION_Z=10\n"
                + "SHOWROOMPOSITON_X=110\nSHOWROOMPOSITON_Y=210\nSHOWROOMPOSITON_Z=11\nSHOWROOMCARHEADING=30\n"
                + "SHOWROOMCAMPOSITION_X=115\nSHOWROOMCAMPOSITION_Y=215\nSHOWROOMCAMPOSITION_Z=13\n"
                + "BOUGHTCARPOSITION_X=120\nBOUGHTCARPOSITION_Y=190\nBOUGHTCARPOSITION_Z=10\nBOUGHTCARHEADING=60\n";
            // The player stands 1 off the salesman on x and y, about 1.41 away, and the shop still
            // opens; money equal to the 100 price buys the car.
            string[] worlds = Worlds(HostRun.Run(ini, Ready, "move 101 201 10", Tick, "world", "money 100", "key NumPad9", "world"));
            Assert.Matches(@"blip ""Car Shop"" .* on ped \d+ M_Y_BUSINESS_01 at \(100, 200, 10\)", worlds[0]);
            Assert.Contains("camera on at (115, 215, 13) looking at (110, 210, 11)", worlds[0]);
            Assert.Contains("SABREGT at (110, 210, 11) heading 30", worlds[0]);
            Assert.Matches(@"SABREGT at \(120, 190, 10\) heading 60 .*\n(.*\n)*blip """" .*colour Yellow", worlds[1]);
        }

        [Fact]
        public void A_setting_missing_or_unreadable_in_the_ini_takes_the_default()
        {
            string ini = Ini("MENU_TRANSPARENCY=lots", "CARCOUNT=2\nCAR1=TURISMO\nCAR2=INFERNUS\nCAR2NAME=Pegassi Infernus\nCAR2PRICE=cheap");
            string frame = Frames(HostRun.Run(ini, Ready, Grotti, Tick, "frame")).Single();
            // "lots" doesn't parse, so the default alpha of 75 holds.
            Assert.Contains("colour argb(75,139,0,0)", frame);
            // CAR1 has no name or price: its model name and $100000 show.
            Assert.Contains("text \"TURISMO\" at (50, 56) colour Aqua\ntext \"$100000\"", frame);
            // "cheap" doesn't parse either, so car 2 also costs $100000; its row is 16 below the
            // first.
            Assert.Contains("text \"Pegassi Infernus\" at (50, 72) colour White\ntext \"$100000\"", frame);
            // Two names and two prices: CARCOUNT=2 sets the number of rows.
            Assert.Equal(4, Regex.Matches(frame, "^text ", RegexOptions.Multiline).Count);
        }
    }
}

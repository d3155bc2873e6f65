/*
 * Each frame, draws an on-screen price list for whichever of nine shops CarShop.shopnumber
 * selects. The constructor subscribes gfxDraw to the PerFrameDrawing event. Each call first picks
 * that shop's name array, price array, entry count and tint from CarShop, then, only while
 * CarShop.Displaymenues is true, draws a tinted box and up to twenty rows of name and price. The
 * public static fields pages and selectedmenu are read here and never written. pages chooses which
 * block of twenty entries is shown, and selectedmenu chooses which of the twenty rows is drawn in
 * aqua instead of white.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using GTA;
using System.Media;


namespace CarShopCS
{
    /// <summary>
    /// A Script subclass whose only work is drawing the menu, driven by the frame-drawing event and
    /// by state held in static fields on this class and on CarShop.
    /// </summary>
    public class Menus : Script 
    {
        /// <summary>
        /// Only subscribes the handler, so nothing is drawn until the host raises PerFrameDrawing.
        /// From then on the menu is rebuilt from the current static state on every frame.
        /// </summary>
        public Menus()
        {
            // The handler stays subscribed for the life of the instance. No code here ever hides
            // the menu by unsubscribing; hiding depends on CarShop.Displaymenues instead.
            this.PerFrameDrawing += new GraphicsEventHandler(gfxDraw);
        }
        /// <summary>
        /// Zero-based page number. The first entry shown is at index 20 * pages, so page 2 starts
        /// at entry 40. The row tests below keep the null arrays of an unknown shop from being
        /// indexed only while this value is zero or more.
        /// </summary>
        public static int pages = 0;
        /// <summary>
        /// Row within the current page, from 0 to 19, not an absolute entry index. With pages 1 and
        /// selectedmenu 3, entry 23 is highlighted. Any value outside 0 to 19 leaves every row
        /// white.
        /// </summary>
        public static int selectedmenu = 0;
        /// <summary>
        /// Runs once per frame in two phases: pick the data source, then draw. Because it re-reads
        /// every static value on each call, a change to shopnumber, pages or selectedmenu shows up
        /// on the next frame without any refresh call.
        /// </summary>
        public void gfxDraw(object sender, GraphicsEventArgs e)
        {
            // Gets the radar's bounds in font-size scaling. Every position and size below is a
            // multiple of this rectangle's width or height, so the menu grows and shrinks with the
            // radar rather than using fixed coordinates.
            RectangleF radar = e.Graphics.GetRadarRectangle(FontScaling.FontSize);
            // These defaults survive when shopnumber is not 1 to 9. The arrays then stay null,
            // number stays 0 and color stays Color.Empty, whose ARGB is all zero.
            string[] cnames = null;
            int[] cprice = null;
            string priceCount;
            var color = new Color();
            // Count of entries the drawing loop may show. Each row is drawn only when its absolute
            // index is below this count, so both arrays must hold at least this many elements.
            int number = 0;
            // Each branch takes the same four things from CarShop for one shop: names, prices,
            // entry count and a base colour. All tints share the single MenuTransparency alpha.
            if (CarShop.shopnumber == 1)
            {
                cnames = CarShop.CarNameGROTTI;
                cprice = CarShop.CarPriceinGROTTI;
                number = CarShop.NumberofCarsinGROTTI;
                // Color.FromArgb(int, Color) keeps the base colour's red, green and blue values
                // and replaces its alpha. An alpha outside 0 to 255 makes it throw
                // ArgumentException, which would end this frame's drawing.
                color = Color.FromArgb(CarShop.MenuTransparency, CarShop.MenuColorG);
            }
            else if (CarShop.shopnumber == 2)
            {
                cnames = CarShop.CarNameEROTICAR;
                cprice = CarShop.CarPriceinEROTICAR;
                number = CarShop.NumberofCarsinEROTICAR;
                color = Color.FromArgb(CarShop.MenuTransparency, CarShop.MenuColorE);
            }
            else
                if (CarShop.shopnumber == 3)
                {
                    cnames = CarShop.CarNameWESTDYKE;
                    cprice = CarShop.CarPriceinWESTDYKE;
                    number = CarShop.NumberofCarsinWESTDYKE;
                    color = Color.FromArgb(CarShop.MenuTransparency, CarShop.MenuColorW);
                }
                else
                    if (CarShop.shopnumber == 4)
                    {
                        cnames = CarShop.CarNameBIGPAULIE;
                        cprice = CarShop.CarPriceinBIGPAULIE;
                        number = CarShop.NumberofCarsinBIGPAULIE;
                        color = Color.FromArgb(CarShop.MenuTransparency, CarShop.MenuColorB);
                    }
                    else
                        if (CarShop.shopnumber == 5)
                        {
                            // Branches 5 to 9 follow the same pattern as the first four, differing
                            // only in which CarShop fields they read.
                            cnames = CarShop.CarNamePOLICE;
                            cprice = CarShop.CarPriceinPOLICE;
                            number = CarShop.NumberofCarsinPOLICE;
                            color = Color.FromArgb(CarShop.MenuTransparency, CarShop.MenuColorP);
                        }
                        else
                            if (CarShop.shopnumber == 6)
                            {
                                cnames = CarShop.CarNameBOAT;
                                cprice = CarShop.CarPriceinBOAT;
                                number = CarShop.NumberofCarsinBOAT;
                                color = Color.FromArgb(CarShop.MenuTransparency, CarShop.MenuColorBOAT);
                            }
                            else
                                if (CarShop.shopnumber == 7)
                                {
                                    cnames = CarShop.CarNameShop7;
                                    cprice = CarShop.CarPriceinShop7;
                                    number = CarShop.NumberofCarsinShop7;
                                    color = Color.FromArgb(CarShop.MenuTransparency, CarShop.MenuColorShop7);
                                }
                                else
                                    if (CarShop.shopnumber == 8)
                                    {
                                        cnames = CarShop.CarNameShop8;
                                        cprice = CarShop.CarPriceinShop8;
                                        number = CarShop.NumberofCarsinShop8;
                                        color = Color.FromArgb(CarShop.MenuTransparency, CarShop.MenuColorShop8);
                                    }
                                    else
                                        if (CarShop.shopnumber == 9)
                                        {
                                            // Last recognised value. Any other shopnumber skips
                                            // every branch and keeps the defaults. The box below
                                            // is then drawn in the fully transparent Color.Empty
                                            // and no rows are drawn, because 0 is never greater
                                            // than 20 * pages for pages of zero or more.
                                            cnames = CarShop.CarNameShop9;
                                            cprice = CarShop.CarPriceinShop9;
                                            number = CarShop.NumberofCarsinShop9;
                                            color = Color.FromArgb(CarShop.MenuTransparency, CarShop.MenuColorShop9);
                                        }


            // Only the drawing depends on this flag. The shop data above is still selected every
            // frame even while the menu is hidden.
            if (CarShop.Displaymenues)
            {
                // The box is 1.7 radar widths wide and 2.1 radar heights tall, and its position is
                // also given in radar units. It is drawn before the text so the rows appear on top
                // of it.
                e.Graphics.DrawRectangle(radar.Width * 1, radar.Height * 1.35f, radar.Width * 1.7f, radar.Height * 2.1f, color);
                // Two text columns: names at a quarter of the radar width and prices at 1.35
                // widths. With a radar width of 0.2, names start at 0.05 and prices at 0.27.
                float priceStart = radar.Width * 1.35f;
                float offsetX = radar.Width * 0.25f;
                float offsetY = radar.Height * 0.25f;
                // Row pitch is a tenth of the radar height. Row k of a page is drawn at offsetY +
                // grap * (k + 1). With a radar height of 0.2, offsetY is 0.05, grap is 0.02, row 0
                // sits at 0.07 and row 19 at 0.45.
                float grap = radar.Height * 0.1f;

                // Slot 0 of the page. Each of the twenty slots tests whether its absolute index,
                // slot + 20 * pages, is below number. That one test keeps the array access in
                // bounds and stops the list at the last entry of a partial page.
                if (number > 20 * pages)
                {
                    // The highlighted row draws both its name and its price in aqua. Every other
                    // row draws both in white, so the two columns always match in colour.
                    if (selectedmenu == 0)
                    {
                        e.Graphics.DrawText(cnames[20 * pages], offsetX, offsetY + grap * 1, Color.Aqua);
                        // The price is an int formatted with default ToString, so it has no
                        // thousands separator: 45000 becomes "$45000". A negative price would
                        // print as "$-45000". The string is rebuilt for every row on every frame.
                        priceCount = "$" + cprice[20 * pages].ToString();
                        e.Graphics.DrawText(priceCount, priceStart, offsetY + grap * 1, Color.Aqua);
                    }
                    else
                    {
                        e.Graphics.DrawText(cnames[20 * pages], offsetX, offsetY + grap * 1, Color.White);
                        priceCount = "$" + cprice[20 * pages].ToString();
                        e.Graphics.DrawText(priceCount, priceStart, offsetY + grap * 1, Color.White);
                    }
                }
                // Slot 1 shows entry 20 * pages + 1. With number 27 and pages 1, slots 0 to 6 show
                // entries 20 to 26. Slot 7 tests 27 > 27, which is false, so the page ends after
                // seven rows.
                if (number > 1 + 20 * pages)
                {
                    if (selectedmenu == 1)
                    {
                        e.Graphics.DrawText(cnames[1 + 20 * pages], offsetX, offsetY + grap * 2, Color.Aqua);
                        priceCount = "$" + cprice[1 + 20 * pages].ToString();
                        e.Graphics.DrawText(priceCount, priceStart, offsetY + grap * 2, Color.Aqua);
                    }
                    else
                    {
                        e.Graphics.DrawText(cnames[1 + 20 * pages], offsetX, offsetY + grap * 2, Color.White);
                        priceCount = "$" + cprice[1 + 20 * pages].ToString();
                        e.Graphics.DrawText(priceCount, priceStart, offsetY + grap * 2, Color.White);
                    }
                }
                // Slot 2 is drawn at offsetY + 3 * grap. Each slot's vertical position is fixed by
                // its slot number and does not depend on how many rows the page holds.
                if (number > 2 + 20 * pages)
                {
                    if (selectedmenu == 2)
                    {
                        e.Graphics.DrawText(cnames[2 + 20 * pages], offsetX, offsetY + grap * 3, Color.Aqua);
                        priceCount = "$" + cprice[2 + 20 * pages].ToString();
                        e.Graphics.DrawText(priceCount, priceStart, offsetY + grap * 3, Color.Aqua);
                    }
                    else
                    {

                        e.Graphics.DrawText(cnames[2 + 20 * pages], offsetX, offsetY + grap * 3, Color.White);
                        priceCount = "$" + cprice[2 + 20 * pages].ToString();
                        e.Graphics.DrawText(priceCount, priceStart, offsetY + grap * 3, Color.White);
                    }
                }
                // Slot 3. The name and price are drawn as two separate DrawText calls at the same
                // y value, so a long name can run into the price column: nothing here clips or
                // measures the text.
                if (number > 3 + 20 * pages)
                {
                    if (selectedmenu == 3)
                    {
                        e.Graphics.DrawText(cnames[3 + 20 * pages], offsetX, offsetY + grap * 4, Color.Aqua);
                        priceCount = "$" + cprice[3 + 20 * pages].ToString();
                        e.Graphics.DrawText(priceCount, priceStart, offsetY + grap * 4, Color.Aqua);
                    }
                    else
                    {
                        e.Graphics.DrawText(cnames[3 + 20 * pages], offsetX, offsetY + grap * 4, Color.White);
                        priceCount = "$" + cprice[3 + 20 * pages].ToString();
                        e.Graphics.DrawText(priceCount, priceStart, offsetY + grap * 4, Color.White);
                    }


                }
                // Slot 4. As in every slot, the index is computed in several places, once for the
                // name and once for the price. Both must use the same offset, or a row would pair
                // one entry's name with another entry's price.
                if (number > 4 + 20 * pages)
                {
                    if (selectedmenu == 4)
                    {
                        e.Graphics.DrawText(cnames[4 + 20 * pages], offsetX, offsetY + grap * 5, Color.Aqua);
                        priceCount = "$" + cprice[4 + 20 * pages].ToString();
                        e.Graphics.DrawText(priceCount, priceStart, offsetY + grap * 5, Color.Aqua);
                    }
                    else
                    {
                        e.Graphics.DrawText(cnames[4 + 20 * pages], offsetX, offsetY + grap * 5, Color.White);
                        priceCount = "$" + cprice[4 + 20 * pages].ToString();
                        e.Graphics.DrawText(priceCount, priceStart, offsetY + grap * 5, Color.White);
                    }
                }
                if (number > 5 + 20 * pages)
                {
                    if (selectedmenu == 5)
                    {
                        e.Graphics.DrawText(cnames[5 + 20 * pages], offsetX, offsetY + grap * 6, Color.Aqua);
                        priceCount = "$" + cprice[5 + 20 * pages].ToString();
                        e.Graphics.DrawText(priceCount, priceStart, offsetY + grap * 6, Color.Aqua);
                    }
                    else
                    {
                        e.Graphics.DrawText(cnames[5 + 20 * pages], offsetX, offsetY + grap * 6, Color.White);
                        priceCount = "$" + cprice[5 + 20 * pages].ToString();
                        e.Graphics.DrawText(priceCount, priceStart, offsetY + grap * 6, Color.White);
                    }
                }
                // Slot 6. Shops with fewer than seven entries stop before this row on page 0,
                // leaving the rest of the box empty.
                if (number > 6 + 20 * pages)
                {
                    if (selectedmenu == 6)
                    {
                        e.Graphics.DrawText(cnames[6 + 20 * pages], offsetX, offsetY + grap * 7, Color.Aqua);
                        priceCount = "$" + cprice[6 + 20 * pages].ToString();
                        e.Graphics.DrawText(priceCount, priceStart, offsetY + grap * 7, Color.Aqua);
                    }
                    else
                    {
                        e.Graphics.DrawText(cnames[6 + 20 * pages], offsetX, offsetY + grap * 7, Color.White);
                        priceCount = "$" + cprice[6 + 20 * pages].ToString();
                        e.Graphics.DrawText(priceCount, priceStart, offsetY + grap * 7, Color.White);
                    }
                }
                if (number > 7 + 20 * pages)
                {
                    if (selectedmenu == 7)
                    {
                        e.Graphics.DrawText(cnames[7 + 20 * pages], offsetX, offsetY + grap * 8, Color.Aqua);
                        priceCount = "$" + cprice[7 + 20 * pages].ToString();
                        e.Graphics.DrawText(priceCount, priceStart, offsetY + grap * 8, Color.Aqua);
                    }
                    else
                    {
                        e.Graphics.DrawText(cnames[7 + 20 * pages], offsetX, offsetY + grap * 8, Color.White);
                        priceCount = "$" + cprice[7 + 20 * pages].ToString();
                        e.Graphics.DrawText(priceCount, priceStart, offsetY + grap * 8, Color.White);
                    }
                }
                if (number > 8 + 20 * pages)
                {
                    if (selectedmenu == 8)
                    {
                        e.Graphics.DrawText(cnames[8 + 20 * pages], offsetX, offsetY + grap * 9, Color.Aqua);
                        priceCount = "$" + cprice[8 + 20 * pages].ToString();
                        e.Graphics.DrawText(priceCount, priceStart, offsetY + grap * 9, Color.Aqua);
                    }
                    else
                    {
                        e.Graphics.DrawText(cnames[8 + 20 * pages], offsetX, offsetY + grap * 9, Color.White);
                        priceCount = "$" + cprice[8 + 20 * pages].ToString();
                        e.Graphics.DrawText(priceCount, priceStart, offsetY + grap * 9, Color.White);
                    }
                }
                // Slot 9, the last row of the page's first half. It is drawn at offsetY + 10 *
                // grap, which is offsetY plus one full radar height.
                if (number > 9 + 20 * pages)
                {
                    if (selectedmenu == 9)
                    {
                        e.Graphics.DrawText(cnames[9 + 20 * pages], offsetX, offsetY + grap * 10, Color.Aqua);
                        priceCount = "$" + cprice[9 + 20 * pages].ToString();
                        e.Graphics.DrawText(priceCount, priceStart, offsetY + grap * 10, Color.Aqua);
                    }
                    else
                    {
                        e.Graphics.DrawText(cnames[9 + 20 * pages], offsetX, offsetY + grap * 10, Color.White);
                        priceCount = "$" + cprice[9 + 20 * pages].ToString();
                        e.Graphics.DrawText(priceCount, priceStart, offsetY + grap * 10, Color.White);
                    }
                }

                // Slot 10 starts the second half of the page, at offsetY + 11 * grap. A shop with
                // eleven to twenty entries fits entirely on page 0.
                if (number > 10 + 20 * pages)
                {
                    if (selectedmenu == 10)
                    {
                        e.Graphics.DrawText(cnames[10 + 20 * pages], offsetX, offsetY + grap * 11, Color.Aqua);
                        priceCount = "$" + cprice[10 + 20 * pages].ToString();
                        e.Graphics.DrawText(priceCount, priceStart, offsetY + grap * 11, Color.Aqua);
                    }
                    else
                    {
                        e.Graphics.DrawText(cnames[10 + 20 * pages], offsetX, offsetY + grap * 11, Color.White);
                        priceCount = "$" + cprice[10 + 20 * pages].ToString();
                        e.Graphics.DrawText(priceCount, priceStart, offsetY + grap * 11, Color.White);
                    }
                }

                if (number > 11 + 20 * pages)
                {
                    if (selectedmenu == 11)
                    {
                        e.Graphics.DrawText(cnames[11 + 20 * pages], offsetX, offsetY + grap * 12, Color.Aqua);
                        priceCount = "$" + cprice[11 + 20 * pages].ToString();
                        e.Graphics.DrawText(priceCount, priceStart, offsetY + grap * 12, Color.Aqua);
                    }
                    else
                    {
                        e.Graphics.DrawText(cnames[11 + 20 * pages], offsetX, offsetY + grap * 12, Color.White);
                        priceCount = "$" + cprice[11 + 20 * pages].ToString();
                        e.Graphics.DrawText(priceCount, priceStart, offsetY + grap * 12, Color.White);
                    }
                }
                // Slot 12 uses the same colour rule as the others: aqua only when selectedmenu is
                // exactly 12. An out-of-range selectedmenu leaves this slot white like the rest.
                if (number > 12 + 20 * pages)
                {
                    if (selectedmenu == 12)
                    {
                        e.Graphics.DrawText(cnames[12 + 20 * pages], offsetX, offsetY + grap * 13, Color.Aqua);
                        priceCount = "$" + cprice[12 + 20 * pages].ToString();
                        e.Graphics.DrawText(priceCount, priceStart, offsetY + grap * 13, Color.Aqua);
                    }
                    else
                    {
                        e.Graphics.DrawText(cnames[12 + 20 * pages], offsetX, offsetY + grap * 13, Color.White);
                        priceCount = "$" + cprice[12 + 20 * pages].ToString();
                        e.Graphics.DrawText(priceCount, priceStart, offsetY + grap * 13, Color.White);
                    }
                }
                if (number > 13 + 20 * pages)
                {
                    if (selectedmenu == 13)
                    {
                        e.Graphics.DrawText(cnames[13 + 20 * pages], offsetX, offsetY + grap * 14, Color.Aqua);
                        priceCount = "$" + cprice[13 + 20 * pages].ToString();
                        e.Graphics.DrawText(priceCount, priceStart, offsetY + grap * 14, Color.Aqua);
                    }
                    else
                    {
                        e.Graphics.DrawText(cnames[13 + 20 * pages], offsetX, offsetY + grap * 14, Color.White);
                        priceCount = "$" + cprice[13 + 20 * pages].ToString();
                        e.Graphics.DrawText(priceCount, priceStart, offsetY + grap * 14, Color.White);
                    }
                }
                if (number > 14 + 20 * pages)
                {
                    if (selectedmenu == 14)
                    {
                        e.Graphics.DrawText(cnames[14 + 20 * pages], offsetX, offsetY + grap * 15, Color.Aqua);
                        priceCount = "$" + cprice[14 + 20 * pages].ToString();
                        e.Graphics.DrawText(priceCount, priceStart, offsetY + grap * 15, Color.Aqua);
                    }
                    else
                    {
                        e.Graphics.DrawText(cnames[14 + 20 * pages], offsetX, offsetY + grap * 15, Color.White);
                        priceCount = "$" + cprice[14 + 20 * pages].ToString();
                        e.Graphics.DrawText(priceCount, priceStart, offsetY + grap * 15, Color.White);
                    }
                }

                // Slot 15 shows entry 20 * pages + 15. For example, on page 1 this is entry 35,
                // drawn only if number is at least 36.
                if (number > 15 + 20 * pages)
                {
                    if (selectedmenu == 15)
                    {
                        e.Graphics.DrawText(cnames[15 + 20 * pages], offsetX, offsetY + grap * 16, Color.Aqua);
                        priceCount = "$" + cprice[15 + 20 * pages].ToString();
                        e.Graphics.DrawText(priceCount, priceStart, offsetY + grap * 16, Color.Aqua);
                    }
                    else
                    {
                        e.Graphics.DrawText(cnames[15 + 20 * pages], offsetX, offsetY + grap * 16, Color.White);
                        priceCount = "$" + cprice[15 + 20 * pages].ToString();
                        e.Graphics.DrawText(priceCount, priceStart, offsetY + grap * 16, Color.White);
                    }
                }
                if (number > 16 + 20 * pages)
                {
                    if (selectedmenu == 16)
                    {
                        e.Graphics.DrawText(cnames[16 + 20 * pages], offsetX, offsetY + grap * 17, Color.Aqua);
                        priceCount = "$" + cprice[16 + 20 * pages].ToString();
                        e.Graphics.DrawText(priceCount, priceStart, offsetY + grap * 17, Color.Aqua);
                    }
                    else
                    {
                        e.Graphics.DrawText(cnames[16 + 20 * pages], offsetX, offsetY + grap * 17, Color.White);
                        priceCount = "$" + cprice[16 + 20 * pages].ToString();
                        e.Graphics.DrawText(priceCount, priceStart, offsetY + grap * 17, Color.White);
                    }
                }

                if (number > 17 + 20 * pages)
                {
                    if (selectedmenu == 17)
                    {
                        e.Graphics.DrawText(cnames[17 + 20 * pages], offsetX, offsetY + grap * 18, Color.Aqua);
                        priceCount = "$" + cprice[17 + 20 * pages].ToString();
                        e.Graphics.DrawText(priceCount, priceStart, offsetY + grap * 18, Color.Aqua);
                    }
                    else
                    {
                        e.Graphics.DrawText(cnames[17 + 20 * pages], offsetX, offsetY + grap * 18, Color.White);
                        priceCount = "$" + cprice[17 + 20 * pages].ToString();
                        e.Graphics.DrawText(priceCount, priceStart, offsetY + grap * 18, Color.White);
                    }
                }
                // Slot 18 sits at offsetY + 19 * grap. This is still inside the box's
                // 2.1-radar-height extent for the offsets used above.
                if (number > 18 + 20 * pages)
                {
                    if (selectedmenu == 18)
                    {
                        e.Graphics.DrawText(cnames[18 + 20 * pages], offsetX, offsetY + grap * 19, Color.Aqua);
                        priceCount = "$" + cprice[18 + 20 * pages].ToString();
                        e.Graphics.DrawText(priceCount, priceStart, offsetY + grap * 19, Color.Aqua);
                    }
                    else
                    {
                        e.Graphics.DrawText(cnames[18 + 20 * pages], offsetX, offsetY + grap * 19, Color.White);
                        priceCount = "$" + cprice[18 + 20 * pages].ToString();
                        e.Graphics.DrawText(priceCount, priceStart, offsetY + grap * 19, Color.White);
                    }
                }
                // Slot 19, the last row, holds entry 20 * pages + 19 at offsetY + 2 * radar
                // height. When number is exactly 20, page 0 fills all twenty rows. Page 1 then
                // draws no rows, but still draws the box, because the box does not depend on
                // number.
                if (number > 19 + 20 * pages)
                {
                    if (selectedmenu == 19)
                    {
                        e.Graphics.DrawText(cnames[19 + 20 * pages], offsetX, offsetY + grap * 20, Color.Aqua);
                        priceCount = "$" + cprice[19 + 20 * pages].ToString();
                        e.Graphics.DrawText(priceCount, priceStart, offsetY + grap * 20, Color.Aqua);
                    }
                    else
                    {
                        e.Graphics.DrawText(cnames[19 + 20 * pages], offsetX, offsetY + grap * 20, Color.White);
                        priceCount = "$" + cprice[19 + 20 * pages].ToString();
                        e.Graphics.DrawText(priceCount, priceStart, offsetY + grap * 20, Color.White);
                    }
                }
            }
        }

    }
    
}

/*
 * Renders power-distribution wiring diagrams as bitmaps, drawing lines, switch symbols, labelled
 * boxes and titles with GDI+ from a flat list of result items. DrawZXImage builds a single picture
 * of the main box: it groups the FX items that come before each GX item and draws each group as a
 * branch below the main line. SetImageFlag builds one picture per FX box and one per piece of
 * equipment under each FXTOSB item. It stores every picture in a shared list under a GUID-based
 * key and returns a text of "[[@key]]" markers that GetByTag can resolve afterwards. All state
 * (canvas size, the current Graphics, vertical offsets, the stored pictures) lives in static
 * fields, so one call must finish before the next begins.
 */
using System;
using System.Collections.Generic;
using log4net;
using GalvaNix.UseElec;
using System.Drawing;
using System.Windows.Forms;

namespace RalteZo
{
    /// <summary>
    /// Holds only static members. Each public entry point recomputes _width and _height and
    /// replaces _g, so concurrent callers would overwrite each other's canvas.
    /// </summary>
    internal class DrawImage
    {
        private static string _formatStr = string.Empty;
        /// <summary>
        /// Key of the picture currently being drawn. It is set just before a KeyImage is created
        /// with it.
        /// </summary>
        private static string _tag = string.Empty;
        private static System.Drawing.Image _zxImage = null;
        private static System.Drawing.Image _fxImage = null;
        private static System.Drawing.Image _fxToEquipImage = null;
        /// <summary>
        /// Canvas size in pixels. It is reset by CalImageWidthAndHeight, CalFXImageWidthAndHeight
        /// and DrawFXSBImage, and read by the rectangle and title helpers to place the frame and
        /// caption.
        /// </summary>
        private static int _width = 600;
        private static int _height = 600;
        /// <summary>
        /// Graphics of whichever bitmap is being drawn. It is created from the bitmap and disposed
        /// by the method that created it.
        /// </summary>
        private static System.Drawing.Graphics _g = null;
        /// <summary>
        /// Shared 1-pixel pen, brush and font used for most lines and labels. They are never
        /// disposed, unlike the per-call bold fonts and 2-pixel pens.
        /// </summary>
        private static System.Drawing.Pen _p = new System.Drawing.Pen(Color.Black, 1);
        private static System.Drawing.Brush _bru = new SolidBrush(Color.Black);
        private static System.Drawing.Font _font = new System.Drawing.Font("宋体", 9);
        //竖向线的起点与终点 1
        private static System.Drawing.Point _gxStartP1 = new System.Drawing.Point(250, 60);
        /// <summary>
        /// Only the Y of this end point is read, by DrawGXImage, as the base height of each branch.
        /// </summary>
        private static System.Drawing.Point _gxEndP1 = new System.Drawing.Point(250, 60);
        //竖向线的起点与终点 2
        private static System.Drawing.Point _gxStartP2 = new System.Drawing.Point(230, 80);
        private static System.Drawing.Point _gxEndP2 = new System.Drawing.Point(230, 80);
        /// <summary>
        /// Running vertical offset of the next GX branch in the main-box picture. DrawZXLine resets
        /// it to 0, and DrawGXImage grows it by 30 plus 50 per FX item when the group has any FX
        /// items.
        /// </summary>
        private static int _fxHeight = 0;
        private static int _fxWidth = 0;

        /// <summary>
        /// Pictures produced by the last SetImageFlag call, each paired with its key. It is cleared
        /// at the start of every SetImageFlag call.
        /// </summary>
        private static List<KeyImage> _datas = new List<KeyImage>();

        /// <summary>
        /// Left edges of the two feed lines inside an FX picture. DrawFXSB offsets them downward by
        /// _fxSBHeight.
        /// </summary>
        private static System.Drawing.Point _fxStartP1 = new System.Drawing.Point(160, 60);
        private static System.Drawing.Point _fxStartP2 = new System.Drawing.Point(140, 80);
        /// <summary>
        /// Overwritten by DrawFXSB with the point where its equipment lines start, 120 pixels right
        /// of the FX feed lines.
        /// </summary>
        private static System.Drawing.Point _fxSbStartP1 = new System.Drawing.Point(240, 60);
        private static System.Drawing.Point _fxSbStartP2 = new System.Drawing.Point(220, 80);
        /// <summary>
        /// _fxSBHeight is the vertical offset of the next FXTOSB block in the current FX picture.
        /// _fxequipHeight is the offset of the next equipment row inside that block, growing by 50
        /// per row.
        /// </summary>
        private static int _fxSBHeight = 0;
        private static int _fxequipHeight = 0;

        /// <summary>
        /// Linear search over the pictures from the last SetImageFlag call. It returns the first
        /// whose key equals tag exactly, or null when none does. Keys are stored without the "[[@"
        /// and "]]" wrapping used in the marker text.
        /// </summary>
        public static System.Drawing.Image GetByTag(string tag)
        {
            foreach (KeyImage k in _datas)
            {
                if (k.KeyFlag == tag)
                {
                    return k.Img;
                }
            }
            return null;
       }

        

        /// <summary>
        /// 生成总箱图片
        /// </summary>
        /// <param name="items"></param>
        /// <returns></returns>
        public static  System.Drawing.Image DrawZXImage(List<CalResultItem> items)
        {
            // Any exception is logged and turned into a null result.
            try
            {
                // Items are expected in child-before-parent order: FX items are buffered until the
                // GX item that owns them arrives.
                List<CalResultItem> fxList = new List<CalResultItem>();
                CalResultItem gx = new CalResultItem();
                int index = 0;
                List<string> fxs = new List<string>();

                //计算图片的wigth,height
                CalImageWidthAndHeight(items);
                // The height comes from the item counts. For example, one ZX, one GX and two FX
                // items give 80 + 50 + 50 + 50 = 230 pixels, at a fixed width of 600.
                _zxImage = new System.Drawing.Bitmap(_width, _height);
                _g = System.Drawing.Graphics.FromImage(_zxImage);
                _g.Clear(System.Drawing.Color.White);
                // Item types other than FX, GX and ZX are skipped here. CalImageWidthAndHeight
                // adds no height for them either.
                foreach (CalResultItem item in items)
                {
                    if (item.NodeType == EnumNodeType.FXNODE)
                    {
                        index++;
                        fxList.Add(item);
                    }
                    else if (item.NodeType == EnumNodeType.GXNODE)
                    {
                        // Clearing after each GX item keeps FX items from being drawn under more
                        // than one branch.
                        DrawGXImage(_g, fxList, item);
                        fxList.Clear();
                    }
                    else if (item.NodeType == EnumNodeType.ZXNODE)
                    {
                        // DrawZXLine also resets _fxHeight to 0, so any GX branch drawn after a ZX
                        // item starts again at the top.
                        DrawZXLine(_g, item);
                    }
                }

                //画矩形框
                DrawZXRectangle(_g);

                //画标题
                string t = "总配电箱";
                DrawTitle(_g, t);
                // Disposing only the Graphics leaves the bitmap usable; the caller receives it.
                _g.Dispose();
                return _zxImage;
            }
            catch (Exception ex)
            {
                ILog log = LogManager.GetLogger("BookFormetString");
                log.Error(ex);
                return null;
            }
        }

        /// <summary>
        /// Caption is drawn a third of the way across and 20 pixels above the bottom edge, e.g. at
        /// (200, 210) for a 600×230 canvas.
        /// </summary>
        private static void DrawTitle(System.Drawing.Graphics g, string n)
        {
            System.Drawing.Point p = new Point(_width / 3, _height - 20);
            System.Drawing.Font font = new System.Drawing.Font("宋体", 12);
            g.DrawString(n, font, _bru, p);
            font.Dispose();
        }
        /// <summary>
        /// Thick frame starting at (80, 10), 250 wide, ending 30 pixels above the bottom. For a
        /// 230-pixel canvas it is 190 tall.
        /// </summary>
        private static void DrawZXRectangle(System.Drawing.Graphics g)
        {
            System.Drawing.Point p = new Point(80, 10);
            int width = 250;
            int height = _height - 40;
            System.Drawing.Pen p1 = new Pen(Color.Black, 2);
            System.Drawing.Rectangle r = new System.Drawing.Rectangle(p, new System.Drawing.Size(width, height));
            _g.DrawRectangle(p1, r);
            p1.Dispose();
        }
        /// <summary>
        /// 计算图片的长宽
        /// </summary>
        private static  void CalImageWidthAndHeight(List<CalResultItem> items)
        {
            // Width is fixed at 600. Height is 80 per ZX item and 50 per GX or FX item, so an
            // empty list yields a height of 0.
            _width = 600;
            _height = 0;
            foreach (CalResultItem item in items)
            {
                if (item.NodeType == EnumNodeType.ZXNODE)
                {
                    _height += 80;
                }
                else if (item.NodeType == EnumNodeType.GXNODE)
                {
                    _height += 50;
                }
                else if (item.NodeType == EnumNodeType.FXNODE)
                {
                    _height += 50;
                }
            }
        }
        /// <summary>
        /// 画总箱线
        /// </summary>
        private static void DrawZXLine(System.Drawing.Graphics g, CalResultItem zxItem)
        {
            try
            {
                // The main feed runs horizontally at Y 60, and its PE line at Y 80.
                _fxHeight = 0;
                string l = zxItem.Lead;
                string s = zxItem.Switch;
                string leakage = zxItem.LeakagePro;
                string peName = "PE线";
                System.Drawing.Point p = new Point(20, 60);
                System.Drawing.Point p1 = new Point(120, 60);
                // Each DrawCurve call below uses tension 0, which draws straight segments through
                // the points. A three-point curve whose first point sits 10 pixels above the line
                // therefore shows as a slanted switch blade followed by a horizontal wire.
                g.DrawLine(_p, p, p1);
                p = new Point(20, 45);
                g.DrawString(l, _font, _bru, p);

                System.Drawing.Point[] ps = new System.Drawing.Point[]
				{
					new System.Drawing.Point(120, 50),
					new System.Drawing.Point(140, 60),
                    new System.Drawing.Point(180,60)
				};
                // First switch symbol, from 120 to 180, with the Switch text above it. The second
                // symbol, from 180 to 340, carries the LeakagePro text.
                g.DrawCurve(_p, ps, 0);
                p = new System.Drawing.Point(120, 35);
                g.DrawString(s, _font, _bru, p);

                ps = new System.Drawing.Point[]
				{
					new System.Drawing.Point(180, 50),
					new System.Drawing.Point(200, 60),
                    new System.Drawing.Point(340,60)
				};
                g.DrawCurve(_p, ps, 0);
                p = new System.Drawing.Point(180, 35);
                g.DrawString(leakage, _font, _bru, p);

                p = new System.Drawing.Point(20, 65);
                g.DrawString(peName, _font, _bru, p);

                // The PE line and its label, at the left and near the right end, sit 20 pixels
                // below the phase line.
                p = new Point(20, 80);
                p1 = new Point(340, 80);
                g.DrawLine(_p, p, p1);
                p = new Point(280, 65);
                g.DrawString(peName, _font, _bru, p);
            }
            catch (Exception ex)
            {
                ILog log = LogManager.GetLogger("BookFormetString");
                log.Error(ex);
            }
        }
        private static void DrawZXRectangle()
        {
        }

        /// <summary>
        /// 画总下面的配电箱
        /// </summary>
        /// <param name="g"></param>
        /// <param name="fxList"></param>
        /// <param name="gxItem"></param>
        private static void DrawGXImage(System.Drawing.Graphics g, List<CalResultItem> fxList, CalResultItem gxItem)
        {
            try
            {
                //线路信息
                string lx = gxItem.Lead;
                string peName = "PE线";
                string switchMes = gxItem.Switch;

                // Draws one GX branch. A vertical drop from the first feed point turns right at Y
                // = 60 + _fxHeight + 50, and a second drop from (230, 80) runs 20 pixels lower.
                // With _fxHeight 0, the branch turns at (250, 110), and P3/P4 become (270, 110).
                System.Drawing.Point p1 = _gxStartP1;
                System.Drawing.Point p2 = new System.Drawing.Point(_gxStartP1.X, _gxEndP1.Y + _fxHeight + 50);
                int P3 = p2.X + 20;
                int P4 = p2.Y;
                System.Drawing.Point[] ps = new System.Drawing.Point[]
				{
					p1,
					p2,
                    new System.Drawing.Point(P3,P4)
				};
                g.DrawCurve(_p, ps, 0);

                //第二条线
                p1 = _gxStartP2;
                // The second line is offset 20 left and 20 down from the first, matching the two
                // start points, so the pair runs in parallel.
                p2 = new System.Drawing.Point(_gxStartP2.X, _gxStartP2.Y + _fxHeight + 50);

                ps = new System.Drawing.Point[]
				{
					p1,
					p2,
                    new System.Drawing.Point(p2.X + (180-20),p2.Y)
				};
                g.DrawCurve(_p, ps, 0);

                // Switch blade from (P3, P4 - 10) onward, followed by 100 more pixels of wire.
                // With P3 270 and P4 110 it ends at X 390.
                ps = new System.Drawing.Point[]
				{
					new System.Drawing.Point(P3, P4 - 10),
					new System.Drawing.Point(P3 + 20, P4),
                    new System.Drawing.Point(P3 + 120,P4)
				};
                g.DrawCurve(_p, ps, 0);

                p1 = new System.Drawing.Point(P3, P4 - 10 - 10);
                g.DrawString(switchMes, _font, _bru, p1);

                p1 = new System.Drawing.Point(P3 + 90, P4 + 5);
                g.DrawString(peName, _font, _bru, p1);

                // A GX item with no FX items draws only its own lines and leaves _fxHeight
                // unchanged.
                if (fxList.Count > 0)
                {
                    // FX drops begin 100 pixels further right. _fxHeight first grows by 30 for the
                    // branch itself.
                    P3 += 100;
                    _fxHeight += 30;
                    foreach (CalResultItem item in fxList)
                    {
                        string fxLx = item.Lead;
                        string fxName = item.Name;
                        // Each FX row drops 40 pixels from the previous row's Y and turns right
                        // for 100 pixels into an 80×25 box. A second wire runs 20 pixels left of
                        // and below it. From P3 370 and P4 110, the first row's box sits at (470,
                        // 148).
                        ps = new System.Drawing.Point[]
				        {
					        new System.Drawing.Point(P3, P4),
					        new System.Drawing.Point(P3, P4 + 40),
                            new System.Drawing.Point(P3 + 100,P4 + 40)
				        };
                        g.DrawCurve(_p, ps, 0);
                        p1 = new System.Drawing.Point(P3 + 5, P4 + 30);
                        g.DrawString(fxLx, _font, _bru, p1);

                        //第二条
                        ps = new System.Drawing.Point[]
				        {
					        new System.Drawing.Point(P3 - 20, P4 + 20),
					        new System.Drawing.Point(P3 - 20, P4 + 40 + 20),
                            new System.Drawing.Point(P3 + 100,P4 + 40 + 20)
				        };
                        g.DrawCurve(_p, ps, 0);

                        p1 = new System.Drawing.Point(P3 + 100, P4 + 40 - 2);
                        int width = 80;
                        int height = 25;
                        System.Drawing.Rectangle r = new System.Drawing.Rectangle(p1, new System.Drawing.Size(width, height));
                        g.DrawRectangle(_p, r);
                        p1 = new System.Drawing.Point(P3 + 110, P4 + 40 + 4);
                        g.DrawString(fxName, _font, _bru, p1);

                        // P4 moves down one row so the next FX item's drop starts where this one
                        // turned, chaining the rows vertically.
                        P4 += 40;

                        // Adds 50 per FX item to the offset used by later GX branches. Two FX
                        // items give 30 + 50 + 50 = 130.
                        _fxHeight += 50;
                    }
                }
            }
            catch (Exception ex)
            {
                ILog log = LogManager.GetLogger("BookFormetString");
                log.Error(ex);
            }
        }

        /// <summary>
        /// 生成设置文字标记
        /// </summary>
        /// <param name="items"></param>
        public static string SetImageFlag(List<CalResultItem> items)
        {
            try
            {
                // A fresh GUID is taken for every picture, so keys never repeat, even for items
                // with equal names.
                string tag = System.Guid.NewGuid().ToString();
                List<CalResultItem> sbList = new List<CalResultItem>();
                List<CalResultItem> fxList = new List<CalResultItem>();
                // Starting over discards the pictures and markers of any earlier call. Keys
                // returned before are then no longer found by GetByTag.
                _datas.Clear();
                _formatStr = string.Empty;
                foreach (CalResultItem item in items)
                {
                    // Children come first here. FXTOSB and SB items accumulate in sbList until the
                    // FX item that ends the group, which is added last and triggers drawing of the
                    // whole group.
                    if (item.NodeType == EnumNodeType.FXNODE)
                    {
                        sbList.Add(item);

                        tag = System.Guid.NewGuid().ToString();
                        _tag = "FXImage" + tag;

                        // A null result from DrawFXImage is stored as it is, under a valid key.
                        System.Drawing.Image img = DrawFXImage(sbList);
                        KeyImage kImg = new KeyImage(_tag, img);
                        _datas.Add(kImg);

                        // Markers are concatenated with no separator. For example, two FX groups
                        // give "[[@FXImage<guid1>]][[@FXImage<guid2>]]".
                        _formatStr = _formatStr + "[[@" + _tag + "]]";


                        sbList.Clear();
                    }
                    else if (item.NodeType == EnumNodeType.FXTOSBNODE)
                    {
                        // fxList is cleared right after the add, so only sbList keeps FXTOSB items
                        // for drawing.
                        fxList.Add(item);
                        sbList.Add(item);
                        fxList.Clear();
                    }
                    else if (item.NodeType == EnumNodeType.SBNode)
                    {
                        // SB items affect only the FX picture's height; DrawFXImage draws nothing
                        // for them.
                        sbList.Add(item);
                        fxList.Add(item);
                    }
                }

                // Second pass: after all FX pictures, each FXTOSB item yields one picture per
                // entry in its Cal_GroupEquipsItems. Their markers therefore follow all FX
                // markers.
                foreach (CalResultItem item in items)
                {
                    if (item.NodeType == EnumNodeType.FXTOSBNODE)
                    {
                        DrawFXSBImage(item);
                    }
                }
                return _formatStr;
            }
            catch (Exception ex)
            {
                ILog log = LogManager.GetLogger("BookFormetString");
                log.Error(ex);
                // An exception anywhere returns an empty string, although pictures already added
                // to _datas stay there.
                return string.Empty;
            }
        }
        /// <summary>
        /// 生成分线箱的图片
        /// </summary>
        /// <param name="items"></param>
        /// <returns></returns>
        private static System.Drawing.Image DrawFXImage(List<CalResultItem> items)
        {
            try
            {
                string na = string.Empty;
                // Sets _width and _height for this group before the bitmap is created from them.
                CalFXImageWidthAndHeight(items);
                _fxImage = new System.Drawing.Bitmap(_width, _height);
                _g = System.Drawing.Graphics.FromImage(_fxImage);
                _g.Clear(System.Drawing.Color.White);
                // FXTOSB blocks stack downward from offset 0 in each new picture.
                _fxSBHeight = 0;
                foreach (CalResultItem item in items)
                {
                    // The FX item's name becomes the caption. The FX item is last in the group, so
                    // its feed line is drawn after the FXTOSB blocks.
                    if (item.NodeType == EnumNodeType.FXNODE)
                    {
                        _fxequipHeight = 0;
                        na = item.Name;
                        DrawFXLine(_g, item);
                    }
                    else if (item.NodeType == EnumNodeType.FXTOSBNODE)
                    {
                        // Each call pushes _fxSBHeight down by 50 per equipment row it drew.
                        DrawFXSB(_g, item);
                    }
                }

                // If the group holds no FX item, the caption is the empty string.
                DrawFXRectangle(_g, na);
                _g.Dispose();

                return _fxImage;
            }
            catch (Exception ex)
            {
                ILog log = LogManager.GetLogger("BookFormetString");
                log.Error(ex);
                return null;
            }
        }
        private static void DrawFXRectangle(System.Drawing.Graphics g, string na)
        {
            System.Drawing.Point p = new Point(80, 10);
            int width = 140;
            // The frame is 140 wide and ends 30 pixels above the bottom. The bold caption sits a
            // quarter of the way across and 20 pixels above the bottom.
            int height = _height - 40;
            System.Drawing.Pen p1 = new Pen(Color.Black, 2);
            System.Drawing.Rectangle r = new System.Drawing.Rectangle(p, new System.Drawing.Size(width, height));
            g.DrawRectangle(p1, r);

            System.Drawing.Point p2;
            System.Drawing.Font font;
            p2 = new Point(_width / 4, _height - 20);
            font = new System.Drawing.Font("宋体", 11, FontStyle.Bold);
            g.DrawString(na, font, _bru, p2);
            p1.Dispose();
            font.Dispose();
        }
        /// <summary>
        /// Draws one FXTOSB block at vertical offset _fxSBHeight. Two feed lines drop from the FX
        /// start points and turn right through a switch blade to X 280 and 260. From there one row
        /// per equipment item drops by a further 50 each time and ends in an 80×30 box holding the
        /// item's name.
        /// </summary>
        private static void DrawFXSB(System.Drawing.Graphics g, CalResultItem item)
        {
            try
            {
                string l = item.Lead;
                string switchMes = item.Switch;
                string peName = "PE线";

                // With _fxSBHeight 0, the first two points coincide at (160, 60). The drop then
                // has no length and only the short right turn to (180, 60) shows.
                System.Drawing.Point p1 = new Point(_fxStartP1.X, _fxStartP1.Y);
                System.Drawing.Point p2 = new Point(_fxStartP1.X, _fxStartP1.Y + _fxSBHeight);
                System.Drawing.Point p3 = new Point(_fxStartP1.X + 20, _fxStartP1.Y + _fxSBHeight);

                System.Drawing.Point[] ps = new System.Drawing.Point[]
				{
					p1,
					p2,
                    p3
				};
                g.DrawCurve(_p, ps, 0);


                // Switch blade from 10 pixels above the line at X 180 to X 280, with the Switch
                // text 20 pixels above the line.
                p1 = new Point(_fxStartP1.X + 20, _fxStartP1.Y - 10 + _fxSBHeight);
                p2 = new Point(_fxStartP1.X + 30, _fxStartP1.Y + _fxSBHeight);
                p3 = new Point(_fxStartP1.X + 120, _fxStartP1.Y + _fxSBHeight);

                ps = new System.Drawing.Point[]
				{
					p1,
					p2,
                    p3
				};
                g.DrawCurve(_p, ps, 0);

                p1 = new Point(_fxStartP1.X + 10, _fxStartP1.Y + _fxSBHeight - 20);
                g.DrawString(switchMes, _font, _bru, p1);


                //第二条线
                p1 = new Point(_fxStartP2.X, _fxStartP2.Y);
                p2 = new Point(_fxStartP2.X, _fxStartP2.Y + _fxSBHeight);
                p3 = new Point(_fxStartP2.X + 120, _fxStartP2.Y + _fxSBHeight);

                ps = new System.Drawing.Point[]
				{
					p1,
					p2,
                    p3
				};
                g.DrawCurve(_p, ps, 0);
                System.Drawing.Point p = new Point(_fxStartP1.X + 60, _fxStartP1.Y - 30 + _fxSBHeight);
                g.DrawString(l, _font, _bru, p);

                //开始画设备
                _fxSbStartP1 = new Point(_fxStartP1.X + 120, _fxStartP1.Y + _fxSBHeight);
                // Stores the block's equipment start points in the shared fields so the loop below
                // can offset rows from them.
                _fxSbStartP2 = new Point(_fxStartP2.X + 120, _fxStartP2.Y + _fxSBHeight);
                _fxequipHeight = 0;
                // The first row (offset 0) continues straight from the switch. Later rows drop 50,
                // 100, … pixels before turning right.
                foreach (CalResultItem equip in item.Cal_GroupEquipsItems)
                {
                    string sbName = equip.Name;
                    string leads = equip.Lead;
                    p1 = new System.Drawing.Point(_fxSbStartP1.X, _fxSbStartP1.Y);
                    p2 = new System.Drawing.Point(_fxSbStartP1.X, _fxSbStartP1.Y + _fxequipHeight);
                    p3 = new System.Drawing.Point(_fxSbStartP1.X + 120, _fxSbStartP1.Y + _fxequipHeight);

                    ps = new System.Drawing.Point[]
				    {
					    p1,
					    p2,
                        p3
				    };
                    g.DrawCurve(_p, ps, 0);

                    //第二条线
                    p1 = new System.Drawing.Point(_fxSbStartP2.X, _fxSbStartP2.Y);
                    p2 = new System.Drawing.Point(_fxSbStartP2.X, _fxSbStartP2.Y + _fxequipHeight);
                    p3 = new System.Drawing.Point(_fxSbStartP2.X + 140, _fxSbStartP2.Y + _fxequipHeight);
                    ps = new System.Drawing.Point[]
				    {
					    p1,
					    p2,
                        p3
				    };
                    g.DrawCurve(_p, ps, 0);

                    p1 = new System.Drawing.Point(_fxSbStartP1.X + 15, _fxSbStartP1.Y - 15 + _fxequipHeight);
                    g.DrawString(leads, _font, _bru, p1);

                    // The box starts 5 pixels above its row's wire. With _fxSBHeight 0, the first
                    // box is at (400, 55).
                    p1 = new Point(_fxSbStartP1.X + 120, _fxSbStartP1.Y - 5 + _fxequipHeight);
                    int width = 80;
                    int height = 30;
                    System.Drawing.Rectangle r = new System.Drawing.Rectangle(p1, new System.Drawing.Size(width, height));
                    g.DrawRectangle(_p, r);

                    p1 = new System.Drawing.Point(_fxSbStartP1.X + 120, _fxSbStartP1.Y + 5 + _fxequipHeight);
                    g.DrawString(sbName, _font, _bru, p1);

                    p1 = new System.Drawing.Point(_fxSbStartP1.X, _fxSbStartP1.Y + 5 + _fxequipHeight);
                    g.DrawString(peName, _font, _bru, p1);

                    _fxequipHeight += 50;
                }

                // The next block in the same FX picture starts below this block's rows. For
                // example, two rows add 100.
                _fxSBHeight += _fxequipHeight;
            }
            catch (Exception ex)
            {
                ILog log = LogManager.GetLogger("BookFormetString");
                log.Error(ex);
            }
        }
        /// <summary>
        /// Draws the FX box's incoming feed at Y 60, with a switch blade ending at X 160 and a PE
        /// line at Y 80, using fixed coordinates only.
        /// </summary>
        private static void DrawFXLine(System.Drawing.Graphics g, CalResultItem fxItem)
        {
            try
            {
                string peName = "PE线";
                string l = fxItem.Lead;
                string s = fxItem.Switch;
                System.Drawing.Point p = new Point(20, 60);
                System.Drawing.Point p1 = new Point(120, 60);
                g.DrawLine(_p, p, p1);
                p = new Point(22, 45);
                g.DrawString(l, _font, _bru, p);

                System.Drawing.Point[] ps = new System.Drawing.Point[]
				{
					new System.Drawing.Point(120, 50),
					new System.Drawing.Point(130, 60),
                    new System.Drawing.Point(160,60)
				};
                // Tension 0 gives a blade from (120, 50) to (130, 60), then a straight wire to
                // 160.
                g.DrawCurve(_p, ps, 0);
                p = new System.Drawing.Point(120, 30);
                g.DrawString(s, _font, _bru, p);

                p = new Point(20, 80);
                p1 = new Point(160, 80);
                g.DrawLine(_p, p, p1);
                p = new Point(24, 65);
                g.DrawString(peName, _font, _bru, p);
            }
            catch (Exception ex)
            {
                ILog log = LogManager.GetLogger("BookFormetString");
                log.Error(ex);
            }
        }

        /// <summary>
        /// 计算分线箱的图片的长宽
        /// </summary>
        private static void CalFXImageWidthAndHeight(List<CalResultItem> items)
        {
            // Width is fixed at 600. Height is 55 per SB item and 100 per FX item; other items add
            // nothing. For example, two SB items and one FX item give 210.
            _width = 600;
            _height = 0;
            foreach (CalResultItem item in items)
            {
                // Equipment rows drawn by DrawFXSB come from Cal_GroupEquipsItems, while this
                // count uses SB items in the group list.
                if (item.NodeType == EnumNodeType.SBNode)
                {
                    _height += 55;
                }
                else if (item.NodeType == EnumNodeType.FXNODE)
                {
                    _height += 100;
                }
            }
        }
        /// <summary>
        /// 换里面的设备
        /// </summary>
        /// <param name="item"></param>
        private static void DrawFXSBImage(CalResultItem item)
        {
            // Produces one 600×150 picture per equipment item under the given FXTOSB item, each
            // registered under its own key.
            try
            {
                string na = string.Empty;
                // With no equipment items, nothing is added to _datas or _formatStr.
                foreach (CalResultItem equip in item.Cal_GroupEquipsItems)
                {
                    // Size is reset on every pass because DrawEquipImage reads _width and _height
                    // to place its caption.
                    _width = 600;
                    _height = 150;
                    _fxToEquipImage = new System.Drawing.Bitmap(_width, _height);
                    _g = System.Drawing.Graphics.FromImage(_fxToEquipImage);
                    _g.Clear(System.Drawing.Color.White);
                    // "FXTOSBImage" keys keep equipment pictures distinct from the "FXImage" keys
                    // of FX pictures.
                    string tag = System.Guid.NewGuid().ToString();
                    _tag = "FXTOSBImage" + tag;
                    DrawEquipImage(_g, equip, item);
                    _g.Dispose();

                    KeyImage kImg = new KeyImage(_tag, _fxToEquipImage);
                    _datas.Add(kImg);

                    // Equipment markers are separated by a newline, unlike FX markers.
                    _formatStr = _formatStr + "\n[[@" + _tag + "]]";

                    // Only the field is cleared; the bitmap stays referenced by the KeyImage
                    // stored above.
                    _fxToEquipImage = null;
                }
            }
            catch (Exception ex)
            {
                ILog log = LogManager.GetLogger("BookFormetString");
                log.Error(ex);
            }
        }

        /// <summary>
        /// Draws one equipment circuit on a fixed layout: feed and lead label at the left, two
        /// switch blades, an optional fuse box, and a load box at (400, 55). A thick frame around
        /// the protective devices sits at (100, 20), and the FXTOSB item's name is the caption.
        /// </summary>
        private static void DrawEquipImage(System.Drawing.Graphics g, CalResultItem equip, CalResultItem fxsb)//fxsb是分线箱
        {
            try
            {
                string sbName = equip.Name;
                string peName = "PE线";
                string l = equip.Lead;
                string s = equip.Switch;//开关
                string s1 = equip.LeakagePro;
                string f = equip.Fusion;
                System.Drawing.Point p = new Point(20, 60);
                System.Drawing.Point p1 = new Point(120, 60);
                g.DrawLine(_p, p, p1);
                // Two blades with tension 0: 120→260 carries the Switch text, and 260→400 carries
                // the LeakagePro text.
                System.Drawing.Point[] ps = new System.Drawing.Point[]
				{
					new System.Drawing.Point(120, 50),
					new System.Drawing.Point(130, 60),
                    new System.Drawing.Point(260,60)
				};
                g.DrawCurve(_p, ps, 0);
                ps = new System.Drawing.Point[]
				{
					new System.Drawing.Point(260, 50),
					new System.Drawing.Point(270, 60),
                    new System.Drawing.Point(400,60)
				};
                g.DrawCurve(_p, ps, 0);

                p = new Point(20, 80);
                p1 = new Point(400, 80);
                g.DrawLine(_p, p, p1);

                // Load box, 80×30, at the right end where the phase line meets it at Y 60.
                p = new Point(400, 55);
                System.Drawing.Rectangle r = new System.Drawing.Rectangle(p, new System.Drawing.Size(80, 30));
                g.DrawRectangle(_p, r);

                p = new Point(22, 45);
                g.DrawString(l, _font, _bru, p);

                p = new Point(100, 35);
                g.DrawString(s, _font, _bru, p);

                //熔断器

                if (f != string.Empty && f != null)
                {
                    // Reached only when Fusion is non-null and non-empty. An 80×20 box with the
                    // fuse text above it is then drawn over the first wire.
                    p = new Point(155, 50);
                    r = new System.Drawing.Rectangle(p, new System.Drawing.Size(80, 20));
                    g.DrawRectangle(_p, r);

                    p = new Point(165, 35);
                    g.DrawString(f, _font, _bru, p);
                }


                p = new Point(250, 35);
                g.DrawString(s1, _font, _bru, p);

                p = new Point(300, 45);
                g.DrawString(l, _font, _bru, p);

                p = new Point(400, 65);
                // A count above 1 is appended. For example, Name "M" with Count 3 shows "M(3)"; a
                // count of 1 or less shows the plain name.
                if (equip.Count > 1)
                {
                    sbName = equip.Name + "(" + equip.Count + ")";
                }
                g.DrawString(sbName, _font, _bru, p);

                p = new Point(22, 65);
                g.DrawString(peName, _font, _bru, p);//前一个设备PE

                p = new Point(340, 65);
                g.DrawString(peName, _font, _bru, p);//后一个设备PE

                // A 2-pixel frame, 200×90, encloses the switch and fuse area from X 100 to 300.
                p = new Point(100, 20);
                r = new System.Drawing.Rectangle(p, new System.Drawing.Size(200, 90));
                System.Drawing.Pen pen = new Pen(Color.Black, 2);
                g.DrawRectangle(pen, r);

                System.Drawing.Point p2;
                System.Drawing.Font font;
                // With the 600×150 canvas set by DrawFXSBImage, the caption lands at (150, 130).
                p2 = new Point(_width / 4, _height - 20);
                font = new System.Drawing.Font("宋体", 10, FontStyle.Bold);
                g.DrawString(fxsb.Name, font, _bru, p2);
                pen.Dispose();
                font.Dispose();
            }
            catch (Exception ex)
            {
                ILog log = LogManager.GetLogger("BookFormetString");
                log.Error(ex);
            }
        }

        /// <summary>
        /// Sets a fixed 600×100 canvas size and draws nothing.
        /// </summary>
        private static void CalFXSBWidthAndHeight()
        {
            _width = 600;
            _height = 100;
        }
    }


    /// <summary>
    /// Pairs a picture with the key written into the marker text. GetByTag compares KeyFlag by
    /// exact string equality.
    /// </summary>
    public class KeyImage
    {
        private string _keyFlag = string.Empty;

        private System.Drawing.Image _img = null;

        public string KeyFlag
        {
            get { return _keyFlag; }
            set { _keyFlag = value; }
        }
        public System.Drawing.Image Img
        {
            get { return _img; }
            set { _img = value; }
        }
        /// <summary>
        /// Stores both values as given; no copy or null check is made.
        /// </summary>
        public KeyImage(string k, System.Drawing.Image i)
        {
            _keyFlag = k;
            _img = i;
        }

        /// <summary>
        /// Leaves KeyFlag as the empty string and Img as null until the properties are set.
        /// </summary>
        public KeyImage()
        { 
        }
    }
}

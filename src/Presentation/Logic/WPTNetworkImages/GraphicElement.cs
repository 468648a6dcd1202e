/*
 * Renders a network's device tree into a bitmap. DrawNetwork walks out from the root device one
 * level at a time, creating a GraphicLevel per ring of next-hop devices and a GraphicElement per
 * device. It draws each element at a slot derived from its level and its index among
 * non-duplicates, with an arrow to its parent. The font and pen are static and shared, so each
 * element switches them to the portrait or landscape sizes before drawing.
 */
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace EvnoTec.Presentation.Logic.WPTNetworkImages
{
    /// <summary>
    /// One placement of a device; x and y are set by Draw or Draw_LS and read by children and
    /// duplicates to aim their arrows.
    /// </summary>
    public class GraphicElement
    {
        public GraphicElement parentElement;
        /// <summary>
        /// When set, the first element drawn for the same device; this element then draws only an
        /// arrow and is not expanded into children.
        /// </summary>
        public GraphicElement duplicateElement;
        public GraphicLevel parentLevel;
        public NWDevice device;

        public int x;
        public int y;

        /// <summary>
        /// Slot within the level counting only non-duplicates; the draw methods turn it into an
        /// offset of squares plus gaps.
        /// </summary>
        public int deviceIndexNoDuplicates;

        public GraphicElement(GraphicElement prtElement,
            NWDevice dvc, GraphicLevel prtLevel)
        {
            parentElement = prtElement;
            parentLevel = prtLevel;
            device = dvc;
        }

        private static Font ft = new Font("Arial", 16);
        private static SolidBrush bsh = new SolidBrush(Color.Black);
        private static Pen pen = new Pen(Color.Black, 2f);

        static GraphicElement()
        {
            pen.EndCap = LineCap.Custom;
            pen.CustomEndCap = new AdjustableArrowCap(4, 6);
        }

        /// <summary>
        /// Restores the portrait sizes. The size checks mean DrawNetwork's call before every
        /// element rebuilds the font and cap at most once per switch; the old font is disposed
        /// first.
        /// </summary>
        public void SetFraphicConstants()
        {
            if (ft.Size != 16)
            {
                ft.Dispose();
                ft = new Font("Arial", 16);
            }

            if (pen.Width != 2f)
            {
                pen.Width = 2f;
                pen.CustomEndCap = new AdjustableArrowCap(5, 7.5f);
            }
        }

        /// <summary>
        /// Landscape counterpart of SetFraphicConstants, acting only while the portrait sizes are
        /// in place.
        /// </summary>
        public void ChangeToLSConstants()
        {
            if (ft.Size == 16)
            {
                ft.Dispose();
                ft = new Font("Arial", 11);
            }

            if (pen.Width == 2f)
            {
                pen.Width = 1.5f;
                pen.CustomEndCap = new AdjustableArrowCap(4, 6);
            }
        }

        public void Draw(Graphics grBase)
        {
            // A duplicate draws just an arrow from the bottom of the device's first drawing to the
            // top of this element's parent. FindDuplicate returns that earliest element, which
            // DrawNetwork draws before any later one, so its x and y are already set.
            if (duplicateElement != null)
            {
                grBase.DrawLine(pen,
                    duplicateElement.x + 25, duplicateElement.y + GraphicConst.DeviceSquare,
                    parentElement.x + 25, parentElement.y
                    );
                return;
            }

            Bitmap elementBitmap;
            if (device is NWRWAL)
                elementBitmap = Properties.Resources.RWAL;
            else
                elementBitmap = Properties.Resources.HUSB;

            Graphics grElement = Graphics.FromImage(elementBitmap);

            // At least two uppercase hex digits, e.g. ID 10 gives 0A and ID 300 gives 12C.
            grElement.DrawString(device.ID.ToString("X2"), ft, bsh, 9.0f, 13.5f);

            // Slot n starts n squares plus n gaps right of the level's centred left edge.
            x = parentLevel.xStart + (deviceIndexNoDuplicates * GraphicConst.DeviceSquare) +
                (deviceIndexNoDuplicates * GraphicConst.DeviceBufferX);
            y = parentLevel.yStart;

            grBase.DrawImage(elementBitmap, x, y);
            grElement.Dispose();
            elementBitmap.Dispose();

            // The parent's level index is one lower, so its y is larger: the arrow runs from this
            // element's bottom edge down to the parent's top edge.
            if (parentElement != null)
            {
                grBase.DrawLine(pen,
                    x + 25, y + GraphicConst.DeviceSquare,
                    parentElement.x + 25, parentElement.y
                    );
            }
        }

        /// <summary>
        /// Landscape variant: levels become columns and elements of a level are stacked vertically;
        /// arrows run from the element's right edge to the parent's left edge, with the same
        /// duplicate rule as Draw.
        /// </summary>
        public void Draw_LS(Graphics grBase)
        {
            if (duplicateElement != null)
            {
                grBase.DrawLine(pen,
                    duplicateElement.x + GraphicConst.DeviceSquare30, duplicateElement.y + 15,
                    parentElement.x, parentElement.y + 15
                    );
                return;
            }

            Bitmap elementBitmap;
            if (device is NWRWAL)
                elementBitmap = Properties.Resources.RWAL30;
            else
                elementBitmap = Properties.Resources.HUSB30;

            Graphics grElement = Graphics.FromImage(elementBitmap);

            grElement.DrawString(device.ID.ToString("X2"), ft, bsh, 4.0f, 7.0f);

            x = parentLevel.xStart_LS;
            y = parentLevel.yStart_LS + (deviceIndexNoDuplicates * GraphicConst.DeviceSquare30) +
                (deviceIndexNoDuplicates*GraphicConst.DeviceBufferY_LS);

            grBase.DrawImage(elementBitmap, x, y);
            grElement.Dispose();
            elementBitmap.Dispose();

            if (parentElement != null)
            {
                grBase.DrawLine(pen,
                    x + GraphicConst.DeviceSquare30, y + 15,
                    parentElement.x, parentElement.y + 15
                    );
            }
        }
    }

    /// <summary>
    /// One ring of the tree. Its start coordinates are recomputed on each read from the level
    /// number and the current non-duplicate count, so they are only right once the level is filled.
    /// </summary>
    public class GraphicLevel
    {
        public int graphLevel;
        /// <summary>
        /// Centres the row: the total width of non-duplicate squares and the gaps between them is
        /// subtracted from the base width and halved; three elements with one duplicate give two
        /// squares and one gap.
        /// </summary>
        public int xStart
        {
            get {

                int len = CountNoDuplicates * GraphicConst.DeviceSquare +
                (CountNoDuplicates - 1) * GraphicConst.DeviceBufferX;
                return (GraphicConst.BaseWidth - len) / 2;
                
            }
        }

        /// <summary>
        /// Level 0 sits one square plus one gap above the bottom of the base image; each deeper
        /// level sits one square plus gap higher.
        /// </summary>
        public int yStart
        {
            get
            {
                return GraphicConst.BaseHeight - ((graphLevel + 1) * GraphicConst.DeviceSquare + (graphLevel + 1) * GraphicConst.DeviceBufferY);
            }
        }

        /// <summary>
        /// Landscape mirror of yStart: level 0 takes the column nearest x = 700 and each deeper
        /// level moves one smaller square plus gap left.
        /// </summary>
        public int xStart_LS
        {
            get
            {
                int val = 700 - ((graphLevel + 1) * GraphicConst.DeviceSquare30 + (graphLevel + 1) * GraphicConst.DeviceBufferX_LS);
                return val + 4;
            }
        }

        public int yStart_LS
        {
            get
            {
                int len = CountNoDuplicates * GraphicConst.DeviceSquare30 + (CountNoDuplicates - 1) * GraphicConst.DeviceBufferY_LS;
                return (GraphicConst.BaseHeight_LS - len) / 2;
            }
        }

        public int CountWithDuplicates
        {
            get
            {
                return grpElements.Count;
            }
        }

        public int CountNoDuplicates
        {
            get
            {
                int count = 0;

                for (int i = 0; i < grpElements.Count; i++)
                {
                    if (((GraphicElement)grpElements[i]).duplicateElement == null)
                        count++;
                }

                return count;
            }
        }

        /// <summary>
        /// Next free slot for Add(GraphicElement), shared by all parents expanded into this level
        /// and advanced only for non-duplicates. For children A, B, C where B was seen before, A
        /// gets slot 0 and C slot 1; B also carries 1 but is never placed by it.
        /// </summary>
        private int lastDeviceIndex;

        public ArrayList grpElements = new ArrayList();

        public GraphicLevel(int level)
        {
            graphLevel = level;
        }

        public void Add(NWDevice device)
        {
            GraphicElement element = new GraphicElement(null, device, this);
            element.deviceIndexNoDuplicates = grpElements.Count;

            grpElements.Add(element);
        }

        /// <summary>
        /// Adds one element per next-hop device of the parent. The duplicate lookup runs before the
        /// element is appended, so it never matches itself, yet it sees earlier elements of this
        /// level because DrawNetwork registers the level in grpLevels before filling it.
        /// </summary>
        public void Add(GraphicElement parent)
        {
            ArrayList nextRWALs = parent.device.nextRWALOutFromHUSB;

            for (int i = 0; i < nextRWALs.Count; i++)
            {
                GraphicElement newElement =
                    new GraphicElement(parent, (NWDevice)(nextRWALs[i]), this);
                newElement.deviceIndexNoDuplicates = lastDeviceIndex;

                GraphicElement duplicateElement =
                    GraphicEngine.FindDuplicate(newElement);

                if (duplicateElement != null)
                {
                    newElement.duplicateElement = duplicateElement;
                }
                else
                {
                    lastDeviceIndex++;
                }

                grpElements.Add(newElement);
            }
        }
    }

    /// <summary>
    /// grpLevels is static and rebuilt by each DrawNetwork call; FindDuplicate searches it, so it
    /// only gives results during such a call.
    /// </summary>
    public class GraphicEngine
    {
        private static System.Drawing.Font ft = new System.Drawing.Font("Arial", 10);
        private static SolidBrush bsh = new SolidBrush(Color.Black);

        private static ArrayList grpLevels;

        /// <summary>
        /// Matches by object reference, not ID. Levels and elements are scanned in the order they
        /// were appended, so the hit is the device's earliest element, which is never itself a
        /// duplicate.
        /// </summary>
        public static GraphicElement FindDuplicate(GraphicElement element)
        {
            for (int i = 0; i < grpLevels.Count; i++)
            {
                GraphicLevel lvl = (GraphicLevel)(grpLevels[i]);

                for (int j = 0; j < lvl.grpElements.Count; j++)
                {
                    GraphicElement curElement = (GraphicElement)(lvl.grpElements[j]);

                    if (curElement.device == element.device)
                    {
                        return curElement;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Portrait-only drawing. Each pass expands every non-duplicate element of the current
        /// level into a new level, then draws the current one. Duplicates are never expanded, so
        /// each device gets children at most once and the loop ends at the first empty level even
        /// if next-hop lists form a cycle. An ArgumentException shows a message and returns null.
        /// </summary>
        public static Bitmap DrawNetwork(Networks network)
        {
            try
            {
                grpLevels = new ArrayList();

                Bitmap imgBase;
                imgBase = imgBase = Properties.Resources.Base;

                Graphics grBase = Graphics.FromImage(imgBase);
                grBase.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

                grBase.DrawString("Start Time: " + network.dtStartTime.ToString(),
                    ft, bsh, 0, 0.5f);

                grBase.DrawString("Visible RWALs: " + network.numVisibleRWALs.ToString(),
                    ft, bsh, 0, 15);

                GraphicLevel curLevel = new GraphicLevel(grpLevels.Count);
                curLevel.Add(network.networkHUSB);
                grpLevels.Add(curLevel);

                while (curLevel.CountWithDuplicates > 0)
                {
                    GraphicLevel newLevel = new GraphicLevel(grpLevels.Count);
                    grpLevels.Add(newLevel);

                    for (int j = 0; j < curLevel.grpElements.Count; j++)
                    {
                        GraphicElement basedElement = (GraphicElement)(curLevel.grpElements[j]);

                        if (basedElement.duplicateElement == null)
                        {
                            newLevel.Add(basedElement);
                        }

                        // the portrait font and pen, also after a landscape drawing
                        basedElement.SetFraphicConstants();
                        basedElement.Draw(grBase);
                    }

                    curLevel = newLevel;
                }

                grBase.Dispose();
                return imgBase;
            }
            catch (System.ArgumentException)
            {
                MessageBox.Show("There was an error.Check the path to the image file.");
            }

            return null;
        }

        /// <summary>
        /// Same walk as the portrait overload; the orientation picks the base image and whether
        /// elements use the landscape constants and Draw_LS.
        /// </summary>
        public static Bitmap DrawNetwork(Networks network, Graph_Orientation orienation)
        {
            try
            {
                grpLevels = new ArrayList();

                Bitmap imgBase = null;
                if (orienation == Graph_Orientation.Landscape)
                {
                    imgBase = Properties.Resources.LSBase;
                }
                else
                {
                    imgBase = Properties.Resources.Base;
                }

                Graphics grBase = Graphics.FromImage(imgBase);
                grBase.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

                grBase.DrawString("Start Time: " + network.dtStartTime.ToString(),
                    ft, bsh, 0, 0.5f);

                grBase.DrawString("Visible RWALs: " + network.numVisibleRWALs.ToString(),
                    ft, bsh, 0, 15);

                GraphicLevel curLevel = new GraphicLevel(grpLevels.Count);
                curLevel.Add(network.networkHUSB);
                grpLevels.Add(curLevel);

                while (curLevel.CountWithDuplicates > 0)
                {
                    GraphicLevel newLevel = new GraphicLevel(grpLevels.Count);
                    grpLevels.Add(newLevel);

                    for (int j = 0; j < curLevel.grpElements.Count; j++)
                    {
                        GraphicElement basedElement = (GraphicElement)(curLevel.grpElements[j]);

                        if (basedElement.duplicateElement == null)
                        {
                            newLevel.Add(basedElement);
                        }

                        if (orienation == Graph_Orientation.Landscape)
                        {
                            basedElement.ChangeToLSConstants();
                            basedElement.Draw_LS(grBase);
                        }
                        else
                        {
                            basedElement.SetFraphicConstants();
                            basedElement.Draw(grBase);
                        }
                    }

                    curLevel = newLevel;
                }

                grBase.Dispose();
                return imgBase;
            }
            catch (System.ArgumentException)
            {
                MessageBox.Show("There was an error.Check the path to the image file.");
            }

            return null;
        }
    }
}

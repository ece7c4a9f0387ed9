/*
 * Lets the user drag a rectangle over a frozen, dimmed copy of the primary screen, then saves that
 * region as a PNG in the temp folder. On Shown the form hides itself and captures the screen
 * twice: once as a clean copy, and once at half alpha as the dim backdrop. It then shows itself
 * over them. A 50 ms timer moves the crosshair, starts the selection when the left button is down,
 * redraws the undimmed area from the clean copy, and closes the form when the button is released.
 * FormClosed crops the clean copy, writes the file, and reports its path and top-left corner
 * through GloVar.
 */
using System;
using System.Drawing; // Font, Graphics, Color, Point, Image
using System.Drawing.Imaging; // ColorMatrix
using System.IO; // GetTempPath()
using System.Windows.Forms;
using PickUpTool.Properties;

namespace ComputerVisionAPI
{
    public partial class frmCapture : Form
    {
        /// <summary>
        /// Tick count, used only to hide the cancel hint after 1.5 seconds.
        /// </summary>
        int intTimer50msCnt = 0;

        /// <summary>
        /// Selection start and end in screen pixels, where -1 means not set; FormClosed saves only
        /// when both X values are set.
        /// </summary>
        int intSelStaPosX = -1;
        int intSelStaPosY = -1;
        int intSelEndPosX = -1;
        int intSelEndPosY = -1;
        /// <summary>
        /// Working canvas shown in picSelected: clean screen pixels plus the red frame, redrawn on
        /// each tick.
        /// </summary>
        Bitmap bmp = new Bitmap(Screen.PrimaryScreen.Bounds.Width, Screen.PrimaryScreen.Bounds.Height);
        /// <summary>
        /// Unmarked screen copy, the source for each redraw and for the final crop.
        /// </summary>
        Bitmap bmpCln = new Bitmap(Screen.PrimaryScreen.Bounds.Width, Screen.PrimaryScreen.Bounds.Height);
        /// <summary>
        /// Half-transparent screen copy that the three background boxes share as the dimmed
        /// backdrop.
        /// </summary>
        Bitmap bmp2 = new Bitmap(Screen.PrimaryScreen.Bounds.Width, Screen.PrimaryScreen.Bounds.Height);
        Graphics g;
        Graphics g2;

        public frmCapture()
        {
            InitializeComponent();
        }

        private void frmCapture_Load(object sender, EventArgs e)
        {
            // Cleared first, so a cancelled or empty selection leaves no file path behind.
            GloVar.ScreenCaptureFile = "";
            Console.WriteLine(Path.GetTempPath());
            g = Graphics.FromImage(bmp);
            g2 = Graphics.FromImage(bmp2);
            // The backdrop covers the whole form; the top and left strips get their other
            // dimension on each tick once a selection starts.
            picBackground.Top = this.Top;
            picBackground.Left = this.Left;
            picBackground.Height = this.Height;
            picBackground.Width = this.Width;
            picBackgroundTop.Top = this.Top;
            picBackgroundTop.Left = this.Left;
            picBackgroundTop.Width = this.Width;
            picBackgroundLeft.Top = this.Top;
            picBackgroundLeft.Left = this.Left;
            picBackgroundLeft.Height = this.Height;
            // Kept at the form origin, so as the timer grows it, its width and height equal the
            // right and bottom edges of the selection.
            picSelected.Top = 0;
            picSelected.Left = 0;
            picSelected.Height = 0;
            picSelected.Width = 0;
            lblHorizontalLine.Left = 0;
            lblHorizontalLine.Width = this.Width;
            lblVerticalLine.Top = 0;
            lblVerticalLine.Height = this.Height;
            // Centres the hint horizontally, a fifth of the way down the form.
            lblHowToCancel.Top = (this.Height / 5);
            lblHowToCancel.Left = ((this.Width / 2) - (lblHowToCancel.Width / 2));
            lblHowToCancel.Visible = true;
            tmrTimer50ms.Enabled = true;
        }

        private void frmCapture_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Both X values are set only after a selection was started and the button released;
            // Esc leaves the end at -1.
            if ((intSelStaPosX != -1) && (intSelEndPosX != -1))
            {
                int intLeft;
                int intTop;
                int intRight;
                int intBottom;
                Rectangle r;
                Bitmap bmpTrm;
                string strSavePath;

                intLeft = Math.Min(intSelStaPosX, intSelEndPosX);
                intTop = Math.Min(intSelStaPosY, intSelEndPosY);
                intRight = Math.Max(intSelStaPosX, intSelEndPosX);
                intBottom = Math.Max(intSelStaPosY, intSelEndPosY);
                // A click without movement gives zero width or height, and then nothing is saved.
                if (((intRight - intLeft) != 0) && ((intBottom - intTop) != 0))
                {
                    r = new Rectangle(intLeft, intTop, intRight - intLeft, intBottom - intTop);
                    // Cropped from bmpCln, so the red frame and the dimming are not in the file.
                    bmpTrm = bmpCln.Clone(r, bmpCln.PixelFormat);
                    strSavePath = Path.GetTempPath() + GloVar.WorkImageFileName + ".png";
                    bmpTrm.Save(strSavePath, System.Drawing.Imaging.ImageFormat.Png);
                    bmpTrm.Dispose();
                    // The crop's top-left corner in screen pixels is published along with the
                    // path.
                    GloVar.ScreenCaptureX = intLeft;
                    GloVar.ScreenCaptureY = intTop;
                    GloVar.ScreenCaptureFile = strSavePath;
                    Console.WriteLine(strSavePath);
                }
            }
            g.Dispose();
            g2.Dispose();
            bmp.Dispose();
            bmp2.Dispose();
            bmpCln.Dispose();
        }

        private void frmCapture_Shown(object sender, EventArgs e)
        {
            // Mono raises Shown again each time Visible turns true (below), so the handler
            // unsubscribes itself to run once, as on .NET.
            this.Shown -= frmCapture_Shown;
            this.Visible = false;
            // Under Mono the hide reaches the X server only when the message loop runs, so it is
            // run once before the copy.
            Application.DoEvents();
            // Taken while the form is hidden, so the capture shows the desktop without this
            // overlay.
            g.CopyFromScreen(new Point(0, 0), new Point(0, 0), bmp.Size);
            // Replaces the field-initialised bitmap with an independent copy of the capture before
            // bmp gets drawn on.
            bmpCln.Dispose();
            bmpCln = (Bitmap)bmp.Clone();
            picSelected.Image = bmp;

            // Create 50% transparent screen image
            Rectangle scrsize = Screen.PrimaryScreen.Bounds;
            // Second capture at 32bpp ARGB, so its alpha channel can be scaled by the colour
            // matrix.
            Image scrImage = new Bitmap(scrsize.Width, scrsize.Height, PixelFormat.Format32bppArgb);
            using (Graphics gImg = Graphics.FromImage(scrImage))
            {
                gImg.CopyFromScreen(scrsize.X, scrsize.Y, 0, 0, scrsize.Size, CopyPixelOperation.SourceCopy);
            }
            // Create a matrix
            ColorMatrix cm = new ColorMatrix();
            // Rewriting the elements of the matrix
            // Only Alpha is reduced
            cm.Matrix00 = 1.0f;
            cm.Matrix11 = 1.0f;
            cm.Matrix22 = 1.0f;
            cm.Matrix33 = 0.5f;   // You can change the ratio by changing the value
            cm.Matrix44 = 1.0f;
            // Create ImageAttributes
            ImageAttributes ia = new ImageAttributes();
            // Set the matrix
            ia.SetColorMatrix(cm);
            // Drawn into bmp2 once, so the boxes show a fixed dimmed image that is not recomputed
            // on each tick.
            g2.DrawImage(scrImage, new Rectangle(0, 0, scrImage.Width, scrImage.Height), 0, 0, scrImage.Width, scrImage.Height, GraphicsUnit.Pixel, ia);
            scrImage.Dispose();
            picBackground.Image = bmp2;
            picBackgroundTop.Image = bmp2;
            picBackgroundLeft.Image = bmp2;
            this.Visible = true;
        }

        private void tmrTimer50ms_Tick(object sender, EventArgs e)
        {
            int intPX;
            int intPY;
            Rectangle r1;
            Rectangle r2;
            Pen pen;

            // This guard stops the counter from overflowing if the form stays open a long time.
            if (intTimer50msCnt < Int32.MaxValue)
            {
                intTimer50msCnt++;
                // With the 50 ms interval this is 30 ticks, or 1.5 seconds.
                if (intTimer50msCnt >= (1500 / tmrTimer50ms.Interval))
                {
                    lblHowToCancel.Visible = false;
                }
            }

            // Cursor screen coordinates are used directly as form coordinates, which relies on the
            // form being borderless and maximized.
            intPX = Cursor.Position.X;
            intPY = Cursor.Position.Y;
            if (!picSelected.Visible)
            {
                lblHorizontalLine.Top = intPY;
                lblVerticalLine.Left = intPX;
                // Polling the button here lets a press anywhere start the selection, not only on
                // controls that have click handlers.
                if ((Control.MouseButtons & MouseButtons.Left) == MouseButtons.Left)
                {
                    StartSelection();
                }
            }
            else
            {
                // The right and bottom edges are the larger of the cursor and start values; for
                // example, with start (100,50) and cursor (40,200), picSelected becomes 100 by
                // 200.
                picSelected.Height = Math.Max(intPY, intSelStaPosY);
                picSelected.Width = Math.Max(intPX, intSelStaPosX);
                // The dim strips cover everything left of and above the smaller coordinate; in the
                // example the left strip is 40 wide and the top strip 50 high, which leaves
                // (40,50) to (100,200) clear.
                if (intPX >= intSelStaPosX)
                {
                    picBackgroundLeft.Width = intSelStaPosX;
                }
                else
                {
                    picBackgroundLeft.Width = intPX;
                }
                if (intPY >= intSelStaPosY)
                {
                    picBackgroundTop.Height = intSelStaPosY;
                }
                else
                {
                    picBackgroundTop.Height = intPY;
                }
                r1 = new Rectangle(picSelected.Left, picSelected.Top, picSelected.Width, picSelected.Height);
                r2 = new Rectangle(0, 0, r1.Width, r1.Height);
                // Restores clean pixels over the whole picSelected area, erasing the previous
                // tick's frame before the new one is drawn.
                g.DrawImage(bmpCln, r2, r1, GraphicsUnit.Pixel);
                pen = new Pen(Color.Red, 1.0f);
                // The minus one keeps the right and bottom edges of the one-pixel frame inside the
                // region; in the example the frame is drawn at (40,50), 59 by 149.
                g.DrawRectangle(pen, picBackgroundLeft.Width, picBackgroundTop.Height,
                    picSelected.Width - picBackgroundLeft.Width - 1,
                    picSelected.Height - picBackgroundTop.Height - 1);
                pen.Dispose();
                picSelected.Image = bmp;
                // The strips must sit above picSelected, which spans from the origin, so that they
                // dim its left and top parts.
                picBackgroundTop.BringToFront();
                picBackgroundLeft.BringToFront();
                lblHowToCancel.BringToFront();
                // Releasing the button ends the selection, and closing the form triggers the save
                // in FormClosed.
                if ((Control.MouseButtons & MouseButtons.Left) != MouseButtons.Left)
                {
                    intSelEndPosX = intPX;
                    intSelEndPosY = intPY;
                    this.Close();
                }
            }
        }

        private void picBackground_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void picBackground_Click(object sender, EventArgs e)
        {
        }

        private void frmCapture_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Esc cancels only before the selection begins.
            if ((picSelected.Visible == false) && (e.KeyChar == 27))
            {
                this.Close();
            }
        }

        private void picSelected_Click(object sender, EventArgs e)
        {
            StartSelection();
        }

        private void lblHorizontalLine_Click(object sender, EventArgs e)
        {
            StartSelection();
        }

        private void lblVerticalLine_Click(object sender, EventArgs e)
        {
            StartSelection();
        }

        /// <summary>
        /// Called by the timer and the click handlers; it records the anchor corner and switches
        /// from the crosshair to the selection display, which the timer detects through
        /// picSelected.Visible.
        /// </summary>
        private void StartSelection()
        {
            intSelStaPosX = Cursor.Position.X;
            intSelStaPosY = Cursor.Position.Y;
            lblVerticalLine.Visible = false;
            lblHorizontalLine.Visible = false;
            picSelected.Visible = true;
            picBackgroundTop.Visible = true;
            picBackgroundLeft.Visible = true;
        }
    }
}

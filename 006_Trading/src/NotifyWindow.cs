/*
 * A borderless popup that slides up from the bottom edge of the primary screen's working area
 * without taking focus, and keeps a history of messages the user can page through. SetDimensions
 * must run first: it fixes the full size, works out the client and screen hit rectangles, and adds
 * the child buttons and labels. SetPopupImage must also run before the first paint, because the
 * background is drawn from that bitmap. Each Notify call appends a MsgStruct, shows it through
 * UpdateMsg and can start viewClock, whose tick handler moves the window through Opening, Showing
 * and Closing until it hides. Hover, hold-open and click handling all compare Cursor.Position with
 * the screen-space rGlob* rectangles, and pressed flags lock the highlight to one area until the
 * mouse is released.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Collections;
using System.Runtime.InteropServices;

namespace Trading
{
    public class NotifyWindow : Form
    {
        /// <summary>
        /// WP_CLOSEBUTTON is used as the side length of btn_exit. The remaining values are passed
        /// to the local ShowWindow and SetWindowPos wrappers, which only test SW_HIDE and
        /// HWND_TOPMOST and ignore the rest.
        /// </summary>
        protected const int WP_CLOSEBUTTON = 18;
        protected const int CBS_NORMAL = 1;
        protected const int CBS_HOT = 2;
        protected const int CBS_PUSHED = 3;
        protected const int HWND_TOPMOST = -1;
        protected const int SWP_NOACTIVATE = 0x0010;
        protected const int SW_SHOWNOACTIVATE = 4;
        protected const int SW_HIDE = 0;
        /// <summary>
        /// Message history in arrival order, appended by Notify and read by index when paging.
        /// Nothing here removes entries.
        /// </summary>
        public ArrayList m_MsgList;
        public ArrayList aList;
        /// <summary>
        /// Zero-based index into m_MsgList of the message on screen. lbl_MsgCount shows msgCnt + 1
        /// over the list count, so index 2 of three messages reads "3/3".
        /// </summary>
        public int msgCnt;

        /// <summary>
        /// Owned copy of the background image made by SetPopupImage. OnPaintBackground stretches it
        /// to ActualWidth by ActualHeight.
        /// </summary>
        private Bitmap m_PopupBmp;

        public enum BackgroundStyles { BackwardDiagonalGradient = 0, ForwardDiagonalGradient, HorizontalGradient, VerticalGradient, Solid}
        /// <summary>
        /// Opening grows the window 2 px per tick, Showing waits WaitTime, Closing shrinks it 2 px
        /// per tick, and None means hidden, so the tick handler does nothing.
        /// </summary>
        public enum ClockStates { Opening = 0, Closing, Showing, None }
       
        #region 	Defs
        /// <summary>
        /// SetCloseBitmap fills these from one strip image. The size is a single frame, a third of
        /// the strip's width.
        /// </summary>
        protected Bitmap CloseBitmap;
        protected Point CloseBitmapLocation;
        protected Size CloseBitmapSize;

        public string Title;
        public Font TitleFont;
        public Font HoverFont;
        public Font TitleHoverFont;

        public BackgroundStyles BackgroundStyle;
        public Blend Blend;
        public StringFormat StringFormat;

        /// <summary>
        /// When true, the window stays in Showing and turns Closing back into Opening while the
        /// cursor is inside rGlobDisplay.
        /// </summary>
        public bool WaitOnMouseOver;

        /// <summary>
        /// Raised on mouse up over the text or title area, after the window has already been
        /// hidden.
        /// </summary>
        public event EventHandler TextClicked;
        public event EventHandler TitleClicked;

        public Color TitleColor;
        public Color TextColor;
        public Color GradientColor;
        public Color PressedColor;

        /// <summary>
        /// WaitTime is the timer interval in milliseconds while Showing. ActualHeight and
        /// ActualWidth hold the full size, because Height is animated between 0 and ActualHeight.
        /// </summary>
        public int WaitTime;
        public int ActualHeight;
        public int ActualWidth;

        public ClockStates ClockState;

        /// <summary>
        /// A pressed flag is set on mouse down over an area and cleared on mouse up. While any one
        /// is set, hovering over another area does not change the highlight.
        /// </summary>
        protected bool closePressed;
        protected bool textPressed;
        protected bool titlePressed;
        protected bool closeHot;
        protected bool textHot;
        protected bool titleHot;

        /// <summary>
        /// rClose, rText, rTitle and rDisplay are in client coordinates. Each rGlob* copy is offset
        /// by (Left, rScreen.Bottom - ActualHeight), the fully open position, so hit tests against
        /// Cursor.Position follow that position whatever the animated Top is.
        /// </summary>
        protected Rectangle rClose;
        protected Rectangle rText;
        protected Rectangle rTitle;
        protected Rectangle rDisplay;
        protected Rectangle rScreen;
        protected Rectangle rGlobClose;
        protected Rectangle rGlobText;
        protected Rectangle rGlobTitle;
        protected Rectangle rGlobDisplay;

        /// <summary>
        /// A Forms timer, so ticks run on the UI thread. Its interval switches between 1 ms for
        /// animation and WaitTime for the pause.
        /// </summary>
        protected Timer viewClock;
        #endregion

        #region	Construction
        /// <summary>
        /// Chaining to this() sets every default first, then Title and the form's Text replace
        /// them. OnPaint draws that Text into rText.
        /// </summary>
        public NotifyWindow(string title, string text) : this()
        {
            Title = title;
            Text = text;
        }


        public NotifyWindow(string text) : this()
        {
            Text = text;
        }
        #endregion

        public Button btn_BackWard = new Button();
        public Button btn_Forward = new Button();
        public Label lbl_MsgCount = new Label();
        public Label lbl_Title = new Label();
        public Label lbl_Text = new Label();
        public Button btn_icon = new Button();
        public Button btn_exit = new Button();
        
        public NotifyWindow()
        {
            m_MsgList = new ArrayList();

            viewClock = new Timer();
            viewClock.Tick += new EventHandler(viewTimer);
            // At 1 ms each tick moves the window 2 px, so the slide runs as fast as the timer can
            // fire. The timer stays off until Notify starts it.
            viewClock.Interval = 1;
            viewClock.Enabled = false;

            // initialize backward and forward enable to false
            btn_BackWard.Enabled = false;
            btn_Forward.Enabled = false;

            // User painting with double buffering and AllPaintingInWmPaint draws the background
            // and text in one buffered pass, which keeps the window from flickering as Top and
            // Height change every tick.
            SetStyle(ControlStyles.UserMouse, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);

            ShowInTaskbar = false;		// Fixed
            FormBorderStyle = FormBorderStyle.None;	// Fixed
            StartPosition = FormStartPosition.Manual;	// Fixed
            BackgroundStyle = BackgroundStyles.VerticalGradient;

            ClockState = ClockStates.None;
            TitleColor = SystemColors.ControlText;
            TextColor = SystemColors.ControlText;

            WaitOnMouseOver = true;
            WaitTime = 2000;

            Font = new System.Drawing.Font("Tahoma", 7.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));


            // The font fields start null in a new instance, so each branch runs. Order matters
            // here: HoverFont and TitleFont derive from the Font set just above, and
            // TitleHoverFont derives from TitleFont.
            if (HoverFont == null)
                HoverFont = new Font(Font, Font.Style | FontStyle.Underline);

            if (TitleFont == null)
                TitleFont = Font;

            if (TitleHoverFont == null)
                TitleHoverFont = new Font(TitleFont, TitleFont.Style | FontStyle.Underline);

            if (StringFormat == null)
            {
                // Text starts at the left, is centred vertically, and is cut at a word boundary
                // with an ellipsis when it doesn't fit the target rectangle.
                StringFormat = new StringFormat();
                StringFormat.Alignment = StringAlignment.Near;
                StringFormat.LineAlignment = StringAlignment.Center;
                StringFormat.Trimming = StringTrimming.EllipsisWord;
            }

            InitializeComponent();
        }


        /// <summary>
        /// Moves the window horizontally. It sits 10 px from the left when MdiTrading.Arabic is
        /// set; otherwise its right edge sits 11 px inside the working-area width, for example 1280
        /// - 250 - 11 = 1019 for a 250 px window. Only rDisplay and rGlobDisplay are rebuilt here,
        /// so the close, text and title hit rectangles keep the offsets from SetDimensions.
        /// </summary>
        public void ChangePosition()
        {
            rDisplay = new Rectangle(0, 0, Width, ActualHeight);
            if (MdiTrading.Arabic)
                Left = 10;
            else
                Left = rScreen.Width - Width - 11;
            rGlobDisplay = rDisplay;
            rGlobDisplay.Offset(Left, rScreen.Bottom - ActualHeight);
        }

        /// <summary>
        /// Computes the layout for a window of the given full size with the close area at
        /// (nClsbtnX, nClsbtnY). It must run before Notify and paging, which rely on rScreen,
        /// ActualWidth and the child controls it creates.
        /// </summary>
        public void SetDimensions(int nWndWidth, int nWndHeight, int nClsbtnX, int nClsbtnY)
        {
            ActualWidth = nWndWidth;
            ActualHeight = nWndHeight;

            // Working area of the screen holding the primary screen's bounds, which excludes the
            // taskbar. Height 0 with Top at its bottom leaves the window collapsed at the bottom
            // edge, ready to grow.
            rScreen = System.Windows.Forms.Screen.GetWorkingArea(Screen.PrimaryScreen.Bounds);
            Width = ActualWidth;
            Height = 0;
            Top = rScreen.Bottom;
            Left = rScreen.Width - Width - 11;

            rDisplay = new Rectangle(0, 0, Width, ActualHeight);

            rClose = new Rectangle(nClsbtnX, nClsbtnY, 13, 13);

            int _firt;
            if (Title != null)
            {
                using (Graphics fx = this.CreateGraphics())
                {
                    // The title may be at most ActualWidth - 13 - 22 wide: room for the close box
                    // plus an 11 px margin on each side. For a 250 px window that is 215 px.
                    SizeF fSize = fx.MeasureString(Title, TitleFont, (ActualWidth - rClose.Width - 22), StringFormat);
                    rTitle = new Rectangle(11, 12, (int)Math.Ceiling(fSize.Width), (int)Math.Ceiling(fSize.Height));

                    // The text starts 2 px below the title or 5 px below the close box, whichever
                    // is lower. A 12 px title at top 12 gives 26; a close box at y 5 ends at 18
                    // and gives 23; so _firt is 26.
                    _firt = (int)Math.Max(Math.Ceiling(fSize.Height + rTitle.Top + 2), rClose.Bottom + 5);
                }
            }
            else
            {
                _firt = rClose.Bottom + 1;
                // With no title, the rectangle is a 1 px placeholder at (-1, -1). rGlobTitle is
                // not offset for it, and every title hit test first checks that Title is not null.
                rTitle = new Rectangle(-1, -1, 1, 1);
            }

            //Rectangle rText:- pos of text
            rText = new Rectangle(11, _firt, ActualWidth - 22, ActualHeight - (int)((_firt) * 1.5));

            // Rect values are copied, then Offset moves each copy into screen coordinates. The
            // client rectangles stay unchanged for painting.
            rGlobClose = rClose;
            rGlobClose.Offset(Left, rScreen.Bottom - ActualHeight);
            rGlobText = rText;
            rGlobText.Offset(Left, rScreen.Bottom - ActualHeight);
            rGlobTitle = rTitle;
            if (Title != null)
                rGlobTitle.Offset(Left, rScreen.Bottom - ActualHeight);
            rGlobDisplay = rDisplay;
            rGlobDisplay.Offset(Left, rScreen.Bottom - ActualHeight);

            // Each call to AddButtons adds the child controls and attaches another set of Click
            // and hover handlers to them.
            AddButtons();
        }

        /// <summary>
        /// Every message is stored and shown at once, even when state is false; state only controls
        /// whether the window is brought up. Once SetDimensions has run, the window is raised
        /// collapsed at the bottom edge and then grows.
        /// </summary>
        public void Notify(MsgStruct msgNotifyPopup, Boolean state)
        {
            m_MsgList.Add(msgNotifyPopup);
            // Points the index at the message just added, so a third message gives index 2.
            msgCnt = m_MsgList.Count - 1;
            UpdateMsg(msgNotifyPopup);

            if (state == true)
            {
                // Switches the timer back to 1 ms in case it was waiting in Showing with the
                // WaitTime interval.
                viewClock.Interval = 1;
                // If the timer is off, this is the first show, so the window is made visible and
                // collapsed to height 0 at the bottom edge. If the timer is running but the state
                // is None, the window was hidden after a close and is reshown the same way. If it
                // is in Showing or Closing, only the state changes, so it grows back from its
                // current height.
                if (!viewClock.Enabled)
                {
                    viewClock.Start();
                    ClockState = ClockStates.Opening;
                    ShowWindow(Handle, SW_SHOWNOACTIVATE);
                    // This SetWindowPos is to keep the path
                    // The OnPaint doesn't refresh part of the path
                    // when we print B/S.
                    SetWindowPos(Handle, HWND_TOPMOST, Left, rScreen.Bottom,
                                ActualWidth, 0,
                                SWP_NOACTIVATE);
                }
                else if (ClockState == ClockStates.None)
                {
                    ShowWindow(Handle, SW_SHOWNOACTIVATE);
                    // This SetWindowPos is to keep the path
                    // The OnPaint doesn't refresh part of the path
                    // when we print B/S.
                    SetWindowPos(Handle, HWND_TOPMOST, Left, rScreen.Bottom,
                                ActualWidth, 0,
                                SWP_NOACTIVATE);
                }
                // Set on every path, so a visible window moves to Opening. From Showing, the next
                // tick snaps straight back to Showing because Top is already at the open position.
                ClockState = ClockStates.Opening;                
            }
        }

        /// <summary>
        /// Hides the window and parks the state machine in None. The timer keeps ticking, but the
        /// None case does nothing, and Notify checks for None to decide whether to show the window
        /// again.
        /// </summary>
        public void HideForm()
        {
            ShowWindow(Handle, SW_HIDE);
            ClockState = ClockStates.None;
        }


        #region	Overrides
        /// <summary>
        /// Draws the form's own Title and Text over the background. The hot flags pick the
        /// underlined fonts and the pressed flags pick PressedColor, so the drawn text reflects the
        /// mouse state after each Invalidate.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            drawCloseButton(e.Graphics);
            Font fnt;
            Color clr;

            if (Title != null)
            {
                fnt = titleHot ? TitleHoverFont : TitleFont;
                clr = titlePressed ? PressedColor : TitleColor;

                using (SolidBrush brush = new SolidBrush(clr))
                {
                    e.Graphics.DrawString(Title, fnt, brush, rTitle, StringFormat);
                }
            }

            fnt = textHot ? HoverFont : Font;
            clr = textPressed ? PressedColor : TextColor;

            using (SolidBrush brush = new SolidBrush(clr))
            {
                e.Graphics.DrawString(Text, fnt, brush, rText, StringFormat);
            }
        }

        /// <summary>
        /// Replaces the default background fill with the popup bitmap stretched to the full size,
        /// so SetPopupImage has to run before the window is first painted.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            e.Graphics.DrawImage(m_PopupBmp, 0, 0, ActualWidth, ActualHeight);
        }

        public void SetPopupImage(Image a_image)
        {
            // new Bitmap copies the image into a bitmap held by this window, so the caller's image
            // can be changed without affecting it.
            m_PopupBmp = new Bitmap(a_image);
        }

        /// <summary>
        /// Draws a bevelled frame with silver, white and dark grey lines inset 0 to 4 px from each
        /// edge. The lines use ActualHeight rather than Height, so they sit at the edges of the
        /// fully open window.
        /// </summary>
        protected virtual void drawBorder(Graphics fx)
        {
            fx.DrawRectangle(Pens.Silver, 2, 2, Width - 4, ActualHeight - 4);
            fx.DrawLine(Pens.Silver, 0, 0, Width, 0);
            fx.DrawLine(Pens.White, 0, 1, Width, 1);
            fx.DrawLine(Pens.DarkGray, 3, 3, Width - 4, 3);
            fx.DrawLine(Pens.DimGray, 4, 4, Width - 5, 4);

            fx.DrawLine(Pens.Silver, 0, 0, 0, ActualHeight);
            fx.DrawLine(Pens.White, 1, 1, 1, ActualHeight);
            fx.DrawLine(Pens.DarkGray, 3, 3, 3, ActualHeight - 4);
            fx.DrawLine(Pens.DimGray, 4, 4, 4, ActualHeight - 5);

            fx.DrawLine(Pens.DarkGray, 1, ActualHeight - 1, Width - 1, ActualHeight - 1);
            fx.DrawLine(Pens.White, 3, ActualHeight - 3, Width - 3, ActualHeight - 3);
            fx.DrawLine(Pens.Silver, 4, ActualHeight - 4, Width - 4, ActualHeight - 4);

            fx.DrawLine(Pens.DarkGray, Width - 1, 1, Width - 1, ActualHeight - 1);
            fx.DrawLine(Pens.White, Width - 3, 3, Width - 3, ActualHeight - 3);
            fx.DrawLine(Pens.Silver, Width - 4, 4, Width - 4, ActualHeight - 4);
        }

        public void SetCloseBitmap(Image image, Color transparencyColor)
        {
            CloseBitmap = new Bitmap(image);
            CloseBitmap.MakeTransparent(transparencyColor);

            // The strip is read as three equal frames side by side; a 39 px wide image gives 13 px
            // frames.
            CloseBitmapSize = new Size(CloseBitmap.Width / 3, CloseBitmap.Height);
        }

        protected virtual void drawCloseButton(Graphics fx)
        {
        }
        #endregion

        #region	Window animation and lifetime
        /// <summary>
        /// Each tick advances the state machine using rScreen.Height - ActualHeight as the fully
        /// open Top. With a working height of 1040 and ActualHeight 150, the target is 890, reached
        /// in 75 steps of 2 px from 1040.
        /// </summary>
        protected void viewTimer(object sender, EventArgs e)
        {
            switch (ClockState)
            {
                case ClockStates.Opening:
                    // Snaps to the exact target once the next step would reach or pass it, so
                    // Height ends exactly at ActualHeight even if the start was not a multiple of
                    // 2 px away.
                    if (Top - 2 <= rScreen.Height - ActualHeight)
                    {
                        Top = rScreen.Height - ActualHeight;
                        Height = ActualHeight;
                        ClockState = ClockStates.Showing;
                        // The next tick comes after WaitTime milliseconds, which is the visible
                        // pause before closing starts.
                        viewClock.Interval = WaitTime;
                    }
                    else
                    {
                        Top -= 2;
                        Height += 2;
                    }
                    break;

                case ClockStates.Showing:
                    // While the cursor stays over the window, nothing changes and the same check
                    // repeats every WaitTime ms. The window only starts closing on a tick when the
                    // cursor is outside.
                    if (WaitOnMouseOver)
                    {
                        if (!rGlobDisplay.Contains(Cursor.Position))
                        {
                            viewClock.Interval = 1;
                            ClockState = ClockStates.Closing;
                        }
                    }
                    else
                    {
                        viewClock.Interval = 1;
                        ClockState = ClockStates.Closing;
                    }

                    break;

                case ClockStates.Closing:
                    // Moving the cursor back over a closing window reverses it into Opening from
                    // its current height.
                    if (WaitOnMouseOver && rGlobDisplay.Contains(Cursor.Position))
                    {
                        viewClock.Interval = 1;
                        ClockState = ClockStates.Opening;
                    }
                    else
                    {
                        Top += 2;
                        Height -= 2;

                        // Top reaches the working-area height after as many 2 px steps as it took
                        // to open, at which point the window is hidden and the state becomes None.
                        if (Top >= rScreen.Height)
                        {
                            HideForm();
                        }
                    }

                    break;
            }
        }
        #endregion

        #region	Mouse events
        /// <summary>
        /// Hover is tested against Cursor.Position in screen coordinates, not e.Location. An area's
        /// highlight only changes when no other area is pressed.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            // Check the title field first because it can be within the text field	            
            if ((Title != null) && rGlobTitle.Contains(Cursor.Position) && !textPressed && !closePressed)
            {
                titleHot = true;
                closeHot = false;
                Invalidate();
            }
            else if (rGlobText.Contains(Cursor.Position) && !titlePressed && !closePressed)
            {
                titleHot = false;
                closeHot = false;
                Invalidate();
            }
            else if (rGlobClose.Contains(Cursor.Position) && !titlePressed && !textPressed)
            {
                closeHot = true;
                titleHot = false;
                Invalidate();
            }
            else if (textHot || titleHot || closeHot)
            {
                if (!titlePressed && !textPressed && !closePressed)
                {
                    titleHot = false;
                    closeHot = false;
                    Invalidate();
                }
            }

            base.OnMouseMove(e);
        }

        /// <summary>
        /// On a left press, the close box is tested first, then the text, then the title, and only
        /// the first match is marked pressed.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (rGlobClose.Contains(Cursor.Position))
                {
                    closePressed = true;
                    closeHot = false;
                    Invalidate();
                }
                else if (rGlobText.Contains(Cursor.Position))
                {
                    textPressed = true;
                    Invalidate();
                }
                else if ((Title != null) && rGlobTitle.Contains(Cursor.Position))
                {
                    titlePressed = true;
                    Invalidate();
                }
            }
            base.OnMouseDown(e);
        }

        /// <summary>
        /// A click acts only if the button is released inside the same area it was pressed in, so
        /// dragging off first cancels it. The window is hidden before TextClicked or TitleClicked
        /// is raised.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (closePressed)
                {
                    Cursor = Cursors.Default;
                    closePressed = false;
                    closeHot = false;
                    Invalidate();
                    if (rGlobClose.Contains(Cursor.Position))
                        HideForm();
                }
                else if (textPressed)
                {
                    Cursor = Cursors.Default;
                    textPressed = false;
                    textHot = false;
                    Invalidate();
                    if (rGlobText.Contains(Cursor.Position))
                    {
                        HideForm();
                        if (TextClicked != null)
                            TextClicked(this, new EventArgs());
                    }
                }
                else if (titlePressed)
                {
                    Cursor = Cursors.Default;
                    titlePressed = false;
                    titleHot = false;
                    Invalidate();
                    if (rGlobTitle.Contains(Cursor.Position))
                    {
                        HideForm();
                        if (TitleClicked != null)
                            TitleClicked(this, new EventArgs());
                    }
                }
            }
            base.OnMouseUp(e);
        }
        #endregion

        /// <summary>
        /// Lays out the child controls using ActualHeight and Width, so it depends on
        /// SetDimensions. With ActualHeight 150 the paging arrows and count label sit at y 130, and
        /// the forward arrow and exit button sit 20 px in from the right edge.
        /// </summary>
        public void AddButtons()
        {
            btn_BackWard.Location = new Point(10, ActualHeight - 20);
            btn_BackWard.Size = new System.Drawing.Size(6, 11);
            btn_BackWard.FlatStyle = FlatStyle.Flat;
            btn_BackWard.FlatAppearance.BorderSize = 0;
            btn_BackWard.BackColor = System.Drawing.Color.Transparent;
            btn_BackWard.BackgroundImage = Trading.Properties.Resources.new_left_faded;
            btn_BackWard.BackgroundImageLayout = ImageLayout.None;
            btn_BackWard.TabStop = false;
            btn_BackWard.Click += new EventHandler(btn_BackWard_Click);
            btn_BackWard.MouseLeave += new EventHandler(btn_BackWard_MouseLeave);
            btn_BackWard.MouseEnter += new EventHandler(btn_BackWard_MouseEnter); 
            this.Controls.Add(btn_BackWard);

            btn_Forward.Location = new Point(Width - 20, ActualHeight - 20);
            btn_Forward.Size = new System.Drawing.Size(6, 11);
            btn_Forward.FlatStyle = FlatStyle.Flat;
            btn_Forward.FlatAppearance.BorderSize = 0;
            btn_Forward.BackColor = System.Drawing.Color.Transparent;
            btn_Forward.BackgroundImage = Trading.Properties.Resources.new_right_faded;
            btn_Forward.BackgroundImageLayout = ImageLayout.None;
            btn_Forward.TabStop = false;
            btn_Forward.Click += new EventHandler(btn_Forward_Click); 
            btn_Forward.MouseLeave += new EventHandler(btn_Forward_MouseLeave);
            btn_Forward.MouseEnter += new EventHandler(btn_Forward_MouseEnter);
            this.Controls.Add(btn_Forward);


            // Turned on only once the arrows are placed; the constructor leaves them disabled
            // until then.
            btn_BackWard.Enabled = true;
            btn_Forward.Enabled = true;

            lbl_MsgCount.Location = new Point(75, ActualHeight - 20);
            lbl_MsgCount.Size = new System.Drawing.Size(80, 15); 

            // Sets the form font to the same Tahoma 7 bold as the constructor. HoverFont and
            // TitleFont were built earlier and are not rebuilt here.
            this.Font = new System.Drawing.Font("Tahoma", 7.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));


            lbl_MsgCount.BackColor = System.Drawing.Color.Transparent;
            lbl_MsgCount.ForeColor = SystemColors.ControlText;
            lbl_MsgCount.Enabled = true;
            this.Controls.Add(lbl_MsgCount);

            // Disabled, so it only shows the icon UpdateMsg picks and does not respond to clicks.
            btn_icon.Location = new Point(5, 3);
            btn_icon.Size = new System.Drawing.Size(14, 15); 
            btn_icon.FlatStyle= FlatStyle.Flat;
            btn_icon.BackColor = System.Drawing.Color.Transparent;
            btn_icon.BackgroundImageLayout = ImageLayout.Stretch;
            btn_icon.FlatAppearance.BorderSize = 0; 
            btn_icon.Enabled = false;            
            this.Controls.Add(btn_icon);

            lbl_Title.Location = new Point(30, 4);
            lbl_Title.Size = new System.Drawing.Size(120, 15); 
            lbl_Title.Font = new System.Drawing.Font("Tahoma", 7.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbl_Title.BackColor = System.Drawing.Color.Transparent;
            lbl_Title.ForeColor = SystemColors.ControlText;
            lbl_Title.Enabled = true;
            this.Controls.Add(lbl_Title);

            lbl_Text.Location = new Point(20, 30);
            // Wraps at 190 px in a fixed box down to the message count (Mono sizes an AutoSize label to one line).
            lbl_Text.Size = new Size(190, 85);
            lbl_Text.TextAlign = ContentAlignment.MiddleLeft;  
         
            lbl_Text.Font = new System.Drawing.Font("Tahoma", 7.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbl_Text.BackColor = System.Drawing.Color.Transparent;
            lbl_Text.ForeColor = SystemColors.ControlText;
            lbl_Text.Enabled = true;
            this.Controls.Add(lbl_Text);

            // An 18 px square in the top right corner whose click hides the window, the same as
            // the painted close area.
            btn_exit.Location = new Point(Width - 20, 4);
            btn_exit.Size = new System.Drawing.Size(WP_CLOSEBUTTON, WP_CLOSEBUTTON); 
            btn_exit.FlatStyle = FlatStyle.Flat;
            btn_exit.BackColor = System.Drawing.Color.Transparent;
            btn_exit.BackgroundImageLayout = ImageLayout.Stretch;
            btn_exit.FlatAppearance.BorderSize = 0;
            btn_exit.BackgroundImage = Properties.Resources.new_close_colour; 
            btn_exit.Click += new EventHandler(btn_exit_Click);
            this.Controls.Add(btn_exit);

        }

      
        /// <summary>
        /// Hides the window through the same path as the painted close area and the end of closing,
        /// so the state machine is left in None.
        /// </summary>
        private void btn_exit_Click(object sender, EventArgs e)
        {
            HideForm();
        }


        /// <summary>
        /// The arrows swap between a faded image and a full image on hover; leaving restores the
        /// faded one.
        /// </summary>
        private void btn_BackWard_MouseEnter(object sender, EventArgs e)
        {
            btn_BackWard.BackgroundImage = Trading.Properties.Resources._6_px_X_11_px__new_left;
        }

        private void btn_BackWard_MouseLeave(object sender, EventArgs e)
        {
            btn_BackWard.BackgroundImage = Trading.Properties.Resources.new_left_faded;
        }

        private void btn_Forward_MouseEnter(object sender, EventArgs e)
        {
            btn_Forward.BackgroundImage = Trading.Properties.Resources.new_right;
        }

        private void btn_Forward_MouseLeave(object sender, EventArgs e)
        {
            btn_Forward.BackgroundImage = Trading.Properties.Resources.new_right_faded;
        }
      
        /// <summary>
        /// Steps back one message, stopping at index 0. From index 2 of three it shows the second
        /// message and the label reads "2/3".
        /// </summary>
        private void btn_BackWard_Click(object sender, EventArgs e)
        {
            if (msgCnt - 1 >= 0 && m_MsgList.Count > 0)
            {
                msgCnt = msgCnt - 1;
                UpdateMsg((MsgStruct)m_MsgList[msgCnt]);
            }
        }

        /// <summary>
        /// Steps forward one message, stopping at the last index, Count - 1.
        /// </summary>
        private void btn_Forward_Click(object sender, EventArgs e)
        {
            if (msgCnt + 1 < m_MsgList.Count)
            {
                msgCnt = msgCnt + 1;
                UpdateMsg((MsgStruct)m_MsgList[msgCnt]);
            }
        }

        /// <summary>
        /// Shows one message in the child labels, separately from the Title and Text that OnPaint
        /// draws. Black messages use 7 pt text and any other colour uses 8 pt, and the message
        /// colour is applied to the text label only.
        /// </summary>
        public void UpdateMsg(MsgStruct msgNotifyPopup)
        {
            string msg = "";
            Color title_color = System.Drawing.Color.Black;
            string _msg = msgNotifyPopup.Msg;
            string msg_title = msgNotifyPopup.MsgTitle;
            title_color = msgNotifyPopup.MsgColor;
            
            if (!title_color.Equals(System.Drawing.Color.Black))
            {
                lbl_Text.Font = new System.Drawing.Font("Tahoma", 8.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            }
            else
            {
                lbl_Text.Font = new System.Drawing.Font("Tahoma", 7.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            }
            // Messages over 180 characters keep their first 179, get four leading spaces and a
            // trailing "...", so a 200-character message becomes 186. A message of exactly 180 is
            // left whole.
            if (_msg.Length > 180)
            {             
                msg = "    " + _msg.Substring(0, 179) + "...";
                _msg = msg;
            }
            lbl_Text.Text = _msg;
            lbl_Title.Text = msg_title;            
            lbl_Text.ForeColor = title_color;
            // The icon is chosen by title: an exchange key, the two fixed titles, or a default. A
            // null title keeps whatever icon was shown before.
            if (msg_title != null)
            {
                if (MdiTrading.CurrentExchanges.ContainsKey(msg_title))
                {
                    btn_icon.BackgroundImage = Trading.Properties.Resources.new_building;
                }
                else if (msg_title.Equals("Admin-Message"))
                {
                    btn_icon.BackgroundImage = Trading.Properties.Resources._14_X_15_new_man;
                }
                else if (msg_title.Equals("One Touch Order"))
                {
                    btn_icon.BackgroundImage = Trading.Properties.Resources.thumb_up; 
                }
                else
                {
                    btn_icon.BackgroundImage = Trading.Properties.Resources.new_bird;
                }
                
            }

            // Shows the one-based position over the total, such as "1/4" after paging back to the
            // first of four.
            int _a = msgCnt + 1;
            int _b = m_MsgList.Count;
            lbl_MsgCount.Text = _a.ToString() + "/" + _b.ToString();
            // Refresh repaints at once rather than waiting for the next paint message, so the new
            // text shows even mid-animation.
            Refresh();
        }

        /// <summary>
        /// Sets the background image layout, the name and full opacity; all other setup is in the
        /// constructor and AddButtons.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // NotifyWindow
            // 
            this.BackgroundImageLayout = ImageLayout.None;
            this.Name = "NotifyWindow";
            Opacity = 1;
            this.ResumeLayout(false);
        }

        #region 	Internal Structures
        /// <summary>
        /// Explicit offsets 0, 4, 8 and 12 lay out four ints in the same order as the Win32 RECT
        /// structure.
        /// </summary>
        [StructLayout(LayoutKind.Explicit)]
        protected struct RECT
        {
            [FieldOffset(0)]
            public int Left;
            [FieldOffset(4)]
            public int Top;
            [FieldOffset(8)]
            public int Right;
            [FieldOffset(12)]
            public int Bottom;


            /// <summary>
            /// Takes Right and Bottom straight from Rectangle, which gives the edge just past the
            /// last pixel, as in a Win32 RECT.
            /// </summary>
            public RECT(Rectangle bounds)
            {
                Left = bounds.Left;
                Top = bounds.Top;
                Right = bounds.Right;
                Bottom = bounds.Bottom;
            }
        }
        #endregion

        #region 	Window calls
        // The Win32 ShowWindow and SetWindowPos, done with the form's own calls (user32 is not there under Mono):
        // the popup shows without taking the focus and stays on top.
        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        /// <summary>
        /// hWnd is ignored. Any flag other than SW_HIDE makes the form visible, and
        /// ShowWithoutActivation keeps it from taking focus.
        /// </summary>
        protected bool ShowWindow(IntPtr hWnd, int flags)
        {
            Visible = flags != SW_HIDE;
            return true;
        }

        /// <summary>
        /// hWnd and uFlags are ignored. The form becomes topmost only for HWND_TOPMOST, and
        /// SetBounds applies the position and size, so the cy of 0 from Notify collapses the window
        /// before it grows.
        /// </summary>
        protected bool SetWindowPos(IntPtr hWnd,
        int hWndInsertAfter, int X, int Y, int cx, int cy,
                uint uFlags)
        {
            TopMost = hWndInsertAfter == HWND_TOPMOST;
            SetBounds(X, Y, cx, cy);
            return true;
        }
        #endregion




    }
}
